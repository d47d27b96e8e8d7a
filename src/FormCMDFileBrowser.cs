/*
 * Lists the files table through FormListBrowser, newest date first with id breaking ties, in id,
 * name, description and date columns.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The website files.</summary>
    public class FormCMDFileBrowser : FormListBrowser
    {
        /// <summary>
        /// The date column shows only day, month and year.
        /// </summary>
        public FormCMDFileBrowser(int id, CMDGUIFormMode mode)
            : base(mode, "Gestione File", () => new SqlFilter().Add("id", id).Query("select * from files", "data desc, id"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("NomeFile", "Nome File"), new ListViewColumnBinder("Descrizione"), new ListViewColumnBinder("Data", "Data", "{0:dd/MM/yyyy}"))
        {
        }
    }
}
