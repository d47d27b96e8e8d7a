/*
 * Checks FormMain's start, login and logout against the operator's grants, its two toolbar
 * buttons, the environment label and HasSomeGrant on Program.Operator. Each test gets a new
 * FormMain and a fresh operator whose grants are NEWS_MANAGER and ANC_MANAGER ORed as bit flags
 * and passed as an int. Menu state is read by reflection over FormMain's non-public
 * ToolStripMenuItem fields, so the sets compared hold field names.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using POLibrary.Model;
using Xunit;
using Grant = POLibrary.Model.CMDUser.Field.UserGrant;

namespace EldaVio.Tests
{
    public class FormMainTests : IDisposable
    {
        private readonly FormMain main = new FormMain();

        public FormMainTests()
        {
            Db.Reset();
            Db.Operator("mario", "segreta", (int)(Grant.NEWS_MANAGER | Grant.ANC_MANAGER));
        }

        public void Dispose()
        {
            main.Dispose();
        }

        private HashSet<string> EnabledItems()
        {
            // GetFields with NonPublic and Instance also returns private fields; only
            // ToolStripMenuItem fields whose Enabled is true are kept, by field name.
            return new HashSet<string>(typeof(FormMain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(ToolStripMenuItem) && ((ToolStripMenuItem)f.GetValue(main)).Enabled).Select(f => f.Name));
        }

        [Fact]
        public void Start_enables_exactly_the_items_of_the_operator_grants()
        {
            // A wrong password must give exactly one error message; the second login is cancelled,
            // leaving UserGrant 0, and the enabled set at that point is the baseline with no
            // grants.
            Ui.Run(main.Show, Ui.Login("mario", "sbagliata"), Ui.Message(), Ui.Cancel);
            Assert.Equal(0, Program.Operator.UserGrant);
            Assert.Equal("Nome utente o password non validi.", Ui.Messages.Single());
            HashSet<string> none = EnabledItems();
            Ui.Run(() => Ui.Invoke(main, "mnuLogin_Click"), Ui.Login("mario", "segreta"));
            HashSet<string> granted = EnabledItems();

            // Against that baseline, logging in must enable exactly the news item, course
            // management and logout, and login must be the only item turned off.
            Assert.Equal(new[] { "gestioneNewsToolStripMenuItem", "mnuGestioneCorsiManage", "mnuLogout" }, granted.Except(none).OrderBy(n => n));
            Assert.Equal(new[] { "mnuLogin" }, none.Except(granted));
        }

        [Fact]
        public void Start_opens_the_SO_area_for_BACKOFFICE_SO_before_the_main_window()
        {
            Db.Operator("so", "so", (int)Grant.BACKOFFICE_SO);
            // BACKOFFICE_SO alone must make the start open FormSO after login; the test only
            // closes it.
            Ui.Run(main.Show, Ui.Login("so", "so"), Ui.Do<FormSO>(f => f.Close()));
        }

        [Fact]
        public void Logout_disables_the_grant_items_and_login_logs_in_again()
        {
            Ui.Run(main.Show, Ui.Login("mario", "segreta"));
            Ui.Invoke(main, "mnuLogout_Click");
            Assert.Equal("", Program.Operator.UserName);
            // Of the three items checked, only login stays enabled after logout.
            Assert.Equal(new[] { "mnuLogin" }, EnabledItems().Intersect(new[] { "mnuLogin", "mnuLogout", "gestioneNewsToolStripMenuItem" }));

            Ui.Run(() => Ui.Invoke(main, "mnuLogin_Click"), Ui.Login("mario", "segreta"));
            Assert.Equal("mario", Program.Operator.UserName);
        }

        [Fact]
        public void Toolbar_Chiudi_ends_the_program()
        {
            Ui.Run(main.Show, Ui.Login("mario", "segreta"));
            Ui.Get<ToolStripButton>(main, "mmbExit").PerformClick();
            // DoEvents processes pending window messages so the click's effect has run before
            // Visible is read.
            Application.DoEvents();
            Assert.False(main.Visible);
        }

        [Fact]
        public void Toolbar_Aiuto_reports_to_the_error_log()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "errori.log");
            // Deleted first so the assertion sees only what this click appended.
            File.Delete(log);
            Ui.Run(main.Show, Ui.Login("mario", "segreta"));
            Ui.Get<ToolStripButton>(main, "mmbHelp").PerformClick();
            Assert.Contains("Funzione non implementata", File.ReadAllText(log));
        }

        /// <summary>
        /// Outside the test environment the prefix is empty, which leaves the label starting with a
        /// space and a dash.
        /// </summary>
        [Theory]
        [InlineData("true", "LABORATORIO - Ordine dei Medici")]
        [InlineData("false", " - Ordine dei Medici")]
        public void Environment_label_shows_LABORATORIO_only_in_the_test_environment(string test, string label)
        {
            // The setting is written to the configuration file before the form is shown and set
            // back to true in finally, so a failed assertion does not leave later tests outside
            // the test environment.
            SetTestEnvironment(test);
            try
            {
                Ui.Run(main.Show, Ui.Cancel);
                Assert.Equal(label, Ui.Get<Label>(main, "lblEnvironment").Text);
            }
            finally
            {
                SetTestEnvironment("true");
            }
        }

        private static void SetTestEnvironment(string value)
        {
            System.Configuration.Configuration config = POLibrary.Model.DataAccessLayer.DAL.OpenConfiguration();
            // The TestEnvironment key must already exist: the settings indexer returns null for a
            // missing key.
            config.AppSettings.Settings["TestEnvironment"].Value = value;
            config.Save();
        }

        [Fact]
        public void HasSomeGrant_accepts_any_bit_of_an_ORed_mask()
        {
            Program.Operator.Login("mario", "segreta");
            // True because NEWS_MANAGER is one of the operator's bits; the next mask has neither
            // of its bits granted, so it gives false.
            Assert.True(Program.Operator.HasSomeGrant((int)(Grant.NEWSLETTER_USER | Grant.NEWS_MANAGER)));
            Assert.False(Program.Operator.HasSomeGrant((int)(Grant.NEWSLETTER_USER | Grant.NEWSLETTER_COMMISSIONE10_MANAGER)));
        }
    }
}
