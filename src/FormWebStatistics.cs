/*
 * Counts the rows of accessiweb per page and calendar day, newest day first. An empty filter
 * counts every page, because @p0 = '' is then true; any other text counts only the page equal to
 * it.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>The web accesses counted per page and day.</summary>
    public class FormWebStatistics : FormListBrowser
    {
        public FormWebStatistics(string filter, CMDGUIFormMode mode)
            : base(mode, "Statistiche Accessi", () => DAL.Query("select pagina, dataora::date as giorno, count(*) as accessi from accessiweb where @p0 = '' or pagina = @p0 group by pagina, giorno order by giorno desc, pagina", filter),
                new ListViewColumnBinder("Pagina"), new ListViewColumnBinder("Giorno", "Giorno", "{0:dd/MM/yyyy}"), new ListViewColumnBinder("Accessi"))
        {
        }
    }
}
