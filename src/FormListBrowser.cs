/*
 * Base for the list browsers. A derived class passes a title, a function returning a DataTable
 * and, optionally, column binders. The constructor builds the controls, wires Chiudi, stores the
 * query and runs a first Search. Each Search reruns the query, refills the list, selects the first
 * row and shows the count in the status bar. With no binders, ListColumns makes one for each
 * column of the last result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;
using TCS.Desk.UI.Controls;
using TCS.Desk.UI.Forms;

namespace EldaVio
{
    /// <summary>
    /// Browser in the pattern of FormACSBrowser: toolbar with Chiudi, the list and the count in the
    /// status bar. The derived browsers give the title, the query and the columns (none: every
    /// column of the query).
    /// </summary>
    public class FormListBrowser : FormBrowser
    {
        /// <summary>
        /// Called on every Search, so the list shows the data as it is at that moment.
        /// </summary>
        private readonly Func<DataTable> query;
        private readonly ListViewColumnBinder[] columns;

        public FormListBrowser(CMDGUIFormMode mode, string title, Func<DataTable> query, params ListViewColumnBinder[] columns) : base(mode)
        {
            InitializeComponent();
            // The Chiudi handler comes from FormBrowser and is wired by hand, since the designer
            // code does not wire it.
            this.tsbExit.Click += new System.EventHandler(base.tsbExit_Click);
            this.Text = title;
            this.query = query;
            this.columns = columns;
            // Runs inside the constructor, so query and columns must be stored first; a derived
            // constructor's body runs only after this first load.
            Search(true);
        }

        public override TCSListView ListResult
        {
            get { return this.lvResult; }
        }

        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            // The fallback reads dtDb, so it needs a Search to have filled it first.
            get { return columns.Length > 0 ? columns : dtDb.Columns.Cast<DataColumn>().Select(c => new ListViewColumnBinder(c.ColumnName)); }
        }

        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                dtDb = query();
                lvResult.Items.Clear();
                // "Id" is passed to listBind as the key column, so each query is expected to
                // return an Id column.
                listBind(dtDb, "Id");
                // Selecting the first row gives a selection right after loading.
                if (lvResult.Items.Count > 0) lvResult.Items[0].Selected = true;
                lvResult.Refresh();
                LBLInfo.Text = lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception ex)
            {
                // The error is only logged, and the list may be left cleared or partly filled.
                LogUtils.Instance.ReportError(ex);
            }
        }

        #region designer
        protected ToolStrip toolBar;
        protected ToolStripButton tsbExit;
        protected TCSListView lvResult;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel LBLInfo;

        private void InitializeComponent()
        {
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LBLInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolBar.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit});
            this.toolBar.Name = "toolBar";
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExit.Image = global::EldaVio.Properties.Resources.tsbExit_Image;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Text = "Chiudi";
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // lvResult
            // 
            this.lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResult.FullRowSelect = true;
            this.lvResult.GridLines = true;
            this.lvResult.HideSelection = false;
            this.lvResult.MultiSelect = false;
            this.lvResult.Name = "lvResult";
            this.lvResult.OwnerDraw = true;
            this.lvResult.View = System.Windows.Forms.View.Details;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLInfo});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // LBLInfo
            // 
            this.LBLInfo.Name = "LBLInfo";
            // 
            // FormListBrowser
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolBar);
            this.Name = "FormListBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion designer
    }
}
