/*
 * Lists the stored queries by name; Esegui runs the selected row's testosql text and shows its
 * rows in a plain FormListBrowser, titled with the query's name and opened in this form's mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;

namespace EldaVio.Browser
{
    /// <summary>The stored queries; Esegui runs the selected one as stored and lists its rows.</summary>
    public class FormQueryBrowser : FormListBrowser
    {
        public FormQueryBrowser(int id, CMDGUIFormMode mode)
            : base(mode, "Interrogazioni", () => new SqlFilter().Add("id", id).Query("select * from interrogazioni", "nome"),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Nome"))
        {
            InitializeComponent();
        }

        private void tsbRun_Click(object sender, EventArgs e)
        {
            if (ListResult_SelectedRowId < 1) return;
            // The SQL comes from the table the list already holds, as of the last search, and is
            // not read again.
            DataRow query = dtDb.Select("id = " + ListResult_SelectedRowId)[0];
            DataTable result;
            try
            {
                result = DAL.Query(query["testosql"].ToString());
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
                MessageBox.Show("Errore nell'esecuzione dell'interrogazione.\n" + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The lambda returns the table already fetched, so the results dialog doesn't run the
            // query again to get its rows.
            using (FormListBrowser f = new FormListBrowser(Mode, query["nome"].ToString(), () => result))
                f.ShowDialog(this);
        }

        #region designer
        private ToolStripButton tsbRun;

        private void InitializeComponent()
        {
            this.tsbRun = new System.Windows.Forms.ToolStripButton();
            // 
            // tsbRun
            // 
            this.tsbRun.Name = "tsbRun";
            this.tsbRun.Text = "Esegui";
            this.tsbRun.Click += new System.EventHandler(this.tsbRun_Click);
            // 
            // FormQueryBrowser
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRun});
        }
        #endregion designer
    }
}
