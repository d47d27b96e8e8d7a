/*
 * Lists the front-page messages table through FormListBrowser, newest date first with id breaking
 * ties, in id, title, text and date columns.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The front-page messages.</summary>
    public class FormCMDFirstMessageBrowser : FormListBrowser
    {
        /// <summary>
        /// The date column shows only day, month and year.
        /// </summary>
        public FormCMDFirstMessageBrowser(int id, CMDGUIFormMode mode)
            : base(mode, "Messaggi In Prima Pagina", () => new SqlFilter().Add("id", id).Query("select * from messaggiprimapagina", "data desc, id"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Titolo"), new ListViewColumnBinder("Testo"), new ListViewColumnBinder("Data", "Data", "{0:dd/MM/yyyy}"))
        {
        }
    }
}
