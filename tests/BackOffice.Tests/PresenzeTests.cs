/*
 * Tests the attendance form for one course. The constructor builds one session with two
 * participants and five badge swipes. Open selects that session and a view, then returns surname
 * and operation for each listed row. Those rows feed the checks on the views, the filter panel
 * toggle, and the Excel, PDF, print and clipboard outputs. The form is kept in a field so that
 * Dispose releases whichever one a test opened last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiniExcelLibs;
using TCS.Desk.Code.Enums;
using Xunit;

namespace EldaVio.Tests
{
    public class PresenzeTests : IDisposable
    {
        /// <summary>
        /// Id of the seeded course, passed to each form the tests open.
        /// </summary>
        private readonly int corso;
        /// <summary>
        /// Replaced by each Open call; tests dispose the previous form before opening another.
        /// </summary>
        private FormUserPresenzeInSala form;

        public PresenzeTests()
        {
            Db.Reset();
            corso = Db.Insert("insert into corsi (titolo) values ('Cardiologia 2026')");
            int sessione = Db.Insert("insert into corsisessioni (idcorso, descrizione) values (@p0, 'Prima giornata')", corso);
            Db.Insert("insert into partecipanti (idcorso, idsessione, nome, cognome, codicefiscale) values (@p0, @p1, 'Mario', 'Rossi', 'RSSMRA')", corso, sessione);
            Db.Insert("insert into partecipanti (idcorso, idsessione, nome, cognome, codicefiscale) values (@p0, @p1, 'Luca', 'Bianchi', 'BNCLCU')", corso, sessione);
            // The first participant goes in, out and in again, while the second goes in and out.
            // So at the end only the first participant is still inside.
            foreach (string swipe in new[] { "RSSMRA,09:00,Ingresso", "RSSMRA,10:30,Uscita", "RSSMRA,11:00,Ingresso", "BNCLCU,09:10,Ingresso", "BNCLCU,12:00,Uscita" })
            {
                string[] s = swipe.Split(',');
                // Each swipe is split into fiscal code, time and operation, and the time is put on
                // a fixed date.
                Db.Insert("insert into timbrature (idsessione, codicefiscale, orario, operazione) values (@p0, @p1, @p2, @p3)", sessione, s[0], DateTime.Parse("2026-03-01 " + s[1]), s[2]);
            }
        }

        public void Dispose()
        {
            // The null check covers a test that fails before it opens a form.
            form?.Dispose();
        }

        private List<string> Open(string view = "Ingressi")
        {
            // The form takes the course id and opens read-only.
            form = new FormUserPresenzeInSala(corso, CMDGUIFormMode.READ_DATA_ONLY);
            form.Show();
            ComboBox sessions = (ComboBox)form.Controls.Find("cbxSessione", true)[0];
            // Index 1 is the seeded session; with no selection the list stays empty, as the
            // placeholder test below expects.
            sessions.SelectedIndex = 1;
            ((ComboBox)form.Controls.Find("CBTipoRicerca", true)[0]).SelectedItem = view;
            // Subitem 2 is the surname and subitem 4 the operation, for example "Rossi Ingresso".
            return form.ListResult.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + " " + i.SubItems[4].Text).ToList();
        }

        [Fact]
        public void The_three_views_list_their_own_rows_of_the_session()
        {
            // The entries view shows one entry row per participant, even though the first
            // participant entered twice.
            Assert.Equal(new[] { "Rossi Ingresso", "Bianchi Ingresso" }, Open("Ingressi"));
            Assert.Equal("Cardiologia 2026", form.Controls.Find("LBLCorso", true)[0].Text);
            form.Dispose();
            // The swipe list shows all five swipes by time: 09:00, 09:10, 10:30, 11:00, 12:00.
            Assert.Equal(new[] { "Rossi Ingresso", "Bianchi Ingresso", "Rossi Uscita", "Rossi Ingresso", "Bianchi Uscita" }, Open("Lista Timbrature"));
            form.Dispose();
            // The real-time view keeps only the participant whose last swipe is an entry.
            Assert.Equal(new[] { "Rossi Ingresso" }, Open("Tempo Reale"));
        }

        [Fact]
        public void Seleziona_Sessione_lists_nothing()
        {
            form = new FormUserPresenzeInSala(corso, CMDGUIFormMode.READ_DATA_ONLY);
            form.Show();
            Assert.Empty(form.ListResult.Items);
        }

        [Fact]
        public void A_course_with_no_row_shows_no_title()
        {
            form = new FormUserPresenzeInSala(9999, CMDGUIFormMode.READ_DATA_ONLY);
            form.Show();
            // For an id with no course row, the label keeps its designer text.
            Assert.Equal("label3", form.Controls.Find("LBLCorso", true)[0].Text);
        }

        [Fact]
        public void Cerca_hides_and_shows_the_filter_panel()
        {
            Open();
            SplitContainer split = (SplitContainer)form.Controls.Find("splitContent", true)[0];
            // Each call toggles whether the filter panel is collapsed.
            Ui.Invoke(form, "tsbSearch_Click");
            Assert.True(split.Panel1Collapsed);
            Ui.Invoke(form, "tsbSearch_Click");
            Assert.False(split.Panel1Collapsed);
        }

        [Fact]
        public void Excel_writes_the_listed_rows()
        {
            Open();
            // A random name in the temp folder keeps runs from clashing.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            // The save dialog is given the path, and the form writes the listed rows there.
            Ui.Run(() => Ui.Invoke(form, "tsbDownload_Click"), Ui.File(file));
            // With the header flag set, MiniExcel returns each row as a dictionary keyed by column
            // header.
            List<IDictionary<string, object>> rows = MiniExcel.Query(file, true).Cast<IDictionary<string, object>>().ToList();
            Assert.Equal(new[] { "Rossi", "Bianchi" }, rows.Select(r => r["Cognome"]));
        }

        [Fact]
        public void Pdf_writes_Presenze_pdf_on_the_Desktop_and_print_opens_it()
        {
            Open();
            // The form writes to a fixed Desktop path; deleting the file first shows that the
            // export created it again.
            string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Presenze.pdf");
            File.Delete(pdf);
            Ui.Invoke(form, "tsbExportPdf_Click");
            // PdfPig reads page 1, where each row's fields are expected to be joined by " | ".
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(pdf))
                Assert.Contains("RSSMRA | Mario | Rossi", doc.GetPage(1).Text);

            File.Delete(pdf);
            // The print button is expected to write the PDF again before opening it.
            Ui.Invoke(form, "button1_Click");
            Assert.True(File.Exists(pdf));
        }

        [Fact]
        public void Copia_puts_the_list_on_the_clipboard()
        {
            Open();
            Ui.Invoke(form, "CopyListViewToClipboard");
            // Line one holds the tab-separated headers; TrimEnd removes the carriage return of a
            // CRLF line break.
            Assert.Equal("C.F.\tNome\tCognome\tOra\tOperazione", Clipboard.GetText().Split('\n')[0].TrimEnd('\r'));
            Assert.Contains("RSSMRA\tMario\tRossi", Clipboard.GetText());
        }
    }
}
