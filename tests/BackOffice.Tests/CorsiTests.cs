/*
 * Checks the course-session browser FormACSBrowser, its dialogs and context menu, and the
 * CMDCommon and CMDACS calls behind it, against rows seeded in the constructor. xUnit builds a new
 * instance for each test, so every test starts from the same seed: two courses, three sessions
 * (two of the first course, one of those with elementodidattico 1) and two participants, both in
 * the first session. The counts, orders and list positions asserted below follow from that seed.
 * Tests that need the browser open it through OpenSessions, which keeps it in the browser field so
 * that Dispose closes it after the test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EldaVio.Browser;
using POLibrary.Model;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Enums;
using TCS.Desk.UI.Controls;
using Xunit;

namespace EldaVio.Tests
{
    public class CorsiTests : IDisposable
    {
        /// <summary>
        /// Ids given back by the seed inserts; they are used as idcorso and idsessione in later
        /// rows and as query parameters in the assertions.
        /// </summary>
        private readonly int corso, altroCorso, sessione, sessioneDidattica;
        /// <summary>
        /// Stays null in tests that never call OpenSessions, which is why Dispose uses the
        /// null-conditional call.
        /// </summary>
        private FormACSBrowser browser;

        public CorsiTests()
        {
            Db.Reset();
            corso = Db.Insert("insert into corsi (titolo, datainizio) values ('Cardiologia 2026', '2026-03-01')");
            altroCorso = Db.Insert("insert into corsi (titolo, datainizio) values ('Pediatria 2026', '2026-04-01')");
            sessione = Db.Insert("insert into corsisessioni (idcorso, descrizione, datainizio, datafine) values (@p0, 'Prima giornata', '2026-03-01 09:00', '2026-03-01 13:00')", corso);
            // This session has no datafine and has elementodidattico 1; the context-menu test
            // expects that flag to disable activation and certificates for its row.
            sessioneDidattica = Db.Insert("insert into corsisessioni (idcorso, descrizione, datainizio, elementodidattico) values (@p0, 'Modulo didattico', '2026-03-02 09:00', 1)", corso);
            // The only session of the other course, so course filters can be checked to leave it
            // out.
            Db.Insert("insert into corsisessioni (idcorso, descrizione, datainizio) values (@p0, 'Altra sessione', '2026-04-01 09:00')", altroCorso);
            // Both participants belong to the first session of the first course; the seed inserts
            // them in the reverse of the surname order that the Partecipanti test expects.
            Db.Insert("insert into partecipanti (idcorso, idsessione, nome, cognome, mail) values (@p0, @p1, 'Mario', 'Rossi', 'rossi@mail.it')", corso, sessione);
            Db.Insert("insert into partecipanti (idcorso, idsessione, nome, cognome, mail) values (@p0, @p1, 'Luca', 'Bianchi', 'bianchi@mail.it')", corso, sessione);
        }

        public void Dispose()
        {
            browser?.Dispose();
        }

        private TCSListView OpenSessions()
        {
            // Mode READ_DATA_ONLY with the seeded course id. The tests read ListResult right after
            // Show, so the list is expected to be filled by then.
            browser = new FormACSBrowser(0, corso, CMDGUIFormMode.READ_DATA_ONLY);
            browser.Show();
            return browser.ListResult;
        }

        private void Select(TCSListView list, string text)
        {
            // Single throws unless exactly one row has a cell with this text, so a missing or
            // repeated description fails here instead of selecting the wrong row. The selected row
            // is the first of SelectedItems, where FormBrowser.ListResult_SelectedRowId reads the
            // key from the Tag.
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == text)).Selected = true;
        }

        [Fact]
        public void Sessioni_of_a_course_lists_only_its_sessions()
        {
            // With no course given (0), the course browser must show both seeded courses.
            using (FormANCBrowser courses = new FormANCBrowser(0, CMDGUIFormMode.READ_DATA_ONLY))
            {
                courses.Show();
                Assert.Equal(2, courses.ListResult.Items.Count);
            }
            // Of the three seeded sessions only the two of the chosen course may appear, in seed
            // order in column 1, and the status label must count those two.
            Ui.FromCourse<FormACSBrowser>("Cardiologia 2026", "sessioniToolStripMenuItem_Click", f =>
            {
                Assert.Equal(new[] { "Prima giornata", "Modulo didattico" }, f.ListResult.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Equal("2 Risultati Filtrati!", Ui.Get<ToolStripStatusLabel>(f, "LBLAnpsInfo").Text);
            });
        }

        [Fact]
        public void Nuovo_adds_a_session_of_the_course()
        {
            TCSListView list = OpenSessions();
            // Nuovo must open FormACS for a new session of the course the browser shows. After OK
            // the list holds three rows, two seeded plus the new one, and the stored row carries
            // that course's id.
            Ui.Run(() => Ui.Click(browser, "tsbInsert"), Ui.Do<FormACS>(f =>
            {
                Ui.Set(f, "txtDescrizione", "Seconda giornata");
                Ui.Click(f, "btnOK");
            }));
            Assert.Equal(3, list.Items.Count);
            Assert.Equal(1, Db.Count("corsisessioni where idcorso = @p0 and descrizione = 'Seconda giornata'", corso));
        }

        [Fact]
        public void Modifica_changes_the_selected_session()
        {
            Select(OpenSessions(), "Prima giornata");
            // Only txtSede is changed; the assertion reads sede from the selected session's id, so
            // the update must reach that row.
            Ui.Run(() => Ui.Click(browser, "tsbUpdate"), Ui.Do<FormACS>(f =>
            {
                Ui.Set(f, "txtSede", "Salerno");
                Ui.Click(f, "btnOK");
            }));
            Assert.Equal("Salerno", DAL.Scalar("select sede from corsisessioni where id = @p0", sessione));
        }

        [Fact]
        public void Elimina_asks_deletes_and_says_so()
        {
            Select(OpenSessions(), "Prima giornata");
            // Elimina raises two message boxes: the confirmation, answered Yes, then the result,
            // whose text is the second recorded message. One of the course's two sessions remains
            // in the list.
            Ui.Run(() => Ui.Click(browser, "tsbDelete"), Ui.Message(DialogResult.Yes), Ui.Message());
            Assert.Equal("Record cancellato con successo.", Ui.Messages[1]);
            Assert.Equal(0, Db.Count("corsisessioni where id = @p0", sessione));
            Assert.Single(browser.ListResult.Items);
        }

        [Fact]
        public void ElementoDidattico_1_disables_activation_and_certificates()
        {
            TCSListView list = OpenSessions();
            // The same menu instance is read after each selection, so the Enabled states must
            // follow the selected row: off for the elementodidattico row, on for the ordinary one.
            ContextMenuStrip menu = list.ContextMenuStrip;
            Select(list, "Modulo didattico");
            Assert.False(menu.Items["attivaSessioneToolStripMenuItem"].Enabled);
            Assert.False(menu.Items["inviaAttestatiToolStripMenuItem"].Enabled);
            Select(list, "Prima giornata");
            Assert.True(menu.Items["attivaSessioneToolStripMenuItem"].Enabled);
            Assert.True(menu.Items["disattivaSessioneToolStripMenuItem"].Enabled);
        }

        [Fact]
        public void Attiva_puts_the_session_on_air()
        {
            TCSListView list = OpenSessions();
            list.SelectedItems.Clear();
            // With no row selected, activating and then deactivating must change nothing: no
            // dialog step is given, and all three sessions are still there afterwards.
            Ui.Run(() => { Ui.Invoke(browser, "attivaSessioneToolStripMenuItem_Click"); Ui.Invoke(browser, "disattivaSessioneToolStripMenuItem_Click"); });
            Assert.Equal(3, Db.Count("corsisessioni"));
            Select(list, "Prima giornata");
            Ui.Run(() => Ui.Invoke(browser, "attivaSessioneToolStripMenuItem_Click"), Ui.Message());
            Assert.Equal("La sessione Prima giornata è on Air", Ui.Messages[0]);
            browser.Search(true);
            // After a fresh search the first row, the activated session, must show SI in column
            // index 10.
            Assert.Equal("SI", browser.ListResult.Items[0].SubItems[10].Text);
        }

        [Fact]
        public void Partecipanti_lists_the_people_of_the_session()
        {
            Select(OpenSessions(), "Prima giornata");
            Ui.Run(() => Ui.Invoke(browser, "partecipantiToolStripMenuItem_Click"), Ui.Do<FormANPBrowser>(f =>
            {
                // Participants come back ordered by surname in column 1, not in the order the seed
                // inserted them.
                Assert.Equal(new[] { "Bianchi", "Rossi" }, f.ListResult.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                f.Close();
            }));
        }

        [Fact]
        public void Allegati_saves_then_removes_an_attachment()
        {
            // Only the file name, without the temporary folder, is expected in the attachments
            // column.
            string file = Path.Combine(Path.GetTempPath(), "programma.txt");
            File.WriteAllText(file, "Programma del corso");
            Select(OpenSessions(), "Prima giornata");

            // FormAttachment is met twice: first Browse, which is followed by the file step, then
            // OK, followed by the success message.
            Ui.Run(() => Ui.Invoke(browser, "allegatiToolStripMenuItem_Click"),
                Ui.Do<FormAttachment>(f => Ui.Click(f, "btnBrowse")), Ui.File(file), Ui.Do<FormAttachment>(f => Ui.Click(f, "btnOK")), Ui.Message());
            Assert.Equal("Record inserito con successo.", Ui.Messages[0]);
            Assert.Equal("programma.txt", DAL.Scalar("select attachments from corsisessioni where id = @p0", sessione));
            // File.WriteAllText writes UTF-8 without a byte order mark, so decoding the stored
            // bytes as UTF-8 gives back the exact text.
            Assert.Equal("Programma del corso", System.Text.Encoding.UTF8.GetString((byte[])DAL.Scalar("select contenuto from allegati")));

            Select(browser.ListResult, "Prima giornata");
            // Delete in the same dialog must set attachments back to null and remove the stored
            // allegati row.
            Ui.Run(() => Ui.Invoke(browser, "allegatiToolStripMenuItem_Click"), Ui.Do<FormAttachment>(f => Ui.Click(f, "btnDelete")), Ui.Message());
            Assert.Equal("Record eliminato con successo.", Ui.Messages[0]);
            Assert.Equal(DBNull.Value, DAL.Scalar("select attachments from corsisessioni where id = @p0", sessione));
            Assert.Equal(0, Db.Count("allegati"));
        }

        [Fact]
        public void Invia_attestati_queues_a_certificate_for_each_participant_and_the_secretariat()
        {
            // With a session argument of 0 no mail may be queued, as the next assertion checks.
            CMDCommon.SendMailAttestatoSessione(corso, 0, -1);
            Assert.Equal(0, Db.Count("mailbox"));
            Select(OpenSessions(), "Prima giornata");
            // Called with no dialog steps, so the handler must queue without asking. Two
            // participants give four mails, each participant's own and one to the secretariat per
            // participant; both lists are sorted so the order of queueing does not matter.
            Ui.Invoke(browser, "inviaAttestatiToolStripMenuItem_Click");
            DataTable mails = DAL.Query("select destinatario, template, allegato from mailbox order by id");
            Assert.Equal(new[] { "rossi@mail.it", "segreteria.ecm@ordinemedici.example", "bianchi@mail.it", "segreteria.ecm@ordinemedici.example" }.OrderBy(m => m),
                mails.Rows.Cast<DataRow>().Select(r => (string)r["destinatario"]).OrderBy(m => m));
            // Each attachment must begin with the four ASCII bytes of a PDF header.
            Assert.All(mails.Rows.Cast<DataRow>(), r => Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString((byte[])r["allegato"], 0, 4)));
        }

        [Fact]
        public void A_participant_whose_certificate_cannot_be_made_gets_no_mail()
        {
            // A course with a null title: the participant query left-joins corsi, finds titolo
            // null, and WebWebService.Certificate then returns null with the file name Corso non
            // trovato, which the expected log line quotes.
            int senzaTitolo = Db.Insert("insert into corsi (titolo) values (null)");
            int s = Db.Insert("insert into corsisessioni (idcorso, descrizione) values (@p0, 'Sessione')", senzaTitolo);
            Db.Insert("insert into partecipanti (idcorso, idsessione, nome, cognome, mail) values (@p0, @p1, 'Anna', 'Neri', 'neri@mail.it')", senzaTitolo, s);
            CMDCommon.SendMailAttestatoSessione(senzaTitolo, s, -1);
            Assert.Equal(0, Db.Count("mailbox"));
            // errori.log beside the program is where LogUtils.ReportError appends, so the skipped
            // participant must be reported there.
            Assert.Contains("Attestato non inviato a Anna Neri: Corso non trovato", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "errori.log")));
        }

        [Fact]
        public void ACSGet_filters_each_argument_and_ignores_its_any_value()
        {
            Func<DataTable, string[]> names = dt => dt.Rows.Cast<DataRow>().Select(r => (string)r["descrizione"]).ToArray();
            DateTime any = DateTime.MinValue;
            // DateTime.MinValue, 0, empty strings and -1 in the last three positions act as no
            // filter: this call returns all three seeded sessions.
            Assert.Equal(3, CMDCommon.ACSGet(0, 0, "", any, any, any, any, 0, 0, "", "", 0, -1, -1, -1).Rows.Count);
            // With the course and 0 in the thirteenth position only the first session remains, so
            // that 0 drops the course's elementodidattico session as well as the other course's.
            Assert.Equal(new[] { "Prima giornata" }, names(CMDCommon.ACSGet(0, corso, "", any, any, any, any, 0, 0, "", "", 0, 0, -1, -1)));
            // The fourth argument keeps sessions starting on or after the given day: the second
            // and third seeded sessions start then or later, the first a day before.
            Assert.Equal(new[] { "Modulo didattico", "Altra sessione" }, names(CMDCommon.ACSGet(0, 0, "", new DateTime(2026, 3, 2), any, any, any, 0, 0, "", "", 0, -1, -1, -1)));
            // A description filter together with 1 and 0 in the last two positions must still keep
            // the matching session.
            Assert.Equal(new[] { "Altra sessione" }, names(CMDCommon.ACSGet(0, 0, "Altra sessione", any, any, any, any, 0, 0, "", "", 0, -1, 1, 0)));
        }

        [Fact]
        public void Delete_of_a_missing_session_fails()
        {
            // No seeded row has id 99999, so both Delete and Load must return false rather than
            // throw.
            Assert.False(new CMDACS().Delete(99999));
            Assert.False(new CMDACS().Load(99999));
        }
    }
}
