/*
 * Lists the PEC requests from richiestepec, newest date first and then by id, with fiscal code,
 * Nominativo, PEC address and day; a nonzero id narrows the list to that request.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The PEC requests.</summary>
    public class FormPECBrowser : FormListBrowser
    {
        public FormPECBrowser(int id, CMDGUIFormMode mode)
            : base(mode, "Richieste PEC", () => new SqlFilter().Add("id", id).Query("select * from richiestepec", "data desc, id"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("CodiceFiscale", "Codice Fiscale"), new ListViewColumnBinder("Nominativo"), new ListViewColumnBinder("Pec", "PEC"), new ListViewColumnBinder("Data", "Data", "{0:dd/MM/yyyy}"))
        {
        }
    }
}
