/*
 * Tests the speaker browser of a course, its context menu actions and CMDCommon.ARSGet. The
 * constructor seeds two courses and three speakers and keeps the ids of the two course-speaker
 * links the tests select. Open shows the browser for the first course and can select one link by
 * id. Actions that bring up dialogs run through Ui.Run, and their results are read back from the
 * list, the message texts or the tables.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using POLibrary.Model;
using POLibrary.Model.DataAccessLayer;
using POLibrary.Model.Types;
using TCS.Desk.Code.Enums;
using Xunit;

namespace EldaVio.Tests
{
    public class RelatoriTests : IDisposable
    {
        /// <summary>
        /// Ids of the first course, of the first two speakers, and of their two links to that
        /// course.
        /// </summary>
        private readonly int corso, rossi, bianchi, rigaRossi, rigaBianchi;
        /// <summary>
        /// The browser opened by Open, kept so that Dispose can release it.
        /// </summary>
        private FormARSBrowser browser;

        public RelatoriTests()
        {
            Db.Reset();
            corso = Db.Insert("insert into corsi (titolo) values ('Cardiologia 2026')");
            int altroCorso = Db.Insert("insert into corsi (titolo) values ('Pediatria 2026')");
            rossi = Db.Insert("insert into relatori (nome, cognome, email) values ('Mario', 'Rossi', 'rossi@mail.it')");
            bianchi = Db.Insert("insert into relatori (nome, cognome, email) values ('Luca', 'Bianchi', '')");
            // The third speaker has no link to any course, so Associa can offer it.
            Db.Insert("insert into relatori (nome, cognome, email) values ('Anna', 'Verdi', 'verdi@mail.it')");
            // The two links have types 1 and 2; the last argument of ARSGet filters on this type.
            rigaRossi = Db.Insert("insert into corsirelatori (idcorso, idrelatore, tiporelatore) values (@p0, @p1, 1)", corso, rossi);
            rigaBianchi = Db.Insert("insert into corsirelatori (idcorso, idrelatore, tiporelatore) values (@p0, @p1, 2)", corso, bianchi);
            // A link of the first speaker to the other course, so that filtering by speaker alone
            // finds two rows.
            Db.Insert("insert into corsirelatori (idcorso, idrelatore) values (@p0, @p1)", altroCorso, rossi);
        }

        public void Dispose()
        {
            browser?.Dispose();
        }

        private void Open(int? row = null)
        {
            // The browser opens on the first course, read-only.
            browser = new FormARSBrowser(0, corso, CMDGUIFormMode.READ_DATA_ONLY);
            browser.Show();
            // Each item's text is the id of its course-speaker link, which is how a row is
            // selected.
            if (row != null) browser.ListResult.Items.Cast<ListViewItem>().Single(i => i.Text == row.ToString()).Selected = true;
        }

        [Fact]
        public void Relatori_of_a_course_lists_its_speakers()
        {
            // FromCourse selects the course by title in the course browser and checks the speaker
            // list that the handler opens.
            Ui.FromCourse<FormARSBrowser>("Cardiologia 2026", "relatoriToolStripMenuItem_Click", f =>
            {
                // Subitem 3 holds surname and name; the other course's link is not listed.
                Assert.Equal(new[] { "Rossi Mario", "Bianchi Luca" }, f.ListResult.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
                Assert.Equal("2 Risultati Filtrati!", Ui.Get<ToolStripStatusLabel>(f, "LBLAnpsInfo").Text);
            });
        }

        [Fact]
        public void Associa_adds_the_chosen_speaker_to_the_course()
        {
            Open();
            Ui.Run(() => Ui.Click(browser, "tsbInsert"), Ui.Do<FormARS>(f =>
            {
                ComboBox speakers = (ComboBox)f.Controls.Find("cmbRelatore", true)[0];
                // The third speaker is picked by exact display text.
                speakers.SelectedIndex = speakers.FindStringExact("Verdi Anna");
                Ui.Click(f, "btnOK");
            }), Ui.Message());
            Assert.Equal("Record salvato con successo.", Ui.Messages[0]);
            Assert.Contains("Verdi Anna", browser.ListResult.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
        }

        [Fact]
        public void Disassocia_asks_removes_and_says_so()
        {
            Open(rigaBianchi);
            // The first message box is the confirmation, answered Yes; the second reports the
            // result.
            Ui.Run(() => Ui.Click(browser, "tsbDelete"), Ui.Message(DialogResult.Yes), Ui.Message());
            Assert.Equal("Record cancellato con successo.", Ui.Messages[1]);
            // Db.Count is given a table with a where clause, and the link id is its parameter.
            Assert.Equal(0, Db.Count("corsirelatori where id = @p0", rigaBianchi));
        }

        [Fact]
        public void Allega_Curriculum_stores_the_file_and_shows_its_name()
        {
            string file = Path.Combine(Path.GetTempPath(), "cv_rossi.txt");
            File.WriteAllText(file, "Curriculum");
            Assert.False(new CMDATTAttachment(CMDDATTipoAllegati.ANRCurriculum, "cv_rossi.txt", file, CMDDATReferenceAllegato.ANRARS, "0").Save());
            Open(rigaRossi);
            // Steps: the attachment form opens the file dialog, the dialog is given the path, the
            // attachment is confirmed, and a message box is answered.
            Ui.Run(() => Ui.Invoke(browser, "allegaCurriculumToolStripMenuItem_Click"),
                Ui.Do<FormAttachment>(f => Ui.Click(f, "btnBrowse")), Ui.File(file), Ui.Do<FormAttachment>(f => Ui.Click(f, "btnOK")), Ui.Message());
            // Column 4 of the selected link shows the attached file's name.
            Assert.Equal("cv_rossi.txt", browser.ListResult.Items.Cast<ListViewItem>().Single(i => i.Text == rigaRossi.ToString()).SubItems[4].Text);
            // After the dialog has saved the attachment, the test expects one row in allegati.
            Assert.Equal(1, Db.Count("allegati"));
        }

        [Fact]
        public void Gestione_Relatore_changes_the_speaker_email()
        {
            Open();
            // With nothing selected, the handler must bring up no dialog, because Run with no
            // steps fails on any dialog.
            browser.ListResult.SelectedItems.Clear();
            Ui.Run(() => Ui.Invoke(browser, "gestioneRelatoreToolStripMenuItem_Click"));
            // The first item is the first speaker's link, whose email is checked below.
            browser.ListResult.Items[0].Selected = true;
            Ui.Run(() => Ui.Invoke(browser, "gestioneRelatoreToolStripMenuItem_Click"), Ui.Do<FormARSDetail>(f =>
            {
                Ui.Set(f, "txtEmail", "mario.rossi@mail.it");
                Ui.Click(f, "btnOK");
            }));
            Assert.Equal("mario.rossi@mail.it", DAL.Scalar("select email from relatori where id = @p0", rossi));
        }

        [Fact]
        public void Stampa_Attestato_writes_the_certificate_and_opens_it()
        {
            Open(rigaRossi);
            // One second is taken off the start time so that a file written in the same second
            // still counts.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Invoke(browser, "stampaAttestatoToolStripMenuItem_Click");
            // Single fails if any other PDF in the temp folder was written after the start time.
            string pdf = new DirectoryInfo(Path.GetTempPath()).GetFiles("*.pdf").Single(f => f.LastWriteTime >= start).FullName;
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(pdf))
                Assert.Contains("Mario Rossi", doc.GetPage(1).Text);
        }

        [Fact]
        public void Invia_Attestato_queues_the_certificate_to_the_speaker_and_the_secretariat()
        {
            Open(rigaRossi);
            Ui.Run(() => Ui.Invoke(browser, "inviaAttestatoToolStripMenuItem_Click"), Ui.Message());
            // Two certificate mails with an attachment are expected, in id order: the speaker's,
            // then the secretariat's.
            Assert.Equal(new[] { "rossi@mail.it", "segreteria.ecm@ordinemedici.example" },
                DAL.Query("select destinatario from mailbox where template = 'coursecertificaterelatore.html' and allegato is not null order by id").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void Invia_Attestato_without_a_valid_address_queues_nothing()
        {
            // The second speaker has an empty email, so the sending is refused.
            Open(rigaBianchi);
            Ui.Run(() => Ui.Invoke(browser, "inviaAttestatoToolStripMenuItem_Click"), Ui.Message());
            Assert.Contains("Per il relatore non è stata specificata un'email valida", Ui.Messages[0]);
            Assert.Equal(0, Db.Count("mailbox"));
        }

        [Fact]
        public void A_certificate_that_cannot_be_made_is_not_printed()
        {
            // Clearing every course title makes the certificate fail with "Corso non trovato".
            DAL.Execute("update corsi set titolo = null");
            Open(rigaRossi);
            Ui.Run(() => Ui.Invoke(browser, "stampaAttestatoToolStripMenuItem_Click"), Ui.Message());
            Assert.Equal("Attenzione non è possibile stampare l'attestato al relatore Rossi Mario\nCorso non trovato", Ui.Messages[0]);
        }

        [Fact]
        public void ARSGet_filters_each_argument_and_ignores_its_any_value()
        {
            // Zero or empty arguments match anything, so all three links are returned.
            Assert.Equal(3, CMDCommon.ARSGet(0, 0, 0, "", 0).Rows.Count);
            // Filtering on the first speaker finds that speaker's links to both courses.
            Assert.Equal(2, CMDCommon.ARSGet(0, 0, rossi, "", 0).Rows.Count);
            // Course plus type 2 leaves only the second speaker's link.
            Assert.Equal("Bianchi Luca", CMDCommon.ARSGet(0, corso, 0, "", 2).Rows.Cast<DataRow>().Single()["nominativo"]);
        }
    }
}
