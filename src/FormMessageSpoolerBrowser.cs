/*
 * Lists the messages of one type, newest publication date first, and lets the operator insert,
 * change and delete them through a FormMessageSpooler dialog. Each action calls Search(true) when
 * the stored rows may have changed, so the list is read again; Edit does so only when the dialog
 * ends with OK.
 */
using System;
using System.Windows.Forms;
using POLibrary.Model;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>Lists and edits the website messages of one MessageType.</summary>
    public class FormMessageSpoolerBrowser : FormListBrowser
    {
        /// <summary>
        /// Kept so that a message made with Nuovo gets the tipo this list filters on, and so it
        /// shows up after the refresh.
        /// </summary>
        private readonly CMDDATMessageSpooler.MessageType m_Type;

        public FormMessageSpoolerBrowser(int id, CMDGUIFormMode mode, CMDDATMessageSpooler.MessageType type)
            : base(mode, "Gestione Messaggi", () => new SqlFilter().Add("id", id).Add("tipo", (int)type).Query("select * from messaggi", "datapubblicazione desc, id"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Titolo"),
                new ListViewColumnBinder("DataPubblicazione", "Data Pubblicazione", "{0:dd/MM/yyyy}"))
        {
            InitializeComponent();
            m_Type = type;
        }

        private void Edit(CMDDATMessageSpooler message)
        {
            CMDGUIFormResult result;
            using (FormMessageSpooler f = new FormMessageSpooler(message))
            {
                f.ShowDialog(this);
                // Result is read inside the using block, before the dialog is disposed.
                result = f.Result;
            }
            if (result == CMDGUIFormResult.OK) Search(true);
        }

        private void tsbInsert_Click(object sender, EventArgs e)
        {
            Edit(new CMDDATMessageSpooler { Tipo = (int)m_Type });
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            // When Load finds no row for the selected id, no dialog opens.
            if (message.Load(ListResult_SelectedRowId)) Edit(message);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // An id below 1 means there is no row to delete, so neither the question nor the
            // delete is run.
            if (ListResult_SelectedRowId < 1) return;
            if (MessageBox.Show("Attenzione!\nProcedere con la cancellazione?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            new CMDDATMessageSpooler().Delete(ListResult_SelectedRowId);
            Search(true);
        }

        #region designer
        private ToolStripButton tsbInsert;
        private ToolStripButton tsbUpdate;
        private ToolStripButton tsbDelete;

        private void InitializeComponent()
        {
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            // 
            // tsbInsert
            // 
            this.tsbInsert.Image = global::EldaVio.Properties.Resources.tsbInsert_Image;
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Text = "Nuovo";
            this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click);
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Image = global::EldaVio.Properties.Resources.tsbUpdate_Image;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Text = "Modifica";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::EldaVio.Properties.Resources.tsbDelete_Image;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "Elimina";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // FormMessageSpoolerBrowser
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsert,
            this.tsbUpdate,
            this.tsbDelete});
        }
        #endregion designer
    }
}
