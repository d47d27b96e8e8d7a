/*
 * Lists the participants table filtered through SqlFilter by id, course and session, ordered by
 * surname and then name, in five columns.
 */
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>The participants of a course session.</summary>
    public class FormANPBrowser : FormListBrowser
    {
        /// <summary>
        /// The lambda runs on every search of the base browser, using the id values captured here.
        /// </summary>
        public FormANPBrowser(int id, CMDGUIFormMode mode, int idCorso, int idSessione, bool selection)
            : base(mode, "Partecipanti", () => new SqlFilter().Add("id", id).Add("idcorso", idCorso).Add("idsessione", idSessione).Query("select * from partecipanti", "cognome, nome"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Cognome"), new ListViewColumnBinder("Nome"),
                new ListViewColumnBinder("CodiceFiscale", "Codice Fiscale"), new ListViewColumnBinder("Mail", "Email"))
        {
        }
    }
}
