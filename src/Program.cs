/*
 * Starts the Windows Forms program. Program's static fields create an operator with nobody logged
 * in and load AppConfiguration from the config file. Main then installs the UI error handler and
 * runs FormMain. AppConfiguration uses reflection to map each public settable property to the
 * appSettings key of the same name, in both directions.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using POLibrary.Model;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Utils;
using TCS.Desk.Data;

namespace EldaVio
{
    public static class Program
    {
        public static CMDDATOperator Operator = new CMDDATOperator();
        /// <summary>
        /// Load runs during Program's static initialization, so a value that fails to convert
        /// surfaces as a TypeInitializationException, outside the ThreadException handler.
        /// </summary>
        public static AppConfiguration Configuration = AppConfiguration.Load();

        [STAThread]
        public static void Main()
        {
            // This must run before any control is created to take effect.
            Application.EnableVisualStyles();
            // An error in a handler is logged and shown, and the program goes on.
            Application.ThreadException += (s, e) =>
            {
                LogUtils.Instance.ReportError(e.Exception);
                MessageBox.Show(e.Exception.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            // The handler is attached before Run, so it catches exceptions on the UI thread's
            // message loop; exceptions on other threads do not reach it.
            Application.Run(new FormMain());
        }
    }

    /// <summary>The program's settings, read from and saved to the appSettings of its config file.</summary>
    public class AppConfiguration : IPersistent
    {
        public bool StartMaximized { get; set; }
        public string FTPMDBServer { get; set; }
        public string FTPMDBUsername { get; set; }
        public string FTPMDBPassword { get; set; }
        public string FTPMDBSubfolder { get; set; }
        public string ExportCatalog { get; set; }

        private static PropertyInfo[] Settings
        {
            // GetLastError has a private setter, so it is never written as a setting.
            get { return typeof(AppConfiguration).GetProperties().Where(p => p.GetSetMethod() != null).ToArray(); }
        }

        public static AppConfiguration Load()
        {
            AppConfiguration configuration = new AppConfiguration();
            KeyValueConfigurationCollection settings = DAL.OpenConfiguration().AppSettings.Settings;
            // A key missing from the file leaves the default (false or null). A key that is
            // present must convert to the property's type, so an empty StartMaximized throws.
            foreach (PropertyInfo p in Settings.Where(p => settings[p.Name] != null))
                p.SetValue(configuration, Convert.ChangeType(settings[p.Name].Value, p.PropertyType));
            return configuration;
        }

        public string GetLastError { get; private set; }

        public bool Save()
        {
            try
            {
                System.Configuration.Configuration config = DAL.OpenConfiguration();
                foreach (PropertyInfo p in Settings)
                {
                    // Removing the key first leaves it holding only the new value. A null string
                    // is written as "" and reads back as "".
                    config.AppSettings.Settings.Remove(p.Name);
                    config.AppSettings.Settings.Add(p.Name, Convert.ToString(p.GetValue(this)));
                }
                config.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            catch (Exception exc)
            {
                GetLastError = exc.Message;
                return false;
            }
        }
    }
}
