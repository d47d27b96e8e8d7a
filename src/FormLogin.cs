/*
 * A login dialog. OK passes the user name and password to the operator's Login; on success it sets
 * DialogResult to OK, otherwise it shows an error and stays open for another try. Annulla closes
 * with Cancel.
 */
using System;
using System.Windows.Forms;
using POLibrary.Model;

namespace EldaVio
{
    /// <summary>Checks user name and password against the operators and fills the operator.</summary>
    public class FormLogin : Form
    {
        private readonly CMDDATOperator m_Operator;

        public FormLogin(ref CMDDATOperator op)
        {
            InitializeComponent();
            m_Operator = op;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_Operator.Login(txtUserName.Text, txtPassword.Text))
            {
                // On a form shown with ShowDialog, setting DialogResult closes the form, which is
                // why no Close call follows.
                DialogResult = DialogResult.OK;
                return;
            }
            // Failed logins leave both text boxes as typed.
            MessageBox.Show("Nome utente o password non validi.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region designer
        private Label lblUserName;
        private TextBox txtUserName;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(12, 15);
            this.lblUserName.Text = "Utente";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(120, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(180, 20);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 45);
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(120, 42);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Annulla";
            // 
            // FormLogin
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(315, 115);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion designer
    }
}
