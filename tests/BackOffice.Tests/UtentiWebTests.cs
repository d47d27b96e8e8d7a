/*
 * Tests the back office's handling of web users' pending access requests by driving the real forms
 * against a test database. Each test starts from two web users: Rossi, already enabled, and
 * Bianchi, with a pending request. The UI helpers answer the login, the message box and the user
 * manager in sequence. Pending and the UserGet test check the outcome through the same query the
 * application uses, while Db.Count reads the flags directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EldaVio.Browser;
using POLibrary.Model;
using TCS.Desk.Code.Enums;
using Xunit;
using Grant = POLibrary.Model.CMDUser.Field.UserGrant;

namespace EldaVio.Tests
{
    public class UtentiWebTests : IDisposable
    {
        private const string Prompt = "Attenzione!\nSono state rilevate nuove richieste di uso del web da parte di utenti.\n\nVuoi procedere con la verifica?";
        private readonly FormMain main = new FormMain();

        /// <summary>
        /// xUnit builds a new instance for each test, so the reset and seed below run before every
        /// test and Dispose runs after it.
        /// </summary>
        public UtentiWebTests()
        {
            Db.Reset();
            // The two operators differ only in grant: only "gestore" holds USER_MANAGER, which the
            // prompt tests depend on.
            Db.Operator("gestore", "gestore", (int)Grant.USER_MANAGER);
            Db.Operator("news", "news", (int)Grant.NEWS_MANAGER);
            Db.Insert("insert into utentiweb (codicefiscale, nome, cognome, email, abilitato) values ('RSSMRA', 'Mario', 'Rossi', 'rossi@mail.it', 1)");
            Db.Insert("insert into utentiweb (codicefiscale, nome, cognome, numordine, richiestainattesa) values ('BNCLCU', 'Luca', 'Bianchi', '1234', 1)");
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Per the last test, -1 in the trailing integer slots means "any", and the third of them
        /// set to 1 keeps only rows with a pending request. Seeded, this returns Bianchi's row
        /// only.
        /// </summary>
        private static System.Data.DataTable Pending()
        {
            return CMDSYNManager.UserGet(0, "", "", "", 0, "", "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, DateTime.MinValue, "", "", "", 0, 0, 0, 0, "", "", "", "", -1, -1, 1, -1);
        }

        /// <summary>
        /// Builds a handler for the user manager form: it selects Bianchi's row by surname
        /// (sub-item 2), presses the named toolbar button, then queues Close so the form shuts only
        /// after the click has been handled.
        /// </summary>
        private static Action<Form> Answer(string button)
        {
            return Ui.Do<FormUserManager>(f =>
            {
                f.ListResult.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "Bianchi").Selected = true;
                Ui.Click(f, button);
                f.BeginInvoke(new Action(f.Close));
            });
        }

        [Fact]
        public void A_pending_request_prompts_the_user_manager_and_Abilita_clears_it()
        {
            Ui.Run(main.Show, Ui.Login("gestore", "gestore"), Ui.Message(DialogResult.Yes), Answer("tsbUserAccept"));
            Assert.Equal(Prompt, Ui.Messages[0]);
            Assert.Empty(Pending().Rows);
            Assert.Equal(1, Db.Count("utentiweb where cognome = 'Bianchi' and abilitato = 1"));

            // Logging in again with no answer to the prompt supplied relies on the accepted
            // request no longer raising it.
            Ui.Invoke(main, "mnuLogout_Click");
            Ui.Run(() => Ui.Invoke(main, "mnuLogin_Click"), Ui.Login("gestore", "gestore"));
        }

        [Fact]
        public void Rifiuta_rejects_the_request()
        {
            using (FormUserManager manager = new FormUserManager(0, CMDGUIFormMode.READ_DATA_AND_UPDATE))
            {
                Ui.Run(() => manager.ShowDialog(), Answer("tsbUserReject"));
                // Sub-item 15 holds the request status, which the form shows after the reject.
                Assert.Equal("Rifiutato", manager.ListResult.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "Bianchi").SubItems[15].Text);
            }
            Assert.Empty(Pending().Rows);
            Assert.Equal(1, Db.Count("utentiweb where cognome = 'Bianchi' and rifiutato = 1 and abilitato = 0"));
        }

        [Fact]
        public void No_leaves_the_request_for_the_next_check()
        {
            Ui.Run(main.Show, Ui.Login("gestore", "gestore"), Ui.Message(DialogResult.No));
            Ui.Invoke(main, "mnuLogout_Click");
            // The request survives a "No", so the second login is answered the same way and the
            // first recorded message is still the prompt.
            Ui.Run(() => Ui.Invoke(main, "mnuLogin_Click"), Ui.Login("gestore", "gestore"), Ui.Message(DialogResult.No));
            Assert.Equal(Prompt, Ui.Messages[0]);
        }

        [Fact]
        public void An_operator_without_USER_MANAGER_never_gets_the_prompt()
        {
            // Only the login is answered, because this operator lacks USER_MANAGER and gets no
            // prompt.
            Ui.Run(main.Show, Ui.Login("news", "news"));
        }

        [Fact]
        public void Gestione_utenti_lists_the_users()
        {
            Ui.Run(main.Show, Ui.Login("gestore", "gestore"), Ui.Message(DialogResult.No));
            Ui.Run(() => Ui.Invoke(main, "mnuUserManage_Click"), Ui.Do<FormUserManager>(f =>
            {
                // Bianchi comes before Rossi, and row 0 shows the pending status in sub-item 15.
                Assert.Equal(new[] { "Bianchi", "Rossi" }, f.ListResult.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                Assert.Equal("Richiesta in attesa", f.ListResult.Items[0].SubItems[15].Text);
                f.Close();
            }));
        }

        [Fact]
        public void Area_SO_and_Gestione_SO_list_the_area_messages()
        {
            Db.Insert("insert into messaggiso (titolo, testo) values ('Turni', 'Turni di guardia di marzo')");
            using (FormSO area = new FormSO(0, CMDGUIFormMode.READ_DATA_ONLY))
            using (FormASOBrowser management = new FormASOBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE))
            {
                // Both forms list the inserted message with its title in sub-item 1, but only the
                // management form is expected to carry the title "Gestione S.O.".
                Assert.Equal("Turni", area.ListResult.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                Assert.Equal("Turni", management.ListResult.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                Assert.Equal("Gestione S.O.", management.Text);
            }
        }

        [Fact]
        public void UserGet_filters_each_argument_and_ignores_its_any_value()
        {
            DateTime any = DateTime.MinValue;
            // With every filter at its "any" value, both users come back.
            Assert.Equal(2, CMDSYNManager.UserGet(0, "", "", "", 0, "", "", "", "", "", "", "", "", "", "", "", "", "", any, any, "", "", "", 0, 0, 0, 0, "", "", "", "", -1, -1, -1, -1).Rows.Count);
            // A 1 in the fourth-from-last slot matches only Rossi, the enabled user.
            Assert.Equal("Rossi", CMDSYNManager.UserGet(0, "", "", "", 0, "", "", "", "", "", "", "", "", "", "", "", "", "", any, any, "", "", "", 0, 0, 0, 0, "", "", "", "", 1, -1, -1, -1).Rows[0]["cognome"]);
            // Number "1234" in the sixth argument matches Bianchi's numordine.
            Assert.Equal("Bianchi", CMDSYNManager.UserGet(0, "", "", "", 0, "1234", "", "", "", "", "", "", "", "", "", "", "", "", any, any, "", "", "", 0, 0, 0, 0, "", "", "", "", -1, -1, -1, -1).Rows[0]["cognome"]);
            // Filters combine: Rossi's codice fiscale with the pending-request flag matches no
            // row.
            Assert.Empty(CMDSYNManager.UserGet(0, "RSSMRA", "", "", 0, "", "", "", "", "", "", "", "", "", "", "", "", "", any, any, "", "", "", 0, 0, 0, 0, "", "", "", "", -1, -1, 1, -1).Rows);
        }
    }
}
