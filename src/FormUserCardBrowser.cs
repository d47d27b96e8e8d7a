/*
 * Lists smart cards by surname and name. The public constructor passes -1 and so shows every card,
 * while the protected one lets a derived form keep only printed or only unprinted cards under its
 * own title. The Stampata column reads the field as an int, so 1 shows SI and 0 shows NO.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The members' smart cards.</summary>
    public class FormUserCardBrowser : FormListBrowser
    {
        public FormUserCardBrowser(int id, CMDGUIFormMode mode) : this(id, mode, "SmartCard", -1)
        {
        }

        /// <summary>stampata: 1 printed only, 0 not printed only, -1 all.</summary>
        protected FormUserCardBrowser(int id, CMDGUIFormMode mode, string title, int stampata)
            : base(mode, title, () => new SqlFilter().Add("id", id).Add("stampata", stampata, -1).Query("select * from smartcard", "cognome, nome"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("CodiceFiscale", "Codice Fiscale"), new ListViewColumnBinder("Cognome"), new ListViewColumnBinder("Nome"),
                new ListViewColumnBinder(dr => (int)dr["stampata"] != 0 ? "SI" : "NO", "Stampata"))
        {
        }
    }
}
