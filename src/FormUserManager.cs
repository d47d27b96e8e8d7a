/*
 * Lists the web users through CMDSYNManager.UserGet and adds the Abilita and Rifiuta buttons. Both
 * go through Answer, which sets the selected user's abilitato and rifiutato flags, clears
 * richiestainattesa and reloads the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using POLibrary.Model;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>The web users; Abilita and Rifiuta answer the selected user's request.</summary>
    public class FormUserManager : FormListBrowser
    {
        /// <summary>
        /// Every UserGet argument but id is at its any value, the four flags included, so only id
        /// narrows the list. Stato shows the first flag set in the order pending request, enabled,
        /// rejected: richiestainattesa 1 with abilitato 1 shows Richiesta in attesa, and all three
        /// at 0 show nothing.
        /// </summary>
        public FormUserManager(int id, CMDGUIFormMode mode)
            : base(mode, "Gestione Utenti Web",
                () => CMDSYNManager.UserGet(id, string.Empty, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue, string.Empty, string.Empty, string.Empty, 0, 0, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, -1, -1, -1, -1),
                new ListViewColumnBinder("CodiceFiscale", "Codice Fiscale"), new ListViewColumnBinder("Nome"), new ListViewColumnBinder("Cognome"),
                new ListViewColumnBinder("NumOrdine", "Num Ordine"), new ListViewColumnBinder("NumOdontoiatra", "Num Odontoiatra"), new ListViewColumnBinder("Indirizzo"),
                new ListViewColumnBinder("Localita", "Località"), new ListViewColumnBinder("Cap", "CAP"), new ListViewColumnBinder("Provincia", "Prov"),
                new ListViewColumnBinder("Telefono"), new ListViewColumnBinder("TelefonoAlternativo", "Telefono Alternativo"), new ListViewColumnBinder("Fax"),
                new ListViewColumnBinder("Cellulare"), new ListViewColumnBinder("Email"), new ListViewColumnBinder("Pec", "PEC"),
                new ListViewColumnBinder(dr => Convert.ToInt32(dr["richiestainattesa"]) != 0 ? "Richiesta in attesa" : Convert.ToInt32(dr["abilitato"]) != 0 ? "Abilitato" : Convert.ToInt32(dr["rifiutato"]) != 0 ? "Rifiutato" : "", "Stato"))
        {
            InitializeComponent();
        }

        private void Answer(string set)
        {
            if (ListResult_SelectedRowId < 1) return;
            // Clearing richiestainattesa in the same update ends the pending state, so after the
            // reload Stato shows Abilitato or Rifiutato.
            DAL.Execute("update utentiweb set " + set + ", richiestainattesa = 0 where id = @p0", ListResult_SelectedRowId);
            Search(true);
        }

        private void tsbUserAccept_Click(object sender, EventArgs e)
        {
            Answer("abilitato = 1, rifiutato = 0");
        }

        private void tsbUserReject_Click(object sender, EventArgs e)
        {
            Answer("abilitato = 0, rifiutato = 1");
        }

        #region designer
        private ToolStripButton tsbUserAccept;
        private ToolStripButton tsbUserReject;

        private void InitializeComponent()
        {
            this.tsbUserAccept = new System.Windows.Forms.ToolStripButton();
            this.tsbUserReject = new System.Windows.Forms.ToolStripButton();
            // 
            // tsbUserAccept
            // 
            this.tsbUserAccept.Name = "tsbUserAccept";
            this.tsbUserAccept.Text = "Abilita";
            this.tsbUserAccept.Click += new System.EventHandler(this.tsbUserAccept_Click);
            // 
            // tsbUserReject
            // 
            this.tsbUserReject.Name = "tsbUserReject";
            this.tsbUserReject.Text = "Rifiuta";
            this.tsbUserReject.Click += new System.EventHandler(this.tsbUserReject_Click);
            // 
            // FormUserManager
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUserAccept,
            this.tsbUserReject});
        }
        #endregion designer
    }
}
