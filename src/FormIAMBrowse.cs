/*
 * Lists every row of the members table, ordered by surname and then name, in six columns, with no
 * id filter.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The members.</summary>
    public class FormIAMBrowse : FormListBrowser
    {
        /// <summary>
        /// The mode is fixed to READ_DATA_ONLY instead of being taken from the caller.
        /// </summary>
        public FormIAMBrowse()
            : base(CMDGUIFormMode.READ_DATA_ONLY, "Anagrafica Iscritti", () => DAL.Query("select * from iscritti order by cognome, nome"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("CodiceFiscale", "Codice Fiscale"), new ListViewColumnBinder("Cognome"), new ListViewColumnBinder("Nome"), new ListViewColumnBinder("NumeroIscrizione", "Num Iscrizione"), new ListViewColumnBinder("Email"))
        {
        }
    }
}
