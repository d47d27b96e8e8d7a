/*
 * Lists courses through FormListBrowser, taking the rows from CMDCommon.ANCGet(id) and showing id,
 * title, and start and end dates as day/month/year. A context menu on the list opens the sessions,
 * speakers or room attendance of the selected course as a modal child dialog, passing this
 * browser's mode on.
 */
using System;
using System.Windows.Forms;
using POLibrary.Model;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;

namespace EldaVio.Browser
{
    /// <summary>The courses; the context menu opens sessions, speakers and attendance of the selected one.</summary>
    public class FormANCBrowser : FormListBrowser
    {
        public FormANCBrowser(int id, CMDGUIFormMode mode)
            : base(mode, "Gestione Corsi", () => CMDCommon.ANCGet(id),
                new ListViewColumnBinder("Id"), new ListViewColumnBinder("Titolo"),
                new ListViewColumnBinder("DataInizio", "Inizia il", "{0:dd/MM/yyyy}"), new ListViewColumnBinder("DataFine", "Finisce il", "{0:dd/MM/yyyy}"))
        {
            InitializeComponent();
        }

        private void sessioniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A selected id below 1 counts as no selection, and the menu item then does nothing.
            if (ListResult_SelectedRowId < 1) return;
            // The course id goes in as the second argument with 0 first; the using disposes the
            // dialog once ShowDialog returns.
            using (FormACSBrowser f = new FormACSBrowser(0, ListResult_SelectedRowId, Mode))
                f.ShowDialog(this);
        }

        private void relatoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ListResult_SelectedRowId < 1) return;
            using (FormARSBrowser f = new FormARSBrowser(0, ListResult_SelectedRowId, Mode))
                f.ShowDialog(this);
        }

        private void presenzeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ListResult_SelectedRowId < 1) return;
            // Unlike the other two dialogs, this one takes only the course id and the mode.
            using (FormUserPresenzeInSala f = new FormUserPresenzeInSala(ListResult_SelectedRowId, Mode))
                f.ShowDialog(this);
        }

        #region designer
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem sessioniToolStripMenuItem;
        private ToolStripMenuItem relatoriToolStripMenuItem;
        private ToolStripMenuItem presenzeToolStripMenuItem;

        /// <summary>
        /// Builds the three-item menu and attaches it to lvResult; that list already exists because
        /// the base constructor created it before this body runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.sessioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presenzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sessioniToolStripMenuItem,
            this.relatoriToolStripMenuItem,
            this.presenzeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // sessioniToolStripMenuItem
            // 
            this.sessioniToolStripMenuItem.Name = "sessioniToolStripMenuItem";
            this.sessioniToolStripMenuItem.Text = "Sessioni";
            this.sessioniToolStripMenuItem.Click += new System.EventHandler(this.sessioniToolStripMenuItem_Click);
            // 
            // relatoriToolStripMenuItem
            // 
            this.relatoriToolStripMenuItem.Name = "relatoriToolStripMenuItem";
            this.relatoriToolStripMenuItem.Text = "Relatori";
            this.relatoriToolStripMenuItem.Click += new System.EventHandler(this.relatoriToolStripMenuItem_Click);
            // 
            // presenzeToolStripMenuItem
            // 
            this.presenzeToolStripMenuItem.Name = "presenzeToolStripMenuItem";
            this.presenzeToolStripMenuItem.Text = "Presenze in sala";
            this.presenzeToolStripMenuItem.Click += new System.EventHandler(this.presenzeToolStripMenuItem_Click);
            // 
            // FormANCBrowser
            // 
            this.lvResult.ContextMenuStrip = this.contextMenuStrip1;
            this.contextMenuStrip1.ResumeLayout(false);
        }
        #endregion designer
    }
}
