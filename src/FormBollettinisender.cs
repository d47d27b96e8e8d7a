/*
 * Sends a mail to a list of addresses taken from a workbook. The user picks the file first. The
 * subject and text are then saved on the spooler record, and only if that save succeeds are the
 * sheet rows read with MiniExcel. For each row whose first cell is a valid email, one
 * SecureWS.MailBoxSetAtt call passes the address, the bollettino.html template and the subject and
 * text as JSON. A closing message reports how many mails were queued and how many addresses were
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiniExcelLibs;
using POLibrary.Model;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;

namespace EldaVio
{
    /// <summary>
    /// Subject and text of a mail saved on the spooler record, then one queued mail for each
    /// valid address in the first column of an .xlsx.
    /// </summary>
    public class FormBollettinisender : Form
    {
        private readonly CMDDATMessageSpooler m_Spooler;

        public FormBollettinisender(CMDDATMessageSpooler spooler, CMDGUIFormMode mode)
        {
            InitializeComponent();
            m_Spooler = spooler;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string fileName;
            // The file is chosen before anything is saved, so cancelling here leaves the spooler
            // record untouched.
            using (OpenFileDialog dia = new OpenFileDialog { Filter = "Excel Files|*.xlsx|Tutti i tipi|*.*" })
            {
                if (dia.ShowDialog(this) != DialogResult.OK) return;
                fileName = dia.FileName;
            }

            m_Spooler.Titolo = txtSubject.Text;
            m_Spooler.Testo = txtBody.Text;
            // If the save fails, no mail is sent.
            if (!m_Spooler.Save())
            {
                MessageBox.Show("Errore in fase di salvataggio.\nUltimo errore: " + m_Spooler.GetLastError, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int sent = 0, skipped = 0;
            try
            {
                // Built once for all rows as an object with Oggetto and Testo, shared by every
                // mail.
                string parameters = Newtonsoft.Json.JsonConvert.SerializeObject(new { Oggetto = m_Spooler.Titolo, Testo = m_Spooler.Testo });
                using (POLibrary.POWS.SecureWS pows = new POLibrary.POWS.SecureWS())
                {
                    // Without a header-row option every sheet row, including any heading, is read
                    // as data; a heading such as "Email" fails the check and counts as skipped.
                    foreach (IDictionary<string, object> row in MiniExcel.Query(fileName))
                    {
                        // Only the first cell of the row is used; an empty cell becomes an empty
                        // string, since Convert.ToString turns null into "".
                        string address = Convert.ToString(row.Values.FirstOrDefault()).Trim();
                        if (!TCS.Lib.Data.Validation.Email.Check(address))
                        {
                            skipped++;
                            continue;
                        }
                        pows.MailBoxSetAtt(0, address, "bollettino.html", parameters, 0, null, false);
                        sent++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading or sending ends the loop here; mails already passed
                // on stay passed on, and the counts are not shown.
                LogUtils.Instance.ReportError(ex);
                MessageBox.Show("Errore importazione file.\n" + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Email accodate: " + sent + "\nIndirizzi scartati: " + skipped, "Invio Email", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region designer
        private Label lblSubject;
        private TextBox txtSubject;
        private Label lblBody;
        private TextBox txtBody;
        private Button btnSend;

        private void InitializeComponent()
        {
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblBody = new System.Windows.Forms.Label();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(12, 15);
            this.lblSubject.Text = "Oggetto";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(100, 12);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(380, 20);
            // 
            // lblBody
            // 
            this.lblBody.AutoSize = true;
            this.lblBody.Location = new System.Drawing.Point(12, 45);
            this.lblBody.Text = "Testo";
            // 
            // txtBody
            // 
            this.txtBody.Location = new System.Drawing.Point(100, 42);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.Size = new System.Drawing.Size(380, 180);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(300, 235);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(180, 25);
            this.btnSend.Text = "Scegli file XLS e invia";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // FormBollettinisender
            // 
            this.ClientSize = new System.Drawing.Size(495, 272);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblBody);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormBollettinisender";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Invio Email tramite XLS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion designer
    }
}
