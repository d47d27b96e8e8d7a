/*
 * A dialog that links a speaker to a course. The combo lists every speaker, and the numeric box
 * gives the speaker type. OK writes the course id, the speaker id and the type onto the record it
 * was given, sets Result to OK and closes; saving is left to the caller.
 */
using System;
using System.Windows.Forms;
using POLibrary.Model;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Enums;

namespace EldaVio
{
    /// <summary>Picks the speaker and the speaker type of a course; the browser saves the row.</summary>
    public class FormARS : Form
    {
        private readonly CMDARS m_Ars;
        private readonly int m_IdCorso;

        /// <summary>
        /// Stays at its default value unless OK completed; Annulla closes without touching it.
        /// </summary>
        public CMDGUIFormResult Result { get; private set; }

        public FormARS(ref CMDARS ars, CMDGUIFormMode mode, int id, int idCorso)
        {
            InitializeComponent();
            m_Ars = ars;
            m_IdCorso = idCorso;
            // Each item shows "cognome nome" and carries the speaker id as its value.
            cmbRelatore.DataSource = DAL.Query("select id, cognome || ' ' || nome as nominativo from relatori order by cognome, nome");
            cmbRelatore.DisplayMember = "nominativo";
            cmbRelatore.ValueMember = "id";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no speaker selected, for example when the list is empty, OK does nothing and
            // the dialog stays open.
            if (cmbRelatore.SelectedValue == null) return;
            m_Ars.IdCorso = m_IdCorso;
            // SelectedValue holds the id column as an object, hence the conversion.
            m_Ars.IdRelatore = Convert.ToInt32(cmbRelatore.SelectedValue);
            m_Ars.TipoRelatore = (int)nudTipoRelatore.Value;
            Result = CMDGUIFormResult.OK;
            Close();
        }

        #region designer
        private Label lblRelatore;
        private ComboBox cmbRelatore;
        private Label lblTipoRelatore;
        private NumericUpDown nudTipoRelatore;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblRelatore = new System.Windows.Forms.Label();
            this.cmbRelatore = new System.Windows.Forms.ComboBox();
            this.lblTipoRelatore = new System.Windows.Forms.Label();
            this.nudTipoRelatore = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRelatore
            // 
            this.lblRelatore.Location = new System.Drawing.Point(12, 15);
            this.lblRelatore.Text = "Relatore";
            // 
            // cmbRelatore
            // 
            this.cmbRelatore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRelatore.Location = new System.Drawing.Point(120, 12);
            this.cmbRelatore.Name = "cmbRelatore";
            this.cmbRelatore.Size = new System.Drawing.Size(240, 21);
            // 
            // lblTipoRelatore
            // 
            this.lblTipoRelatore.Location = new System.Drawing.Point(12, 45);
            this.lblTipoRelatore.Text = "Tipo Relatore";
            // 
            // nudTipoRelatore
            // 
            this.nudTipoRelatore.Location = new System.Drawing.Point(120, 42);
            this.nudTipoRelatore.Name = "nudTipoRelatore";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(204, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(285, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Annulla";
            // 
            // FormARS
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(375, 115);
            this.Controls.Add(this.lblRelatore);
            this.Controls.Add(this.cmbRelatore);
            this.Controls.Add(this.lblTipoRelatore);
            this.Controls.Add(this.nudTipoRelatore);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormARS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Associa Relatore";
            this.ResumeLayout(false);
        }
        #endregion designer
    }
}
