/*
 * Tests the registry, report and tool items of the main form by calling their handlers through
 * reflection. List items are read with Ui.List, which takes the column to compare. Imports, stored
 * queries and the configuration dialog are driven through a queue of dialog steps run by Ui.Run.
 * Each test starts from an emptied database, and the configuration test puts the saved setting
 * back when it ends.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using POLibrary.Model.DataAccessLayer;
using Xunit;
using Grant = POLibrary.Model.CMDUser.Field.UserGrant;

namespace EldaVio.Tests
{
    /// <summary>
    /// xUnit creates an instance for each test, so every test gets a fresh FormMain and a reset
    /// database.
    /// </summary>
    public class IscrittiReportStrumentiTests : IDisposable
    {
        private readonly FormMain main = new FormMain();

        public IscrittiReportStrumentiTests()
        {
            Db.Reset();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// The column argument picks which subitem is compared. In the web statistics case, two
        /// accesses to the same page must appear as a single row whose column 2 shows the count 2.
        /// </summary>
        [Theory]
        [InlineData("anagraficaIscrittiToolStripMenuItem_Click", "insert into iscritti (codicefiscale, cognome) values ('RSSMRA', 'Rossi')", 2, "Rossi")]
        [InlineData("richiestePECToolStripMenuItem_Click", "insert into richiestepec (nominativo) values ('Rossi Mario')", 2, "Rossi Mario")]
        [InlineData("segnalazioniAbusiToolStripMenuItem_Click", "insert into segnalazioniabusi (nominativo) values ('Studio abusivo')", 1, "Studio abusivo")]
        [InlineData("mnuWebStatistic_Click", "insert into accessiweb (pagina, dataora) values ('/corsi', '2026-03-01 10:00'), ('/corsi', '2026-03-01 11:00')", 2, "2")]
        public void Each_list_shows_its_rows(string handler, string insert, int column, string shown)
        {
            // Execute is used because the id is not needed and one insert adds two rows.
            DAL.Execute(insert);
            Assert.Equal(new[] { shown }, Ui.List(main, handler, column));
        }

        [Fact]
        public void SmartCard_da_Stampare_leaves_the_printed_cards_out()
        {
            // One card is flagged as printed and one is not.
            DAL.Execute("insert into smartcard (codicefiscale, cognome, stampata) values ('RSSMRA', 'Rossi', 1), ('BNCLCU', 'Bianchi', 0)");
            // The full list shows both cards, in surname order.
            Assert.Equal(new[] { "Bianchi", "Rossi" }, Ui.List(main, "smartCardToolStripMenuItem_Click", 2));
            // The to-print item leaves out the card whose stampata flag is 1.
            Assert.Equal(new[] { "Bianchi" }, Ui.List(main, "smartCardDaStampareToolStripMenuItem_Click", 2));
        }

        [Fact]
        public void Gestione_operatori_lists_the_operators_with_their_grants()
        {
            // The grants are two flags combined with OR; Db.Operator stores the md5 hash of the
            // password.
            Db.Operator("mario", "x", (int)(Grant.NEWS_MANAGER | Grant.ANC_MANAGER));
            // The grants column expects the name of each flag that is set, joined with a comma and
            // a space.
            Assert.Equal(new[] { "NEWS_MANAGER, ANC_MANAGER" }, Ui.List(main, "mnuOperatorManage_Click", 2));
        }

        /// <summary>
        /// The case with 0 rows checks that a sheet holding only the header and the blank row
        /// imports nothing.
        /// </summary>
        [Theory]
        [InlineData("importaDaFileExcelToolStripMenuItem_Click", "fnomceo", 2)]
        [InlineData("importaIscrittiToolStripMenuItem_Click", "iscritti", 2)]
        [InlineData("importaIscrittiToolStripMenuItem_Click", "iscritti", 0)]
        public void Imports_store_the_rows_after_the_header_and_report_the_count(string handler, string table, int rows)
        {
            // The sheet starts with a header row and a row of three nulls, followed by the data
            // rows. With rows = 2 the sheet has 4 rows, and only the 2 data rows are expected to
            // be stored.
            string file = Xlsx.Write("Foglio1", new object[][] { new object[] { "Codice Fiscale", "Cognome", "Nome" }, new object[3] }
                .Concat(Enumerable.Range(1, rows).Select(i => new object[] { "CF" + i, "Cognome" + i, "Nome" + i })).ToArray());
            // Steps: the import form clicks its import button, the file dialog is given the sheet,
            // a message box is answered, and the import form is then checked and closed.
            Ui.Run(() => Ui.Invoke(main, handler), Ui.Do<FormXlsImport>(f => Ui.Click(f, "btnXlsImport")), Ui.File(file), Ui.Message(),
                Ui.Do<FormXlsImport>(f =>
                {
                    // The processed-records box shows how many rows were imported.
                    Assert.Equal(rows.ToString(), f.Controls.Find("txtRecElaborati", true)[0].Text);
                    f.Close();
                }));
            // Db.Count puts "select count(*) from" in front of the table name.
            Assert.Equal(rows, Db.Count(table));
        }

        [Fact]
        public void Interrogazioni_runs_the_stored_query_and_lists_its_rows()
        {
            DAL.Execute("insert into iscritti (cognome) values ('Rossi'), ('Bianchi')");
            // The stored SQL text is run as it stands when the query is executed.
            Db.Insert("insert into interrogazioni (nome, testosql) values ('Iscritti', 'select cognome from iscritti order by cognome')");
            // The query list comes up first and runs the selected query. The result opens as a
            // second list, which is checked and closed. The query list is then on top again and is
            // no longer the last dialog handled, so the third step receives it and closes it.
            Ui.Run(() => Ui.Invoke(main, "mnuQueryBrowse_Click"), Ui.Do<FormListBrowser>(f =>
            {
                f.ListResult.Items[0].Selected = true;
                Ui.Click(f, "tsbRun");
            }), Ui.Do<FormListBrowser>(f =>
            {
                // The item text is the first column, in the order the stored query sorts by.
                Assert.Equal(new[] { "Bianchi", "Rossi" }, f.ListResult.Items.Cast<ListViewItem>().Select(i => i.Text));
                f.Close();
            }), Ui.Do<FormListBrowser>(f => f.Close()));
        }

        [Fact]
        public void A_stored_query_that_fails_shows_the_error()
        {
            Db.Insert("insert into interrogazioni (nome, testosql) values ('Rotta', 'select * from tabella_inesistente')");
            // Running the query fails, so a message box comes up instead of a result list, and the
            // query list is then closed by the last step.
            Ui.Run(() => Ui.Invoke(main, "mnuQueryBrowse_Click"), Ui.Do<FormListBrowser>(f =>
            {
                f.ListResult.Items[0].Selected = true;
                Ui.Click(f, "tsbRun");
            }), Ui.Message(), Ui.Do<FormListBrowser>(f => f.Close()));
            // StartsWith is used because the rest of the message carries the database error text.
            Assert.StartsWith("Errore nell'esecuzione dell'interrogazione.", Ui.Messages[0]);
        }

        [Fact]
        public void Configurazione_saves_StartMaximized_for_the_next_start()
        {
            // The finally block turns the setting back off even when an assertion fails, so later
            // tests start with a form that is not maximized.
            try
            {
                Ui.Run(() => Ui.Invoke(main, "mnuConfig_Click"), Ui.Do<FormConfiguration>(f =>
                {
                    ((CheckBox)f.Controls.Find("txtStartMaximized", true)[0]).Checked = true;
                    Ui.Click(f, "btnOK");
                }));
                // Reloading from storage shows the setting was saved and not only changed in
                // memory.
                Program.Configuration = AppConfiguration.Load();
                Assert.True(Program.Configuration.StartMaximized);
                using (FormMain next = new FormMain())
                {
                    // Showing the new form brings up one modal dialog, which is cancelled; Run
                    // fails the test if that dialog never appears.
                    Ui.Run(next.Show, Ui.Cancel);
                    // With no window manager under Xvfb the state asked for stays in the form's own field.
                    Assert.Equal(FormWindowState.Maximized, Ui.Get<FormWindowState>(next, "window_state"));
                }
            }
            finally
            {
                Program.Configuration.StartMaximized = false;
                Program.Configuration.Save();
            }
        }
    }
}
