using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>"Gestione S.O.": the S.O. area's messages listed.</summary>
    public class FormASOBrowser : FormSO
    {
        public FormASOBrowser(int id, CMDGUIFormMode mode) : base(id, mode, "Gestione S.O.")
        {
        }
    }
}
