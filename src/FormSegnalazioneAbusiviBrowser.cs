/*
 * Lists the abuse reports from segnalazioniabusi, newest date first and then by id, with
 * Nominativo, description and day; a nonzero id narrows the list to that report.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The abuse reports.</summary>
    public class FormSegnalazioneAbusiviBrowser : FormListBrowser
    {
        public FormSegnalazioneAbusiviBrowser(int id, CMDGUIFormMode mode, bool selection)
            : base(mode, "Segnalazioni Abusi", () => new SqlFilter().Add("id", id).Query("select * from segnalazioniabusi", "data desc, id"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Nominativo"), new ListViewColumnBinder("Descrizione"), new ListViewColumnBinder("Data", "Data", "{0:dd/MM/yyyy}"))
        {
        }
    }
}
