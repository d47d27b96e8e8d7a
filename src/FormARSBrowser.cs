/*
 * Shows a list of CMDARS records fetched through CMDCommon.ARSGet and filtered by the criteria
 * held in m_lastSearch. From the list the user can associate or disassociate records, attach a
 * curriculum, open the relatore detail, and print or mail certificates. The constructor seeds the
 * filter with the given id and course and runs the first Search. Each handler that changes data
 * ends with Search(true, false), which reloads using the same filter. Handlers find the selected
 * record by reading the row's first subitem as the Id and its second as the IdCorso.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using POLibrary.Model;
using POLibrary.Model.Types;
using EldaVio.Properties;
using TCS.Desk.Code;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;
using TCS.Desk.UI.Controls;
using TCS.Desk.UI.Forms;

namespace EldaVio
{
    public class FormARSBrowser : FormBrowser
    {
        /// <summary>
        /// Set only by tsbSelect_Click and read through SelectedId; it stays 0 until a row is
        /// chosen that way.
        /// </summary>
        private int m_SelectedId;
        private bool Loading;
        /// <summary>
        /// Used as a holder for search criteria rather than as a stored record. Search passes its
        /// Id, IdCorso, IdRelatore, FileCurriculum and TipoRelatore to ARSGet, and tsbInsert_Click
        /// falls back on its IdCorso when no row is selected.
        /// </summary>
        private CMDARS m_lastSearch;
        private IEnumerable<ListViewColumnBinder> _ListColumns;

        /// <summary>
        /// Owns contextMenuStrip1 and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private ToolStrip toolBar;
        private ToolStripButton tsbInsert;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton tsbExit;
        private TCSListView lvResult;
        private ColumnHeader colId;
        private ColumnHeader colIdCorso;
        private ColumnHeader colIdRelatore;
        private ColumnHeader colFileCurriculum;
        private ColumnHeader colTipoRelatore;
        private ColumnHeader colNominativo;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem allegaCurriculumToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel LBLAnpsInfo;
        private ToolStripMenuItem gestioneRelatoreToolStripMenuItem;
        private ToolStripMenuItem stampaAttestatoToolStripMenuItem;
        private ToolStripMenuItem inviaAttestatoToolStripMenuItem;

        /// <summary>
        /// Costruttore
        /// </summary>
        public FormARSBrowser(int id, int id_corso, CMDGUIFormMode mode) : base(mode)
        {
            // Must run first, because the Exit handler and Search both use controls created here;
            // tsbExit gets no Click handler inside InitializeComponent, so it is attached here.
            InitializeComponent();
            tsbExit.Click += tsbExit_Click;

            m_lastSearch = new CMDARS(id, id_corso, 0, string.Empty, 0, 0);
            // Passing true keeps the filter just seeded instead of replacing it with the all-zero
            // one.
            Search(true, false);
        }

        #region Properties

        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                // Built on first access and cached, so every later read returns the same list
                // instance.
                if (_ListColumns == null)
                {
                    // Handlers read SubItems[0] as the Id and SubItems[1] as the IdCorso, so the
                    // first two binders must keep this order.
                    _ListColumns = new List<ListViewColumnBinder>
                    {
                        new ListViewColumnBinder("Id"),
                        new ListViewColumnBinder("IdCorso"),
                        new ListViewColumnBinder("IdRelatore"),
                        new ListViewColumnBinder("Nominativo"),
                        new ListViewColumnBinder("FileCurriculum"),
                        new ListViewColumnBinder("TipoRelatore")
                    };
                }

                return _ListColumns;
            }
        }

        public override TCSListView ListResult
        {
            get
            {
                return lvResult;
            }
        }

        /// <summary>
        /// Restituisce l'Id Selezionato
        /// </summary>
        public int SelectedId
        {
            get { return m_SelectedId; }
        }

        #endregion

        #region Events
        /// <summary>
        /// Evento per l'inserimento
        /// </summary>
        private void tsbInsert_Click(object sender, EventArgs e)
        {
            // Picks the course for the new record. A selected row whose IdCorso cell reads "12"
            // gives 12. With no selection, a form opened with id_corso 5 gives 5. Convert.ToInt32
            // throws on non-numeric cell text.
            int idCorso = 0;
            if (lvResult.SelectedItems.Count > 0)
                idCorso = Convert.ToInt32(lvResult.SelectedItems[0].SubItems[1].Text);
            else
                idCorso = m_lastSearch.IdCorso;

            CMDARS obj = new CMDARS();
            obj.IdCorso = idCorso;

            CMDGUIFormResult res;
            // FormARS fills obj through the ref parameter. The result is copied out before the
            // using block disposes the dialog.
            using (FormARS f = new FormARS(ref obj, CMDGUIFormMode.InsertNew, 0, idCorso))
            {
                f.ShowDialog(this);
                res = f.Result;
            }

            // Only an OK result saves and reloads; any other result leaves the list untouched.
            if (res != CMDGUIFormResult.OK)
                return;

            // Saves the filled record through the base helper, then reloads so the new row
            // appears.
            this.SaveAndShowAlert(obj);
            this.Search(true, false);
        }

        /// <summary>
        /// Evento per allegare il curriculum
        /// </summary>
        private void allegaCurriculumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDARS arsRecord = new CMDARS();
            // Reloads the selected record from storage so the attachment starts from its current
            // FileCurriculum.
            arsRecord.Load(ListResult_SelectedRowId);

            // The attachment is keyed to this record by its Id as a string and carries the
            // existing curriculum file name.
            CMDATTAttachment objATT = new CMDATTAttachment(
                CMDDATTipoAllegati.ANRCurriculum,
                arsRecord.FileCurriculum,
                string.Empty,
                CMDDATReferenceAllegato.ANRARS,
                arsRecord.Id.ToString()
            );

            // The dialog may change objATT through the ref parameter and records which exit
            // operation the user chose.
            FormAttachment f = new FormAttachment(ref objATT, CMDGUIFormMode.InsertNew, CMDDATTipoAllegati.ANRCurriculum);
            f.ShowDialog(this);
            CMDGUIFormResult res = f.Result;
            f.Dispose();
            if (res != CMDGUIFormResult.OK)
                return;


            // A Delete exit disassociates the attachment and any other OK exit saves it. Both
            // branches report failure with the object's last error.
            if (f.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
            {
                if (objATT.Disassocia())
                    MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objATT.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (objATT.Save())
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objATT.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reloads whether the operation succeeded or failed.
            this.Search(true, false);
        }

        /// <summary>
        /// Evento per la cancellazione
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes aborts before anything is deleted.
            DialogResult res = MessageBox.Show("Attenzione!\nLa cancellazione del record comporterà la perdita di tutti i suoi dati.\nProcedere con la cancellazione?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (res != DialogResult.Yes)
                return;

            CMDARS obj = new CMDARS();
            // Takes the Id from the first selected row. The button is enabled only while a row is
            // selected (see lvResult_SelectedIndexChanged), and int.Parse throws on non-numeric
            // text.
            if (obj.Delete(int.Parse(lvResult.SelectedItems[0].SubItems[0].Text)))
                MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Reloads regardless of outcome so a failed delete still shows the current data.
            this.Search(true, false);
        }

        /// <summary>
        /// Evento della selezione dell'elemento nella lista
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Stores the chosen Id and closes with OK, so a caller can read SelectedId after the
            // dialog returns.
            m_SelectedId = int.Parse(lvResult.SelectedItems[0].SubItems[0].Text);
            Result = CMDGUIFormResult.OK;
            Close();
        }

        /// <summary>
        /// Evento di cambiamento del risultato selezionato
        /// </summary>
        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is enabled only when a row is selected. MultiSelect is off, so at most one
            // row can be selected.
            tsbDelete.Enabled = (lvResult.Items.Count > 0) & (lvResult.SelectedItems.Count > 0);
        }

        #endregion

        /// <summary>
        /// Runs the base search first, optionally resets the filter, queries through ARSGet, and
        /// rebinds the list view.
        /// </summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                // False replaces the filter with an all-zero object, dropping the id and course
                // given to the constructor.
                if (!showLastSearchData)
                {
                    m_lastSearch = new CMDARS(0, 0, 0, string.Empty, 0, 0);
                }

                dtDb = POLibrary.Model.CMDCommon.ARSGet(m_lastSearch.Id, m_lastSearch.IdCorso, m_lastSearch.IdRelatore,
                    m_lastSearch.FileCurriculum, m_lastSearch.TipoRelatore);

                // Clearing first stops listBind from appending to the previous results.
                lvResult.Items.Clear();
                listBind(dtDb);
                // Selecting the first row raises SelectedIndexChanged, which enables Delete.
                if (lvResult.Items.Count > 0) lvResult.Items[0].Selected = true;
                lvResult.Refresh();

                // Three returned rows show as "3 Risultati Filtrati!".
                LBLAnpsInfo.Text = lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so a failed query can leave the list
                // cleared with the old status text.
                LogUtils.Instance.ReportError(ex);
            }
        }

        /// <summary>
        /// For each id, loads the CMDANP and asks the web service for its certificate bytes. An
        /// empty fileName after the call means success. Otherwise it holds text shown to the user.
        /// Success mails the certificate to the participant and to the configured secretary
        /// address. A failure for one id does not stop the loop.
        /// </summary>
        private void sendCertificateMail(IEnumerable<int> anpIds)
        {
            using (POLibrary.POWS.SecureWS pows = new POLibrary.POWS.SecureWS())
            {
                // Read once before the loop and reused for every participant.
                var segreteriaMail = pows.GetConfig("SegreteriaECMMail");

                using (POLibrary.POWebWS.WebWebService powebws = new POLibrary.POWebWS.WebWebService())
                {
                    foreach (int anpId in anpIds)
                    {
                        CMDANP anp = new CMDANP();
                        anp.Load(anpId);

                        string fileName = "";
                        var data = powebws.GetBytesOfANPAttestato(anpId, ref fileName);

                        if (fileName.Length == 0)
                        {
                            pows.MailBoxSetAtt(0, anp.Mail, "coursecertificate.html", POLibrary.Emails.SpoolerUtils.GetParams_CourseCertificate(anp), 0, data, false);
                            pows.MailBoxSetAtt(0, segreteriaMail, "coursecertificate.html", POLibrary.Emails.SpoolerUtils.GetParams_CourseCertificate(anp), 0, data, false);
                            MessageBox.Show("l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + " è stato correttamente inviato", "Invio Attestato");
                        }
                        else
                        {
                            MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + "\n" + fileName + "\nNel caso di multiselezione il procedimento continuerà regolarmante per gli altri partecipanti", "Errore Invio Attestato");
                        }
                    }
                }
            }
        }
        private void tsbAttestato_Click(object sender, EventArgs e)
        {
            // Sends certificates for the checked rows, not only the selected one.
            sendCertificateMail(ListResult_CheckedId);
        }
        private void gestioneRelatoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a selection there is no Id to open, so the handler returns quietly.
            if (lvResult.SelectedItems.Count == 0) return;
            CMDARS obj = new CMDARS();

            CMDGUIFormResult res;
            // FormARSDetail receives the selected row's Id and an empty CMDARS passed by ref.
            using (FormARSDetail f = new FormARSDetail(ref obj, CMDGUIFormMode.EditExisting, int.Parse(lvResult.SelectedItems[0].SubItems[0].Text)))
            {
                f.ShowDialog(this);
                res = f.Result;
            }

            // Reloads only when the detail form closed with OK.
            if (res == CMDGUIFormResult.OK)
                Search(true, false);
        }

        private void stampaAttestatoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDARS _ars = new CMDARS();
            _ars.Load(ListResult_SelectedRowId);
            string fileName = "";

            byte[] data;
            using (POLibrary.POWebWS.WebWebService powebws = new POLibrary.POWebWS.WebWebService())
            {
                // fileName follows the same convention as in sendCertificateMail: empty means the
                // bytes are a usable certificate.
                data = powebws.GetBytesOfANRAttestato(_ars.Id, ref fileName);
            }


            if (fileName.Length == 0)
            {
                // Prints and opens the returned bytes only when no error text came back.
                PrintAndOpenFile(data);
            }
            else
                MessageBox.Show("Attenzione non è possibile stampare l'attestato al relatore " + _ars.Nominativo + "\n" + fileName, "Errore Stampa Attestato");
        }

        private void inviaAttestatoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDARS _ars = new CMDARS();
            CMDANR _anr = new CMDANR();

            _ars.Load(ListResult_SelectedRowId);
            string fileName = "";
            _anr.Load(_ars.IdRelatore);

            // Checks the relatore's email before any service call, so an invalid address sends
            // nothing.
            if (!TCS.Lib.Data.Validation.Email.Check(_anr.Email))
            {
                MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + _anr.Nome + " " + _anr.Cognome + "\nPer il relatore non è stata specificata un'email valida", "Impossibile inviare l'Attestato");
            }
            else
            {

                byte[] data;
                using (POLibrary.POWebWS.WebWebService powebws = new POLibrary.POWebWS.WebWebService())
                {
                    // The web service is disposed before mailing; only the bytes and fileName are
                    // kept.
                    data = powebws.GetBytesOfANRAttestato(_ars.Id, ref fileName);
                }


                using (POLibrary.POWS.SecureWS pows = new POLibrary.POWS.SecureWS())
                {
                    // Read even when the certificate request failed, because it is fetched before
                    // fileName is checked.
                    string segreteriaMail = pows.GetConfig("SegreteriaECMMail");

                    if (fileName.Length == 0)
                    {


                        // One parameter string is built and reused for both mails, so relatore and
                        // secretary receive the same content.
                        string par = POLibrary.Emails.SpoolerUtils.GetParams_CourseCertificate(_ars, _anr);
                        pows.MailBoxSetAtt(0, _anr.Email, "coursecertificaterelatore.html", par, 0, data, false);
                        pows.MailBoxSetAtt(0, segreteriaMail, "coursecertificaterelatore.html", par, 0, data, false);


                        MessageBox.Show("l'attestato al relatore " + _anr.Nome + " " + _anr.Cognome + " è stato correttamente inviato", "Invio Attestato");
                    }
                    else
                    {
                        MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + _anr.Nome + " " + _anr.Cognome + "!\n" + fileName, "Errore Invio Attestato");
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// cleanup.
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
        /// Builds the layout. Delete starts disabled until a row is selected. The list view is
        /// single-select, fills the client area, and opens the four record actions from its context
        /// menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormARSBrowser));
            this.toolBar = new ToolStrip();
            this.tsbInsert = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.tsbExit = new ToolStripButton();
            this.lvResult = new TCSListView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.allegaCurriculumToolStripMenuItem = new ToolStripMenuItem();
            this.gestioneRelatoreToolStripMenuItem = new ToolStripMenuItem();
            this.stampaAttestatoToolStripMenuItem = new ToolStripMenuItem();
            this.inviaAttestatoToolStripMenuItem = new ToolStripMenuItem();
            this.colId = new ColumnHeader();
            this.colIdCorso = new ColumnHeader();
            this.colIdRelatore = new ColumnHeader();
            this.colNominativo = new ColumnHeader();
            this.colFileCurriculum = new ColumnHeader();
            this.colTipoRelatore = new ColumnHeader();
            this.statusStrip1 = new StatusStrip();
            this.LBLAnpsInfo = new ToolStripStatusLabel();
            this.toolBar.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolBar.Items.AddRange(new ToolStripItem[] {
                this.tsbInsert,
                this.tsbDelete,
                this.toolStripSeparator13,
                this.tsbExit});
            this.toolBar.Location = new Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new Size(592, 25);
            this.toolBar.TabIndex = 18;
            this.toolBar.Text = "toolContestMenu";
            // 
            // tsbInsert
            // 
            this.tsbInsert.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsbInsert.ImageTransparentColor = Color.Magenta;
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Size = new Size(47, 22);
            this.tsbInsert.Text = "Associa";
            this.tsbInsert.ToolTipText = "Inserisci nuovo record";
            this.tsbInsert.Click += new EventHandler(this.tsbInsert_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsbDelete.ImageTransparentColor = Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new Size(60, 22);
            this.tsbDelete.Text = "Disassocia";
            this.tsbDelete.ToolTipText = "Elimina record";
            this.tsbDelete.Click += new EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new Size(6, 25);
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = ToolStripItemAlignment.Right;
            this.tsbExit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsbExit.Image = Resources.tsbExit_Image;
            this.tsbExit.ImageTransparentColor = Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new Size(56, 22);
            this.tsbExit.Text = "Chiudi";
            this.tsbExit.TextImageRelation = TextImageRelation.TextBeforeImage;
            // 
            // lvResult
            // 
            this.lvResult.BackColor = Color.White;
            this.lvResult.BorderStyle = BorderStyle.FixedSingle;
            this.lvResult.CanDisableColumns = false;
            this.lvResult.ContextMenuStrip = this.contextMenuStrip1;
            this.lvResult.Dock = DockStyle.Fill;
            this.lvResult.ForeColor = Color.Black;
            this.lvResult.FullRowSelect = true;
            this.lvResult.GridLines = true;
            this.lvResult.HideSelection = false;
            this.lvResult.ListViewItemSorter = null;
            this.lvResult.Location = new Point(0, 25);
            this.lvResult.MultiSelect = false;
            this.lvResult.Name = "lvResult";
            this.lvResult.OwnerDraw = true;
            this.lvResult.ShowItemToolTips = true;
            this.lvResult.Size = new Size(592, 348);
            this.lvResult.TabIndex = 19;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = View.Details;
            this.lvResult.SelectedIndexChanged += new EventHandler(this.lvResult_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.allegaCurriculumToolStripMenuItem,
                this.gestioneRelatoreToolStripMenuItem,
                this.stampaAttestatoToolStripMenuItem,
                this.inviaAttestatoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(171, 92);
            // 
            // allegaCurriculumToolStripMenuItem
            // 
            this.allegaCurriculumToolStripMenuItem.Name = "allegaCurriculumToolStripMenuItem";
            this.allegaCurriculumToolStripMenuItem.Size = new Size(170, 22);
            this.allegaCurriculumToolStripMenuItem.Text = "Allega Curriculum";
            this.allegaCurriculumToolStripMenuItem.Click += new EventHandler(this.allegaCurriculumToolStripMenuItem_Click);
            // 
            // gestioneRelatoreToolStripMenuItem
            // 
            this.gestioneRelatoreToolStripMenuItem.Name = "gestioneRelatoreToolStripMenuItem";
            this.gestioneRelatoreToolStripMenuItem.Size = new Size(170, 22);
            this.gestioneRelatoreToolStripMenuItem.Text = "Gestione Relatore";
            this.gestioneRelatoreToolStripMenuItem.Click += new EventHandler(this.gestioneRelatoreToolStripMenuItem_Click);
            // 
            // stampaAttestatoToolStripMenuItem
            // 
            this.stampaAttestatoToolStripMenuItem.Name = "stampaAttestatoToolStripMenuItem";
            this.stampaAttestatoToolStripMenuItem.Size = new Size(170, 22);
            this.stampaAttestatoToolStripMenuItem.Text = "Stampa Attestato";
            this.stampaAttestatoToolStripMenuItem.Click += new EventHandler(this.stampaAttestatoToolStripMenuItem_Click);
            // 
            // inviaAttestatoToolStripMenuItem
            // 
            this.inviaAttestatoToolStripMenuItem.Name = "inviaAttestatoToolStripMenuItem";
            this.inviaAttestatoToolStripMenuItem.Size = new Size(170, 22);
            this.inviaAttestatoToolStripMenuItem.Text = "Invia Attestato";
            this.inviaAttestatoToolStripMenuItem.Click += new EventHandler(this.inviaAttestatoToolStripMenuItem_Click);
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 42;
            // 
            // colIdCorso
            // 
            this.colIdCorso.Text = "IdCorso";
            this.colIdCorso.Width = 51;
            // 
            // colIdRelatore
            // 
            this.colIdRelatore.Text = "Id Relatore";
            this.colIdRelatore.Width = 66;
            // 
            // colNominativo
            // 
            this.colNominativo.Text = "Nominativo";
            this.colNominativo.Width = 214;
            // 
            // colFileCurriculum
            // 
            this.colFileCurriculum.Text = "File Curriculum";
            this.colFileCurriculum.Width = 168;
            // 
            // colTipoRelatore
            // 
            this.colTipoRelatore.Text = "Tipo Relatore";
            this.colTipoRelatore.Width = 75;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.LBLAnpsInfo});
            this.statusStrip1.Location = new Point(0, 351);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(592, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LBLAnpsInfo
            // 
            this.LBLAnpsInfo.Name = "LBLAnpsInfo";
            this.LBLAnpsInfo.Size = new Size(118, 17);
            this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // FormARSBrowser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(592, 373);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.toolBar);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(400, 300);
            this.Name = "FormARSBrowser";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gestione Relatori";
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
