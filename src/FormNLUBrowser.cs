/*
 * Lists the newsletter subscribers from newsletterutenti, sorted by surname and then name, with
 * id, email, name and surname; a nonzero id narrows the list to that subscriber.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The newsletter subscribers.</summary>
    public class FormNLUBrowser : FormListBrowser
    {
        public FormNLUBrowser(int id, CMDGUIFormMode mode)
            : base(mode, "Utenti Newsletter", () => new SqlFilter().Add("id", id).Query("select * from newsletterutenti", "cognome, nome"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Email"), new ListViewColumnBinder("Nome"), new ListViewColumnBinder("Cognome"))
        {
        }
    }
}
