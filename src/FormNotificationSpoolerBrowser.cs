/*
 * Lists the app push notifications from notifiche, newest first with id breaking ties, and shows
 * the time to the minute, while the other dated lists here show only the day.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The app push notifications.</summary>
    public class FormNotificationSpoolerBrowser : FormListBrowser
    {
        public FormNotificationSpoolerBrowser(int id, CMDGUIFormMode mode)
            : base(mode, "App Push Notification", () => new SqlFilter().Add("id", id).Query("select * from notifiche", "data desc, id"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Titolo"), new ListViewColumnBinder("Testo"), new ListViewColumnBinder("Data", "Data", "{0:dd/MM/yyyy HH:mm}"))
        {
        }
    }
}
