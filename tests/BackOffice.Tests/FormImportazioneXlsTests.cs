using System;
using System.Data;
using System.Windows.Forms;
using POLibrary.Model.DataAccessLayer;
using Xunit;

namespace EldaVio.Tests
{
    public class FormImportazioneXlsTests : IDisposable
    {
        private readonly FormImportazioneXls form = new FormImportazioneXls();

        static FormImportazioneXlsTests()
        {
            try
            {
                // Runs once per process on port 8089 with the test connection string; Start
                // returns once listening and serves on a background thread, so it does not keep
                // the test process alive. HttpListenerException is what HttpListener.Start throws
                // when the prefix is already taken.
                RestApi.Program.Start(8089, System.Configuration.ConfigurationManager.ConnectionStrings["EldaVio"].ConnectionString);
            }
            catch (System.Net.HttpListenerException)
            {
                // already served on this machine by the start script
            }
        }

        public FormImportazioneXlsTests()
        {
            Db.Reset();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private void Import(string type, params Action<Form>[] steps)
        {
            // Find with true also searches nested controls and takes the first match; its Text
            // selects the import type.
            form.Controls.Find("cmBImptype", true)[0].Text = type;
            Ui.Run(() => Ui.Click(form, "btnXlsImport"), steps);
        }

        [Fact]
        public void Iscritti_empties_the_table_and_stores_each_member_row()
        {
            Db.Insert("insert into etiscritti (codicefiscale) values ('VECCHIO')");
            // Four rows: the header and the row with only two cells give no record, while the
            // seven-cell row is stored, so two rows are stored and the count reads 2.
            string file = Xlsx.Write("Foglio1",
                new object[] { "Codice Fiscale", "Cognome", "Nome", "PEC", "Email", "Data Iscrizione", "Albo Medici", "Albo Odontoiatri", "Telefono", "Cellulare" },
                new object[] { "RSSMRA70A01H703X", "Rossi", "Mario", "rossi@pec.it", "rossi@mail.it", new DateTime(1998, 5, 4), "1234", "", "089111", "333111" },
                new object[] { "BNCLCU80B02H703Y", "Bianchi", "Luca", "", "", "-", "5678" },
                new object[] { "SENZANOME", "Verdi" });

            Import("Iscritti", Ui.File(file), Ui.Message());

            Assert.Equal("Importazione effettuata con successo ", Ui.Messages[0]);
            Assert.Equal("2", form.Controls.Find("txtRecElaborati", true)[0].Text);
            DataTable dt = DAL.Query("select codicefiscale, cognome, dataiscrizione, numalbomedici from etiscritti order by id");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("Rossi", dt.Rows[0]["cognome"]);
            Assert.Equal(new DateTime(1998, 5, 4), dt.Rows[0]["dataiscrizione"]);
            // A dash in the date column is stored as DateTime.MinValue, not as null.
            Assert.Equal(DateTime.MinValue, dt.Rows[1]["dataiscrizione"]);
        }

        [Fact]
        public void Pagamenti_stores_each_payment_with_its_dates()
        {
            // Old payment row; the import must empty pecpagamenti before storing the sheet.
            Db.Insert("insert into pecpagamenti (iuv) values ('VECCHIO')");
            string file = Xlsx.Write("Foglio1",
                new object[] { "ID Flusso", "Posizione", "IUV", "Stato", "Codice Fiscale", "Nominativo", "Importo", "Pagato il", "Scadenza", "Fine Validità", "Anno" },
                new object[] { "F1", "P1", "IUV1", "PAGATO", "RSSMRA70A01H703X", "Rossi & figli", "150.5", new DateTime(2024, 3, 1), "-", new DateTime(2024, 12, 31), "2024" },
                new object[] { "F1", "P2", "IUV2", "DA PAGARE", "BNCLCU80B02H703Y", "D'Amico", "150.5", null, new DateTime(2024, 6, 30), "-", "2024" });

            Import("Pagamenti", Ui.File(file), Ui.Message());

            Assert.Equal("2", form.Controls.Find("txtRecElaborati", true)[0].Text);
            DataTable dt = DAL.Query("select * from pecpagamenti order by id");
            Assert.Equal(2, dt.Rows.Count);
            // The ampersand is stored as " e " with the cell's own spaces kept, so the name ends
            // up with two spaces on each side of the e.
            Assert.Equal("Rossi  e  figli", dt.Rows[0]["nominativo"]);
            Assert.Equal(new DateTime(2024, 3, 1), dt.Rows[0]["datapagamento"]);
            Assert.Equal(DateTime.MinValue, dt.Rows[0]["datascadenza"]);
            Assert.Equal(DBNull.Value, dt.Rows[1]["datapagamento"]);
            Assert.Equal("D'Amico", dt.Rows[1]["nominativo"]);
        }

        [Fact]
        public void A_row_the_server_refuses_shows_the_import_error_and_is_not_counted()
        {
            string file = Xlsx.Write("Foglio1", new object[] { "F1", "P1", "IUV1", "PAGATO", "CF", "Rossi", "non un numero", null, "-", "-", "2024" });

            Import("Pagamenti", Ui.File(file), Ui.Message());

            Assert.Equal("Errore importazione file", Ui.Messages[0]);
            Assert.Equal("0", form.Controls.Find("txtRecElaborati", true)[0].Text);
            Assert.Equal(0, Db.Count("pecpagamenti"));
        }

        [Fact]
        public void Annulla_in_the_file_dialog_reads_and_deletes_nothing()
        {
            Db.Insert("insert into etiscritti (codicefiscale) values ('VECCHIO')");
            // Cancelling the file dialog must leave the old row, so the table may be emptied only
            // after a file is chosen.
            Import("Iscritti", Ui.Cancel);
            Assert.Equal(1, Db.Count("etiscritti"));
        }

        [Fact]
        public void A_date_cell_holding_text_or_a_file_that_is_no_sheet_shows_the_import_error_and_keeps_the_old_data()
        {
            Db.Insert("insert into etiscritti (codicefiscale) values ('VECCHIO')");
            // A dash date is accepted, text in a date cell is not. The old row must survive both
            // this import and the next one of a non-sheet file, so neither failure may reach the
            // emptying of the table.
            string file = Xlsx.Write("Foglio1",
                new object[] { "BNCLCU80B02H703Y", "Bianchi", "Luca", "", "", "-" },
                new object[] { "RSSMRA70A01H703X", "Rossi", "Mario", "", "", "ieri" });
            Import("Iscritti", Ui.File(file), Ui.Message());
            Assert.Equal("Errore importazione file", Ui.Messages[0]);

            string text = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "iscritti.txt");
            System.IO.File.WriteAllText(text, "non un foglio");
            Import("Iscritti", Ui.File(text), Ui.Message());
            Assert.Equal("Errore importazione file", Ui.Messages[0]);
            Assert.Equal("VECCHIO", DAL.Scalar("select string_agg(codicefiscale, ',') from etiscritti"));
        }
    }
}
