/*
 * Shows the messages of messaggiso, newest date first, with title, text and day; the protected
 * constructor lets a derived form reuse the same list under another title.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>"Area S.O.": the S.O. area's messages, read only.</summary>
    public class FormSO : FormListBrowser
    {
        public FormSO(int id, CMDGUIFormMode mode) : this(id, mode, "Area S.O.")
        {
        }

        protected FormSO(int id, CMDGUIFormMode mode, string title)
            : base(mode, title, () => new SqlFilter().Add("id", id).Query("select * from messaggiso", "data desc, id"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Titolo"), new ListViewColumnBinder("Testo"), new ListViewColumnBinder("Data", "Data", "{0:dd/MM/yyyy}"))
        {
        }
    }
}
