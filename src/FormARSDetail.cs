using POLibrary.Model;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>Edits the speaker of the row idArs and the speaker type; OK saves both.</summary>
    public class FormARSDetail : FormRecordEdit
    {
        public FormARSDetail(ref CMDARS ars, CMDGUIFormMode mode, int idArs) : base("Gestione Relatore")
        {
            ars.Load(idArs);
            CMDANR anr = new CMDANR();
            anr.Load(ars.IdRelatore);
            AddField(anr, "Nome", "Nome");
            AddField(anr, "Cognome", "Cognome");
            AddField(anr, "Email", "Email");
            AddField(ars, "TipoRelatore", "Tipo Relatore");
        }
    }
}
