/*
 * Opens FormUserCardBrowser with the title "SmartCard da Stampare" and a fixed final argument of
 * 0.
 */
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The smart cards not printed yet.</summary>
    public class FormUserCardUnprintedBrowser : FormUserCardBrowser
    {
        /// <summary>
        /// Passes id and mode through unchanged.
        /// </summary>
        public FormUserCardUnprintedBrowser(int id, CMDGUIFormMode mode) : base(id, mode, "SmartCard da Stampare", 0)
        {
        }
    }
}
