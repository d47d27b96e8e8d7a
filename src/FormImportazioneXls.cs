/*
 * Imports the rows of a spreadsheet's first sheet into a server, one row per REST call, either as
 * registered members ("Iscritti") or as payments ("Pagamenti") depending on the combo box. The
 * click handler reads the sheet over OLE DB into a DataTable and checks every date cell. Only then
 * does it call a delete controller through Delete_Tab, and afterwards it sends each data row
 * through salvaiscritti or salvapagamento, counting the rows the server accepts. Every server call
 * packs its arguments as a JSON list of key/value parameters into the query string of a GET
 * request to the base address configured under RestApiUri. For payments a second delete controller
 * runs after all rows are saved.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Data;
using System.Windows.Forms;
using TCS.Desk;
using System.IO;

namespace EldaVio
{
    public class FormImportazioneXls : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnXlsImport;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox txtRecElaborati;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label24;
        private ComboBox cmBImptype;

        /// <summary>
        /// Rows accepted by the server in the current import; reset at each click and shown in
        /// txtRecElaborati.
        /// </summary>
        private int record_elaborati = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormImportazioneXls()
        {
            InitializeComponent();
        }

        private void btnXlsImport_Click(object sender, System.EventArgs e)
        {
            record_elaborati = 0;

            OpenFileDialog w_ofd = new OpenFileDialog();
            // No extension is enforced; a file the OLE DB provider cannot open as a workbook
            // throws inside the try below and ends with the generic error message.
            w_ofd.Filter = "Tutti i tipi|*.*";
            w_ofd.DefaultExt = "*.*";
            w_ofd.Multiselect = false;

            DataTable dtMessage = null;

            DialogResult diaResult = w_ofd.ShowDialog(this);
            // FileName is read before the dialog is disposed on the next line.
            string filename = w_ofd.FileName;
            w_ofd.Dispose();
            if (diaResult != DialogResult.OK)
                return;

            // A second click while the loop below runs would clear the server data again.
            btnXlsImport.Enabled = false;

            try
            {
                // Only the exact text "Pagamenti" selects payments; any other text, including an
                // empty selection, takes the members branch.
                if (cmBImptype.Text == "Pagamenti")
                {
                    // HDR=no makes the first sheet row ordinary data and names the columns F1, F2,
                    // and so on. The header row is therefore skipped later by comparing the text
                    // of F1. DataRow lookups ignore case here, so "f1" and "F1" reach the same
                    // column.
                    var connectionString = string.Format(
                       "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties='Excel 12.0;HDR=no'", filename);


                    // Rows whose second or third cell is empty are dropped by the query itself and
                    // are never counted.
                    dtMessage = GetDataTable("SELECT * from [Foglio1$] where f2 is not null and f3 is not null", connectionString);
                    // Every date is read before the server data is cleared, so a cell that is not a
                    // date ends the import with the old data kept.
                    foreach (DataRow dr in dtMessage.Rows)
                        if (dr["f1"].ToString() != "ID Flusso")
                            foreach (string f in new[] { "F8", "F9", "F10" })
                                if (dr[f] != DBNull.Value && (f == "F8" || dr[f].ToString() != "-")) Convert.ToDateTime(dr[f]);
                    // The result of Delete_Tab is not checked; only an exception from the request
                    // stops the import at this point.
                    Delete_Tab("PECPagDelete");
                }
                else
                {
                    var connectionString = string.Format(
                       "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties='Excel 12.0;HDR=no'", filename);
                    dtMessage = GetDataTable("SELECT * from [Foglio1$] where f2 is not null and f3 is not null", connectionString);
                    foreach (DataRow dr in dtMessage.Rows)
                        if (dr["f1"].ToString() != "Codice Fiscale" && dr["F6"].ToString() != "-") Convert.ToDateTime(dr["F6"]);
                    Delete_Tab("PECETIIscrittiDelete");
                }

                foreach (DataRow dr in dtMessage.Rows)
                {
                    // DoEvents lets the window repaint and process input during the long loop.
                    // This is why the button is disabled beforehand.
                    System.Windows.Forms.Application.DoEvents();

                    // The count is shown before the current row is saved, so during the loop it
                    // trails by one; the final value is written after the loop.
                    this.txtRecElaborati.Text = this.record_elaborati.ToString();

                    if (cmBImptype.Text == "Pagamenti")
                    {
                        if (dr["f1"].ToString() == "ID Flusso")
                        { continue; }
                        else
                        {
                            // Only rows the server accepted are counted; a refused row ends the
                            // import with the error message.
                            if (salvapagamento(dr) == 0) throw new Exception("RSTERR");
                            record_elaborati = record_elaborati + 1;
                        }
                    }
                    else
                    {

                        if (dr["f1"].ToString() == "Codice Fiscale")
                        { continue; }
                        else
                        {
                            // As with payments, rows saved before a refused row stay on the
                            // server, and the counter shows how many were saved.
                            if (salvaiscritti(dr) == 0) throw new Exception("RSTERR");
                            record_elaborati = record_elaborati + 1;
                        }

                    }

                }

                // Runs only for payments, and only when the server accepted every row.
                if (cmBImptype.Text == "Pagamenti") Delete_Tab("pecpagamentidelete");

                System.Windows.Forms.MessageBox.Show("Importazione effettuata con successo ");
            }
            catch (Exception )
            {
                // Every failure, whether a refused row, an unreadable file, a bad date or a
                // network error, shows this same message.
                System.Windows.Forms.MessageBox.Show("Errore importazione file");
            }
            // Reached on both success and failure, so the button is always re-enabled.
            btnXlsImport.Enabled = true;

            System.Windows.Forms.Application.DoEvents();

            this.txtRecElaborati.Text = this.record_elaborati.ToString();
        }

        /// <summary>
        /// Runs the query on a new connection and loads the full result into memory. The using
        /// blocks close the reader, the command and the connection even though the return happens
        /// inside them.
        /// </summary>
        private DataTable GetDataTable(string sql, string connectionString)
        {
            DataTable dt = new DataTable();

            using (var conn = new System.Data.OleDb.OleDbConnection(connectionString))
            {
                conn.Open();

                using (var cmd = new System.Data.OleDb.OleDbCommand(sql, conn))
                {
                    using (System.Data.OleDb.OleDbDataReader dr =
                        cmd.ExecuteReader())
                    {
                        dt.Load(dr);
                        return dt;
                    }
                }
            }
        }
        /// <summary>
        /// Sends only the action and the given controller name, with no row data. The reply is
        /// deserialized into a DataTable that is never read, and 1 is returned whatever the reply
        /// holds. A failed request or a reply that cannot be read as a table throws to the caller.
        /// </summary>
        private int Delete_Tab(string tablename)
        {
            List<POLibrary.Utils.Utils.Parametro> paramList = new List<POLibrary.Utils.Utils.Parametro>();
            string ParamJsonString = String.Empty;

            // The base address is looked up under the key RestApiUri on each call, then
            // "Rest?parameters=" and the JSON are appended to it.
            string URIapi = new POLibrary.Model.ConfigElem("RestApiUri", false).Valore;

            paramList.Add(new POLibrary.Utils.Utils.Parametro { paramkey = "action", paramvalue = "GET" });
            paramList.Add(new POLibrary.Utils.Utils.Parametro { paramkey = "controller", paramvalue = tablename });
            ParamJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(paramList);

            string JSonServerGet = POLibrary.Model.RestRequest.GETRequest(URIapi + "Rest?parameters=" + ParamJsonString, "", "");
            DataTable dtrstcons = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(JSonServerGet);
            return 1;
        }


        /// <summary>
        /// Maps sheet columns F1 to F11 to the PECpagamenti fields of a SET_TABELLA call. The field
        /// list is serialized to JSON and then nested as a string inside the outer parameter list.
        /// The method returns 0 when the first cell of the reply is "RSTERR", and otherwise that
        /// cell converted to an int. A reply with no rows throws on Rows[0], and so does a first
        /// cell that is not numeric.
        /// </summary>
        private int salvapagamento(DataRow dr)
        {
            List<POLibrary.Utils.Utils.Parametro> paramList = new List<POLibrary.Utils.Utils.Parametro>();
            string ParamJsonString = String.Empty;
            string MethodParam = String.Empty;

            List<POLibrary.Utils.Utils.ParametroTabella> param_output = new List<POLibrary.Utils.Utils.ParametroTabella>();

            string URIapi = new POLibrary.Model.ConfigElem("RestApiUri", false).Valore;

            paramList.Add(new POLibrary.Utils.Utils.Parametro { paramkey = "action", paramvalue = "GET" });
            paramList.Add(new POLibrary.Utils.Utils.Parametro { paramkey = "controller", paramvalue = "SET_TABELLA" });

            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("tabella", "PECpagamenti"));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("IDFlusso", dr["F1"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("IDPosizioneDebitoria", dr["F2"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("IUV", dr["F3"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("Stato", dr["F4"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("CodFiscale", dr["F5"].ToString()));
            // Apostrophes are doubled and "&" becomes " e ". For example, "D'Amico & Figli" is
            // sent as "D''Amico  e  Figli", with two spaces on each side of the "e".
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("Nominativo", dr["F6"].ToString().Replace("'", "''").Replace("&", " e ")));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("Importo", dr["F7"].ToString()));
            // An empty date cell leaves its key out of the list entirely. Dates that are present
            // are sent in the sortable "s" pattern yyyy-MM-ddTHH:mm:ss. For F9 and F10 a "-" is
            // sent as the minimum DateTime in that pattern.
            if (dr["F8"] != DBNull.Value) param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("DataPagamento", Convert.ToDateTime(dr["F8"] == DBNull.Value ? DateTime.MinValue.ToString() : dr["f8"]).ToString("s")));
            if (dr["F9"] != DBNull.Value) param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("DataScadenza", Convert.ToDateTime(dr["F9"].ToString() == "-" ? DateTime.MinValue.ToString() : dr["f9"]).ToString("s")));
            if (dr["F10"] != DBNull.Value) param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("DataFineValidita", Convert.ToDateTime(dr["F10"].ToString() == "-" ? DateTime.MinValue.ToString() : dr["f10"]).ToString("s")));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("Anno", dr["f11"].ToString()));
            MethodParam = Newtonsoft.Json.JsonConvert.SerializeObject(param_output);

            paramList.Add(new POLibrary.Utils.Utils.Parametro { paramkey = "parametro", paramvalue = MethodParam });
            ParamJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(paramList);

            string JSonServerGet = POLibrary.Model.RestRequest.GETRequest(URIapi + "Rest?parameters=" + ParamJsonString, "", "");
            DataTable dtrstcons = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(JSonServerGet);
            if (dtrstcons.Rows[0][0].ToString() == "RSTERR")
            {
                return 0;
            }
            else
                return Convert.ToInt32(dtrstcons.Rows[0][0]);
        }

        /// <summary>
        /// Same request and reply handling as salvapagamento, but for the ETIscritti table with
        /// columns F1 to F10. DataIscrizione is always sent, and a "-" there becomes the minimum
        /// DateTime.
        /// </summary>
        private int salvaiscritti(DataRow dr)
        {

            List<POLibrary.Utils.Utils.Parametro> paramList = new List<POLibrary.Utils.Utils.Parametro>();
            string ParamJsonString = String.Empty;
            string MethodParam = String.Empty;

            List<POLibrary.Utils.Utils.ParametroTabella> param_output = new List<POLibrary.Utils.Utils.ParametroTabella>();

            string URIapi = new POLibrary.Model.ConfigElem("RestApiUri", false).Valore;

            paramList.Add(new POLibrary.Utils.Utils.Parametro { paramkey = "action", paramvalue = "GET" });
            paramList.Add(new POLibrary.Utils.Utils.Parametro { paramkey = "controller", paramvalue = "SET_TABELLA" });

            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("tabella", "ETIscritti"));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("CodiceFiscale", dr["F1"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("Cognome", dr["F2"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("Nome", dr["F3"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("EmailPEC", dr["F4"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("EmailPrivato", dr["F5"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("DataIscrizione", Convert.ToDateTime(dr["F6"].ToString() == "-" ? DateTime.MinValue.ToString() : dr["f6"]).ToString("s")));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("NumAlboMedici", dr["F7"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("NumAlboOdontoiatri", dr["F8"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("Telefono", dr["F9"].ToString()));
            param_output.Add(new POLibrary.Utils.Utils.ParametroTabella("Cellulare", dr["F10"].ToString()));
            MethodParam = Newtonsoft.Json.JsonConvert.SerializeObject(param_output);

            paramList.Add(new POLibrary.Utils.Utils.Parametro { paramkey = "parametro", paramvalue = MethodParam });
            ParamJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(paramList);

            string JSonServerGet = POLibrary.Model.RestRequest.GETRequest(URIapi + "Rest?parameters=" + ParamJsonString, "", "");
            DataTable dtrstcons = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(JSonServerGet);
            if (dtrstcons.Rows[0][0].ToString() == "RSTERR")
            {
                return 0;
            }
            else
                return Convert.ToInt32(dtrstcons.Rows[0][0]);
        }

        /// <summary>
        /// Releases the designer's component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportazioneXls));
            this.btnXlsImport = new System.Windows.Forms.Button();
            this.txtRecElaborati = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.cmBImptype = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnXlsImport
            // 
            this.btnXlsImport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnXlsImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnXlsImport.Location = new System.Drawing.Point(16, 165);
            this.btnXlsImport.Margin = new System.Windows.Forms.Padding(4);
            this.btnXlsImport.Name = "btnXlsImport";
            this.btnXlsImport.Size = new System.Drawing.Size(183, 30);
            this.btnXlsImport.TabIndex = 108;
            this.btnXlsImport.Text = "Importa file XLS";
            this.btnXlsImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXlsImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnXlsImport.UseVisualStyleBackColor = true;
            this.btnXlsImport.Click += new System.EventHandler(this.btnXlsImport_Click);
            // 
            // txtRecElaborati
            // 
            this.txtRecElaborati.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecElaborati.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRecElaborati.Location = new System.Drawing.Point(214, 64);
            this.txtRecElaborati.Margin = new System.Windows.Forms.Padding(4);
            this.txtRecElaborati.MaxLength = 256;
            this.txtRecElaborati.Name = "txtRecElaborati";
            this.txtRecElaborati.ReadOnly = true;
            this.txtRecElaborati.Size = new System.Drawing.Size(71, 23);
            this.txtRecElaborati.TabIndex = 103;
            this.txtRecElaborati.Text = "0";
            this.txtRecElaborati.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 67);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 17);
            this.label2.TabIndex = 106;
            this.label2.Text = "Record Elaborati";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(13, 112);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(194, 17);
            this.label24.TabIndex = 105;
            this.label24.Text = "Seleziona tipo importazione ; ";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new System.Drawing.Point(214, 165);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(107, 30);
            this.buttonCancel.TabIndex = 107;
            this.buttonCancel.Text = "Chiudi";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // cmBImptype
            // 
            this.cmBImptype.FormattingEnabled = true;
            this.cmBImptype.Items.AddRange(new object[] {
            "Iscritti",
            "Pagamenti"});
            this.cmBImptype.Location = new System.Drawing.Point(214, 112);
            this.cmBImptype.Name = "cmBImptype";
            this.cmBImptype.Size = new System.Drawing.Size(121, 24);
            this.cmBImptype.TabIndex = 115;
            // 
            // FormImportazioneXls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 232);
            this.Controls.Add(this.cmBImptype);
            this.Controls.Add(this.btnXlsImport);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.txtRecElaborati);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label24);
            this.Name = "FormImportazioneXls";
            this.Text = "FormImportazioneXls";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
