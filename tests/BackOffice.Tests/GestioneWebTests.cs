/*
 * Tests the Gestione Web items of the main form by calling their click handlers through reflection
 * and reading the list each one opens with Ui.List. Each test seeds rows through Db first, so the
 * list it reads shows only those rows. The message spooler test drives the toolbar of a browser
 * that it opens itself, and Ui.Run hands each modal dialog, in order, to the step that fills it
 * in. The last test sends mail from a spreadsheet and checks the mailbox and messaggi tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EldaVio.Browser;
using POLibrary.Model;
using POLibrary.Model.DataAccessLayer;
using Xunit;

namespace EldaVio.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own FormMain and an emptied
    /// database.
    /// </summary>
    public class GestioneWebTests : IDisposable
    {
        /// <summary>
        /// The main form is never shown; its handlers are called directly by reflection.
        /// </summary>
        private readonly FormMain main = new FormMain();

        public GestioneWebTests()
        {
            // Reset truncates every public table except configurazione and restarts identities, so
            // the ids in each test start again from the first value.
            Db.Reset();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Returns column 1 of the list the handler opens; Ui.List fails the test if the handler
        /// does not bring up a FormListBrowser.
        /// </summary>
        private List<string> Titles(string handler)
        {
            return Ui.List(main, handler);
        }

        [Fact]
        public void Each_section_item_lists_only_the_messages_of_its_type()
        {
            // Inserts one message for each enum value and titles it with the value's name, so the
            // title a section shows tells which type it filters on.
            foreach (CMDDATMessageSpooler.MessageType type in Enum.GetValues(typeof(CMDDATMessageSpooler.MessageType)))
                Db.Insert("insert into messaggi (tipo, titolo) values (@p0, @p1)", (int)type, type.ToString());
            // The handlers are in menu order, and the indexes asserted below depend on that order.
            string[] handlers =
            {
                "gestioneNewsToolStripMenuItem_Click", "gestioneNormativeToolStripMenuItem_Click", "gestionePrimoPianoToolStripMenuItem_Click", "gestioneCircolariToolStripMenuItem_Click",
                "gestioneScuolaMedicaToolStripMenuItem_Click", "farmacoVigilanzaToolStripMenuItem_Click", "consulenzeToolStripMenuItem_Click", "personaleToolStripMenuItem_Click",
                "concorsiToolStripMenuItem_Click", "performanceToolStripMenuItem_Click", "attivitàEProcedureToolStripMenuItem_Click", "regolamentToolStripMenuItem_Click",
                "provvedimentiToolStripMenuItem_Click", "gareToolStripMenuItem_Click", "bilanciToolStripMenuItem_Click", "immobiliToolStripMenuItem_Click",
                "informazioniToolStripMenuItem_Click", "fAQToolStripMenuItem_Click", "gestioneCasiCliniciToolStripMenuItem_Click", "rivistaScuolaMedicaToolStripMenuItem_Click",
                "rivistaSalernoMedicaToolStripMenuItem_Click", "fADToolStripMenuItem_Click", "organiIstituzionaliToolStripMenuItem_Click", "altrePubblicazioniToolStripMenuItem_Click",
                "pagineDiRaccordoToolStripMenuItem_Click", "pagineDiMenuToolStripMenuItem_Click"
            };
            // Single() throws if a section shows no message or several, so each section must
            // filter down to exactly one type.
            List<string> listed = handlers.Select(h => Titles(h).Single()).ToList();
            Assert.Equal("CMD_NEWS", listed[0]);
            Assert.Equal("CMD_CIRCULARS", listed[3]);
            // There are 26 handlers, so 26 distinct titles means no two sections show the same
            // message type.
            Assert.Equal(26, listed.Distinct().Count());
        }

        [Fact]
        public void Nuovo_Modifica_and_Elimina_edit_the_section_messages()
        {
            // The browser is opened directly, in a mode that allows updates and fixed to the news
            // type, rather than through the main menu.
            using (FormMessageSpoolerBrowser browser = new FormMessageSpoolerBrowser(0, TCS.Desk.Code.Enums.CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_NEWS))
            {
                browser.Show();
                // Click is deferred with BeginInvoke, so the insert dialog opens inside Run's
                // loop, where the step can fill in the title and confirm.
                Ui.Run(() => Ui.Click(browser, "tsbInsert"), Ui.Do<FormMessageSpooler>(f =>
                {
                    Ui.Set(f, "txtTitolo", "Assemblea annuale");
                    Ui.Click(f, "btnOK");
                }));
                // After the dialog is saved, the list is reloaded and column 1 holds the title.
                Assert.Equal("Assemblea annuale", browser.ListResult.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                // The saved row takes the message type of the browser that created it.
                Assert.Equal((int)CMDDATMessageSpooler.MessageType.CMD_NEWS, DAL.Scalar("select tipo from messaggi"));

                Ui.Run(() => Ui.Click(browser, "tsbUpdate"), Ui.Do<FormMessageSpooler>(f =>
                {
                    Ui.Set(f, "txtTitolo", "Assemblea rinviata");
                    Ui.Click(f, "btnOK");
                }));
                Assert.Equal("Assemblea rinviata", browser.ListResult.Items[0].SubItems[1].Text);

                // Delete first asks for confirmation; answering Yes removes the row, and the list
                // is then reloaded empty.
                Ui.Run(() => Ui.Click(browser, "tsbDelete"), Ui.Message(DialogResult.Yes));
                Assert.Empty(browser.ListResult.Items);
            }
        }

        [Fact]
        public void Newsletter_and_Commissione_n10_list_their_own_categories()
        {
            Db.Insert("insert into newsletter (categoria, titolo) values (0, 'Senza categoria')");
            Db.Insert("insert into newsletter (categoria, titolo) values (1, 'Standard')");
            Db.Insert("insert into newsletter (categoria, titolo) values (2, 'Commissione')");
            // The plain newsletter item shows categories 0 and 1 but not 2; the titles are sorted
            // because their order is not part of the check.
            Assert.Equal(new[] { "Senza categoria", "Standard" }, Titles("newsletterToolStripMenuItem_Click").OrderBy(t => t));
            // The Commissione item shows only category 2.
            Assert.Equal(new[] { "Commissione" }, Titles("newsletterCommissioneN10ToolStripMenuItem_Click"));
        }

        /// <summary>
        /// Each case inserts one record into the table that the item reads and expects exactly that
        /// value in column 1.
        /// </summary>
        [Theory]
        [InlineData("utentiToolStripMenuItem_Click", "insert into newsletterutenti (email) values ('rossi@mail.it')", "rossi@mail.it")]
        [InlineData("appPushNotificationToolStripMenuItem_Click", "insert into notifiche (titolo) values ('Nuovo corso')", "Nuovo corso")]
        [InlineData("gestioneFileToolStripMenuItem_Click", "insert into files (nomefile) values ('bilancio.pdf')", "bilancio.pdf")]
        [InlineData("messaggiInPrimaPaginaToolStripMenuItem_Click", "insert into messaggiprimapagina (titolo) values ('Benvenuti')", "Benvenuti")]
        public void The_other_Gestione_Web_items_list_their_records(string handler, string insert, string shown)
        {
            Db.Insert(insert);
            Assert.Equal(new[] { shown }, Titles(handler));
        }

        [Fact]
        public void Invio_Email_tramite_XLS_queues_one_mail_per_valid_address()
        {
            // Three single-cell rows, with an invalid address between two valid ones.
            string file = Xlsx.Write("Foglio1", new object[] { "rossi@mail.it" }, new object[] { "non-valido" }, new object[] { "bianchi@mail.it" });
            // The steps, in order, are the sender form (subject, body, Send), the file dialog
            // given the spreadsheet, the summary message box, and finally the sender form again,
            // which gets closed.
            Ui.Run(() => Ui.Invoke(main, "gestioneInvioBollettiniToolStripMenuItem_Click"), Ui.Do<FormBollettinisender>(f =>
            {
                Ui.Set(f, "txtSubject", "Bollettino di marzo");
                Ui.Set(f, "txtBody", "Testo del bollettino");
                Ui.Click(f, "btnSend");
            }), Ui.File(file), Ui.Message(), Ui.Do<FormBollettinisender>(f => f.Close()));
            // Two valid addresses are queued and the one invalid address is counted as discarded.
            Assert.Equal("Email accodate: 2\nIndirizzi scartati: 1", Ui.Messages[0]);
            // Sorting by recipient keeps the check independent of the order the rows were queued
            // in.
            Assert.Equal(new[] { "bianchi@mail.it", "rossi@mail.it" }, DAL.Query("select destinatario from mailbox order by destinatario").Rows.Cast<DataRow>().Select(r => r[0]));
            // The bulletin is also stored as a message, titled with the subject.
            Assert.Equal("Bollettino di marzo", DAL.Scalar("select titolo from messaggi"));
        }
    }
}
