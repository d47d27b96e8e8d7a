/*
 * A dialog for the file of an attachment record that shows its current file name. Sfoglia writes
 * the chosen file's path and name onto the record. OK and Elimina both close with Result OK, and
 * Elimina also sets OperazioneRichiesta to Delete, so the caller reads both properties to decide
 * what to do. Annulla closes with Result left unset.
 */
using System;
using System.IO;
using System.Windows.Forms;
using POLibrary.Model;
using POLibrary.Model.Types;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>
    /// Picks the file of an attachment. OK ends with Result OK (the caller saves); Elimina ends
    /// with Result OK and OperazioneRichiesta Delete (the caller unlinks it).
    /// </summary>
    public class FormAttachment : Form
    {
        /// <summary>
        /// Save is the first value, so OperazioneRichiesta stays Save unless Elimina was pressed.
        /// </summary>
        public enum ExitOperation { Save, Delete }

        private readonly CMDATTAttachment m_Attachment;

        public CMDGUIFormResult Result { get; private set; }
        public ExitOperation OperazioneRichiesta { get; private set; }

        public FormAttachment(ref CMDATTAttachment att, CMDGUIFormMode mode, CMDDATTipoAllegati tipo)
        {
            InitializeComponent();
            m_Attachment = att;
            txtFile.Text = att.FileName;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dia = new OpenFileDialog { Filter = "Tutti i tipi|*.*" })
            {
                // A cancelled file dialog leaves the record as it was.
                if (dia.ShowDialog(this) != DialogResult.OK) return;
                m_Attachment.FilePath = dia.FileName;
                // FilePath keeps the full path, while FileName and the text box get only the name
                // part.
                m_Attachment.FileName = txtFile.Text = Path.GetFileName(dia.FileName);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Result = CMDGUIFormResult.OK;
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // OperazioneRichiesta is set before closing so the caller can read it together with
            // Result.
            OperazioneRichiesta = ExitOperation.Delete;
            Result = CMDGUIFormResult.OK;
            Close();
        }

        #region designer
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnDelete;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(12, 12);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(270, 20);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(290, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Text = "Sfoglia...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(128, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(209, 50);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Elimina";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(290, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Annulla";
            // 
            // FormAttachment
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 85);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormAttachment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Allegati";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion designer
    }
}
