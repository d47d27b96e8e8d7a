/*
 * A record-edit form for a session that binds nine of its properties to labelled fields through
 * AddField; in Insert mode it first writes the given course id onto the record.
 */
using POLibrary.Model;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>Edits a session; in Insert mode the new session belongs to idCorso.</summary>
    public class FormACS : FormRecordEdit
    {
        public FormACS(CMDACS acs, CMDGUIFormMode mode, int idCorso) : base("Sessione")
        {
            // In the other modes the record keeps its own IdCorso and the idCorso argument is
            // ignored.
            if (mode == CMDGUIFormMode.Insert) acs.IdCorso = idCorso;
            AddField(acs, "Descrizione", "Descrizione");
            AddField(acs, "DataInizio", "Inizia il");
            AddField(acs, "DataFine", "Finisce il");
            AddField(acs, "ElementoDidattico", "Elemento Didattico");
            AddField(acs, "NumeroPartecipanti", "N° Partecipanti");
            AddField(acs, "Selezionabile", "Selezionabile");
            AddField(acs, "Sede", "Sede");
            AddField(acs, "Indirizzo", "Indirizzo");
            AddField(acs, "NumeroOverbooking", "N° Overbooking");
        }
    }
}
