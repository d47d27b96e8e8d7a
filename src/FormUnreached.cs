using System.Windows.Forms;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    // Dialogs that no job reaches (their menu items are hidden, disabled or not registered):
    // they hold only the constructors FormMain calls.

    public class FormUserDeviceManager : Form
    {
        public FormUserDeviceManager(string filter, CMDGUIFormMode mode)
        {
        }
    }

    public class FormECMCertificates : Form
    {
    }

    public class FormFTP : Form
    {
        public FormFTP(string server, string username, string password, string subfolder, string exportCatalog)
        {
        }
    }
}
