/*
 * Lets the operator pick a workbook and inserts its rows into the table given to the constructor,
 * with one parameterised insert per row. The read-only box then shows how many rows were stored;
 * after an error it holds the rows stored before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiniExcelLibs;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Utils;

namespace EldaVio
{
    /// <summary>
    /// Import of an .xlsx chosen by the operator: each row after the header goes into the table,
    /// its cells in the order of the columns (blank rows are left out); the count of stored rows is shown.
    /// </summary>
    public class FormXlsImport : Form
    {
        private readonly string table;
        private readonly string[] columns;

        public FormXlsImport(string title, string table, params string[] columns)
        {
            InitializeComponent();
            this.Text = title;
            this.table = table;
            this.columns = columns;
        }

        private void btnXlsImport_Click(object sender, EventArgs e)
        {
            string fileName;
            using (OpenFileDialog dia = new OpenFileDialog { Filter = "Excel Files|*.xlsx|Tutti i tipi|*.*" })
            {
                if (dia.ShowDialog(this) != DialogResult.OK) return;
                fileName = dia.FileName;
            }

            int count = 0;
            try
            {
                // With columns nome and email this gives insert into the table (nome, email)
                // values (@p0, @p1).
                string insert = "insert into " + table + " (" + string.Join(", ", columns) + ") values (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                // Skip(1) drops the first row as the header; a row is kept when any of its cells
                // has text other than white space.
                foreach (IDictionary<string, object> row in MiniExcel.Query(fileName).Skip(1).Cast<IDictionary<string, object>>()
                    .Where(r => r.Values.Any(v => !string.IsNullOrWhiteSpace(Convert.ToString(v)))))
                {
                    // The cell values, in row order, become text and are then padded with nulls
                    // and cut to the column count: with three columns, cells a and b give a, b,
                    // null, and a fourth cell is dropped.
                    DAL.Execute(insert, row.Values.Select(v => v == null ? null : v.ToString()).Concat(Enumerable.Repeat<object>(null, columns.Length)).Take(columns.Length).ToArray());
                    count++;
                }
                MessageBox.Show("Importazione effettuata con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
                MessageBox.Show("Errore importazione file.\n" + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            txtRecElaborati.Text = count.ToString();
        }

        #region designer
        private Button btnXlsImport;
        private Label label2;
        private TextBox txtRecElaborati;

        private void InitializeComponent()
        {
            this.btnXlsImport = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRecElaborati = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnXlsImport
            // 
            this.btnXlsImport.Location = new System.Drawing.Point(12, 12);
            this.btnXlsImport.Name = "btnXlsImport";
            this.btnXlsImport.Size = new System.Drawing.Size(150, 25);
            this.btnXlsImport.Text = "Importa file XLS";
            this.btnXlsImport.Click += new System.EventHandler(this.btnXlsImport_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Text = "Record Elaborati";
            // 
            // txtRecElaborati
            // 
            this.txtRecElaborati.Location = new System.Drawing.Point(120, 47);
            this.txtRecElaborati.Name = "txtRecElaborati";
            this.txtRecElaborati.ReadOnly = true;
            this.txtRecElaborati.Text = "0";
            // 
            // FormXlsImport
            // 
            this.ClientSize = new System.Drawing.Size(300, 85);
            this.Controls.Add(this.btnXlsImport);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRecElaborati);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormXlsImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion designer
    }
}
