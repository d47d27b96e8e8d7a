/*
 * Lists newsletters, newest date first, whose categoria is among the numbers in categorie: "1,3"
 * becomes the array {1, 3} for = any(@p0). An empty or non-numeric entry makes int.Parse throw
 * when the query runs.
 */
using System.Linq;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The newsletters whose category code is in the comma-separated list.</summary>
    public class FormNewsLetterSpoolerBrowser : FormListBrowser
    {
        public FormNewsLetterSpoolerBrowser(int id, CMDGUIFormMode mode, string categorie)
            : base(mode, "Newsletter", () => DAL.Query("select * from newsletter where categoria = any(@p0) order by data desc, id", categorie.Split(',').Select(int.Parse).ToArray()),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Titolo"), new ListViewColumnBinder("Data", "Data", "{0:dd/MM/yyyy}"))
        {
        }
    }
}
