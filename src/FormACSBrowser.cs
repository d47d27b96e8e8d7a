/*
 * Lists the sessions (CMDACS records) of a single course and lets the user insert, edit, delete,
 * activate or deactivate them, manage their attachments, open their participants and send
 * certificates. The constructor builds the controls, attaches the base class exit handler, stores
 * the course id and calls Search. Search reloads the rows through CMDCommon.ACSGet and binds them
 * with listBind, using the ListColumns definitions. Each row action loads a CMDACS by
 * ListResult_SelectedRowId and then either opens a modal dialog or saves directly. Insert, update,
 * delete and attachment changes then call Search again to refresh the list, while activation,
 * deactivation, participants and certificates do not.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;

using POLibrary.Model;
using POLibrary.Model.Types;

namespace EldaVio {
    public class FormACSBrowser : TCS.Desk.UI.Forms.FormBrowser
    {
        /// <summary>
        /// Holds the Id of the selected row. It is written only by tsbSelect_Click, exposed through
        /// SelectedId, and stays 0 until that handler runs.
        /// </summary>
        private int m_SelectedId;
        private NotifyIcon notifyIcon1;
        private NotifyIcon notifyIcon2;
        private Button button1;

        private bool Loading = false;

        #region designer
        /// <summary>
        /// Owns the context menu created in InitializeComponent. The constructor nulls it before
        /// InitializeComponent, which then assigns a new Container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ToolStrip toolBar;
        private ToolStripButton tsbInsert;
        private ToolStripButton tsbUpdate;
        private ToolStripButton tsbDelete;
        private ToolStripButton tsbExit;
        private ToolStripSeparator tssSelect;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private ColumnHeader colId;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem partecipantiToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel LBLAnpsInfo;
        private ColumnHeader colIdCorso;
        private ColumnHeader colDescrizione;
        private ColumnHeader colSelezionabile;
        private ColumnHeader colDataInizio;
        private ColumnHeader colDataFine;
        private ColumnHeader colNumPartecipanti;
        private ColumnHeader colSede;
        private ColumnHeader colIndirizzo;
        private ColumnHeader colNumOverbooking;
        private ToolStripMenuItem attivaSessioneToolStripMenuItem;
        private ToolStripMenuItem disattivaSessioneToolStripMenuItem;
        private ToolStripMenuItem allegatiToolStripMenuItem;
        private ToolStripMenuItem inviaAttestatiToolStripMenuItem;

        /// <summary>
        /// Disposes the components container, and with it the context menu, before letting the base
        /// form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Update and Delete start disabled and are switched on by lvResult_SelectedIndexChanged.
        /// The list is single-select, full-row, in Details view, and carries the five-item context
        /// menu. tsbExit gets no handler here; the constructor attaches one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACSBrowser));
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tssSelect = new System.Windows.Forms.ToolStripSeparator();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.partecipantiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attivaSessioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disattivaSessioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allegatiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inviaAttestatiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colIdCorso = new System.Windows.Forms.ColumnHeader();
            this.colDescrizione = new System.Windows.Forms.ColumnHeader();
            this.colDataInizio = new System.Windows.Forms.ColumnHeader();
            this.colDataFine = new System.Windows.Forms.ColumnHeader();
            this.colNumPartecipanti = new System.Windows.Forms.ColumnHeader();
            this.colSelezionabile = new System.Windows.Forms.ColumnHeader();
            this.colSede = new System.Windows.Forms.ColumnHeader();
            this.colIndirizzo = new System.Windows.Forms.ColumnHeader();
            this.colNumOverbooking = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LBLAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolBar.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsert,
            this.tsbUpdate,
            this.tsbDelete,
            this.tsbExit,
            this.tssSelect});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(1115, 31);
            this.toolBar.TabIndex = 17;
            this.toolBar.Text = "toolContestMenu";
            // 
            // tsbInsert
            // 
            this.tsbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbInsert.Image = global::EldaVio.Properties.Resources.tsbInsert_Image;
            this.tsbInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Size = new System.Drawing.Size(73, 28);
            this.tsbInsert.Text = "Nuovo";
            this.tsbInsert.ToolTipText = "Inserisci nuovo record";
            this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click_1);
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Enabled = false;
            this.tsbUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbUpdate.Image = global::EldaVio.Properties.Resources.tsbUpdate_Image;
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(80, 28);
            this.tsbUpdate.Text = "Modifica";
            this.tsbUpdate.ToolTipText = "Modifica record";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbDelete.Image = global::EldaVio.Properties.Resources.tsbDelete_Image;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(73, 28);
            this.tsbDelete.Text = "Elimina";
            this.tsbDelete.ToolTipText = "Elimina record";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbExit.Image = global::EldaVio.Properties.Resources.tsbExit_Image;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(69, 28);
            this.tsbExit.Text = "Chiudi";
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // tssSelect
            // 
            this.tssSelect.Name = "tssSelect";
            this.tssSelect.Size = new System.Drawing.Size(6, 31);
            // 
            // lvResult
            // 
            this.lvResult.BackColor = System.Drawing.Color.White;
            this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvResult.CanDisableColumns = false;
            this.lvResult.ContextMenuStrip = this.contextMenuStrip1;
            this.lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResult.ForeColor = System.Drawing.Color.Black;
            this.lvResult.FullRowSelect = true;
            this.lvResult.GridLines = true;
            this.lvResult.HideSelection = false;
            this.lvResult.ListViewItemSorter = null;
            this.lvResult.Location = new System.Drawing.Point(0, 31);
            this.lvResult.Margin = new System.Windows.Forms.Padding(4);
            this.lvResult.MultiSelect = false;
            this.lvResult.Name = "lvResult";
            this.lvResult.OwnerDraw = true;
            this.lvResult.ShowItemToolTips = true;
            this.lvResult.Size = new System.Drawing.Size(1115, 583);
            this.lvResult.TabIndex = 18;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.partecipantiToolStripMenuItem,
            this.attivaSessioneToolStripMenuItem,
            this.disattivaSessioneToolStripMenuItem,
            this.allegatiToolStripMenuItem,
            this.inviaAttestatiToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(198, 124);
            // 
            // partecipantiToolStripMenuItem
            // 
            this.partecipantiToolStripMenuItem.Name = "partecipantiToolStripMenuItem";
            this.partecipantiToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.partecipantiToolStripMenuItem.Text = "Partecipanti";
            this.partecipantiToolStripMenuItem.Click += new System.EventHandler(this.partecipantiToolStripMenuItem_Click);
            // 
            // attivaSessioneToolStripMenuItem
            // 
            this.attivaSessioneToolStripMenuItem.Name = "attivaSessioneToolStripMenuItem";
            this.attivaSessioneToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.attivaSessioneToolStripMenuItem.Text = "Attiva Sessione";
            this.attivaSessioneToolStripMenuItem.Click += new System.EventHandler(this.attivaSessioneToolStripMenuItem_Click);
            // 
            // disattivaSessioneToolStripMenuItem
            // 
            this.disattivaSessioneToolStripMenuItem.Name = "disattivaSessioneToolStripMenuItem";
            this.disattivaSessioneToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.disattivaSessioneToolStripMenuItem.Text = "Disattiva Sessione";
            this.disattivaSessioneToolStripMenuItem.Click += new System.EventHandler(this.disattivaSessioneToolStripMenuItem_Click);
            // 
            // allegatiToolStripMenuItem
            // 
            this.allegatiToolStripMenuItem.Name = "allegatiToolStripMenuItem";
            this.allegatiToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.allegatiToolStripMenuItem.Text = "Allegati";
            this.allegatiToolStripMenuItem.Click += new System.EventHandler(this.allegatiToolStripMenuItem_Click);
            // 
            // inviaAttestatiToolStripMenuItem
            // 
            this.inviaAttestatiToolStripMenuItem.Name = "inviaAttestatiToolStripMenuItem";
            this.inviaAttestatiToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.inviaAttestatiToolStripMenuItem.Text = "Invia attestati";
            this.inviaAttestatiToolStripMenuItem.Click += new System.EventHandler(this.inviaAttestatiToolStripMenuItem_Click);
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 42;
            // 
            // colIdCorso
            // 
            this.colIdCorso.Text = "IdCorso";
            this.colIdCorso.Width = 126;
            // 
            // colDescrizione
            // 
            this.colDescrizione.Text = "Descrizione";
            this.colDescrizione.Width = 119;
            // 
            // colDataInizio
            // 
            this.colDataInizio.Text = "Data Inizio";
            this.colDataInizio.Width = 65;
            // 
            // colDataFine
            // 
            this.colDataFine.Text = "DataFine";
            // 
            // colNumPartecipanti
            // 
            this.colNumPartecipanti.Text = "N° Partecipanti";
            this.colNumPartecipanti.Width = 81;
            // 
            // colSelezionabile
            // 
            this.colSelezionabile.Text = "Selezionabile";
            this.colSelezionabile.Width = 120;
            // 
            // colSede
            // 
            this.colSede.Text = "Sede";
            this.colSede.Width = 96;
            // 
            // colIndirizzo
            // 
            this.colIndirizzo.Text = "Indirizzo";
            this.colIndirizzo.Width = 87;
            // 
            // colNumOverbooking
            // 
            this.colNumOverbooking.Text = "N° Overbooking";
            this.colNumOverbooking.Width = 87;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 614);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1115, 26);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LBLAnpsInfo
            // 
            this.LBLAnpsInfo.Name = "LBLAnpsInfo";
            this.LBLAnpsInfo.Size = new System.Drawing.Size(151, 20);
            this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // FormACSBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1115, 640);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormACSBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Sessioni Corsi";
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion designer

        /// <summary>
        /// Hands lvResult to the base FormBrowser as the list it works with.
        /// </summary>
        public override TCS.Desk.UI.Controls.TCSListView ListResult
        {
            get { return this.lvResult; }
        }

        public int SelectedId
        {
            get { return this.m_SelectedId; }
        } 

        /// <summary>
        /// Caches the column binders, which ListColumns builds on first access.
        /// </summary>
        private IEnumerable<ListViewColumnBinder> _ListColumns;
        
        /// <summary>
        /// Set only in the constructor. It is used as the ACSGet filter, passed to FormACS on
        /// insert and to the participants browser, and used when mailing certificates.
        /// </summary>
        public int IdCorso { get; private set; }

        /// <summary>
        /// Builds the binder list once and returns the same instance afterwards. The two computed
        /// columns convert ElementoDidattico and IsOnAir with Convert.ToInt32 and show "SI" for any
        /// nonzero value and "NO" for zero; for example, IsOnAir 1 displays "SI" under "Attiva".
        /// </summary>
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                if (_ListColumns == null)
                {
                    _ListColumns = new List<ListViewColumnBinder>
                    {
                        new ListViewColumnBinder("Id"),
                        new ListViewColumnBinder("Descrizione"),
                        new ListViewColumnBinder("DataInizio", header: "Inizia il", format: "{0: dd/MM/yyyy}"),
                        new ListViewColumnBinder("DataFine", header: "Finisce il", format: "{0: dd/MM/yyyy}"),
                        new ListViewColumnBinder(dr => Convert.ToInt32(dr["ElementoDidattico"]) != 0 ? "SI" : "NO", "Elemento Didattico"),
                        new ListViewColumnBinder("NumeroPartecipanti"),
                        new ListViewColumnBinder("Selezionabile"),
                        new ListViewColumnBinder("Sede"),
                        new ListViewColumnBinder("Indirizzo"),
                        new ListViewColumnBinder("NumeroOverbooking"),
                        new ListViewColumnBinder(dr => Convert.ToInt32(dr["IsOnAir"]) != 0 ? "SI" : "NO", "Attiva")
                    };
                }

                return _ListColumns;
            }
        }

        /// <summary>
        /// The mode goes to the base form. Search runs at the end, so the list is already filled
        /// when the form is first shown.
        /// </summary>
        public FormACSBrowser(int id, int id_corso, CMDGUIFormMode mode):base(mode)
        {
            // Required designer variable.
            components = null;

            // Required for Windows Form Designer support
            InitializeComponent();

            // Inizializzo le gestioni degli eventi
            this.tsbExit.Click += new System.EventHandler(base.tsbExit_Click);

            // Must be assigned before Search, because ACSGet filters by this value.
            this.IdCorso = id_corso;

            Search(true);
        }

        /// <summary>
        /// Loads the selected session and stops silently if Load fails. FormACS gets -1 as its
        /// third argument here, whereas insert passes IdCorso. Result is read after ShowDialog
        /// returns but before the using block disposes the dialog, and the list is reloaded only on
        /// OK.
        /// </summary>
        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            CMDACS acs = new CMDACS();

            if (!acs.Load(ListResult_SelectedRowId)) return;

            CMDGUIFormResult Result;
            using (FormACS fACS = new FormACS(acs, CMDGUIFormMode.Update, -1))
            {
                fACS.ShowDialog(this);
                Result = fACS.Result;
            }

            // refresh display, if needed
            if (Result == CMDGUIFormResult.OK) 
                Search(true);
        }

        /// <summary>
        /// Any answer other than Yes aborts. The Id is parsed from the text of the first subitem of
        /// the selected row, which is the bound "Id" column. Search runs whether or not the delete
        /// succeeded.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Attenzione!\n" + 
                                "La cancellazione del record comporterà la perdita di tutti i suoi dati.\n" +
                                "Procedere con la cancellazione?",
                                "Attenzione", 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Warning) != DialogResult.Yes) return;

            CMDACS acs = new CMDACS();

            if (acs.Delete(int.Parse(lvResult.SelectedItems[0].SubItems[0].Text)))
                MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Search(true);
        }

        /// <summary>
        /// Parses the first column of the selected row into m_SelectedId, sets Result to OK and
        /// closes, so a caller can read SelectedId after the dialog.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            m_SelectedId = int.Parse(lvResult.SelectedItems[0].SubItems[0].Text);
            Result = CMDGUIFormResult.OK;
            Close();
        }
        
        private void lvResult_DoubleClick(object sender, EventArgs e)
        {
            
        }
        
        /// <summary>
        /// Update and Delete are enabled only while a row is selected. The selected session is then
        /// loaded without checking the result, and the activate, deactivate and send menu items are
        /// enabled only when its ElementoDidattico is 0. For example, a row with ElementoDidattico
        /// 1 leaves all three items disabled.
        /// </summary>
        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set the status of pulsing buttons
            if ((lvResult.Items.Count > 0) & (lvResult.SelectedItems.Count > 0))
            {
                tsbUpdate.Enabled = true;
                tsbDelete.Enabled = true;
            }
            else
            {
                tsbUpdate.Enabled = false;
                tsbDelete.Enabled = false;
            }

            CMDACS acs = new CMDACS();

            acs.Load(ListResult_SelectedRowId);
            attivaSessioneToolStripMenuItem.Enabled = disattivaSessioneToolStripMenuItem.Enabled = inviaAttestatiToolStripMenuItem.Enabled = (acs.ElementoDidattico == 0);
            
        }

        /// <summary>
        /// Runs the base search first. ACSGet is then called with IdCorso and the remaining
        /// arguments fixed at zero, empty string, DateTime.MinValue or -1. Any exception is passed
        /// to LogUtils and not rethrown, so the list keeps whatever state it had reached.
        /// </summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                dtDb = CMDCommon.ACSGet(0, this.IdCorso, String.Empty, 
                                        DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 
                                        0, 0, string.Empty, string.Empty,
                                        0, -1, -1, -1);
                    
                // Clear list
                lvResult.Items.Clear();

                // Bind items
                listBind(dtDb, "Id");

                // Set the status of pulsing buttons
                if (lvResult.Items.Count > 0) lvResult.Items[0].Selected = true;
                    
                // Display list and load view
                lvResult.Refresh();

                // Set footer
                LBLAnpsInfo.Text = lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
            }
        }

        /// <summary>
        /// A new, empty CMDACS is edited in Insert mode with IdCorso passed to the dialog, and the
        /// list is reloaded only when the dialog returns OK.
        /// </summary>
        private void tsbInsert_Click_1(object sender, EventArgs e)
        {
            CMDGUIFormResult Result;
            CMDACS acs = new CMDACS();

            using (FormACS fACS = new FormACS(acs, CMDGUIFormMode.Insert, IdCorso))
            {
                fACS.ShowDialog(this);
                Result = fACS.Result;
            }

            if (Result == CMDGUIFormResult.OK)
                // refresh last search info
                Search(true);
        }

        /// <summary>
        /// Does nothing unless the selected id is positive. Otherwise it opens the participant
        /// browser modally for this course and session, and the list is not refreshed afterwards.
        /// </summary>
        private void partecipantiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(ListResult_SelectedRowId >0)
            {
                using (FormANPBrowser fab = new FormANPBrowser(0, CMDGUIFormMode.Browse, IdCorso, ListResult_SelectedRowId, false))
                {
                    fab.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Sets IsOnAir to 1 and saves. On failure it shows GetLastError. The list is not reloaded,
        /// so the "Attiva" column shows the old value until the next Search.
        /// </summary>
        private void attivaSessioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDACS acs = new CMDACS();
            if (!acs.Load(ListResult_SelectedRowId)) return;
            acs.IsOnAir = 1;
            if (acs.Save())
                MessageBox.Show("La sessione " + acs.Descrizione + " è on Air", "Attivazione Sessione");
            else
                MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", acs.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Sets IsOnAir to 0 and saves. The Save result is ignored and no message or refresh
        /// follows.
        /// </summary>
        private void disattivaSessioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDACS acs = new CMDACS();
            if (!acs.Load(ListResult_SelectedRowId)) return;
            acs.IsOnAir = 0;
            acs.Save();
        }

        /// <summary>
        /// Ids below 1 are ignored. The attachment is built from the session's Attachments and
        /// references the session by its id as a string. It is passed by ref, so the dialog may
        /// replace it. A non-OK result returns before Search. On OK, a Delete request calls
        /// Disassocia and anything else calls Save.
        /// </summary>
        private void allegatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ListResult_SelectedRowId < 1) return;

            CMDACS acs = new CMDACS();
            acs.Load(ListResult_SelectedRowId);

            CMDATTAttachment a = new CMDATTAttachment(
                CMDDATTipoAllegati.AllegatiSessioniDidattiche,
                acs.Attachments,
                string.Empty,
                CMDDATReferenceAllegato.CorsiSessioni,
                ListResult_SelectedRowId.ToString());

            CMDGUIFormResult Result;

            using (FormAttachment allegatiForm = new FormAttachment(ref a, CMDGUIFormMode.Insert, CMDDATTipoAllegati.AllegatiSessioniDidattiche))
            {
                allegatiForm.ShowDialog(this);
                Result = allegatiForm.Result;

                if (Result != CMDGUIFormResult.OK) return;

                if (allegatiForm.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
                {
                    // Delete attachment information
                    if (a.Disassocia())
                        MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", a.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                {
                    // Save attachment info
                    if (a.Save())
                        MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", a.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Search(true);
        }

        private void inviaAttestatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the course id, the selected session id and -1.
            CMDCommon.SendMailAttestatoSessione(this.IdCorso, ListResult_SelectedRowId, -1);
        }
    }
}
