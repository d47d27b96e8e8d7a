/*
 * Shows the records of one session of one course. The constructor loads that course's sessions
 * into cbxSessione, headed by a placeholder row. Search maps the chosen CBTipoRicerca text to a
 * type code, shows the course title and, once a real session is picked, fetches rows into dtDb and
 * binds them to lvResult. Changing either combo runs Search again. The export handlers write dtDb
 * to PDF.
 */
using POLibrary.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;
using TCS.Desk.Data;
using TCS.Desk.UI.Controls;
using TCS.Desk.UI.Forms;

namespace EldaVio
{
    public partial class FormUserPresenzeInSala : FormBrowser
    {
        /// <summary>
        /// Search type code sent as the last argument of PresenzeInSalaGet: 1 = Ingressi, 2 = Lista
        /// Timbrature, 3 = Tempo Reale.
        /// </summary>
        int tiporicerca = 0; 

        IEnumerable<ListViewColumnBinder> _ListColumns;
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                // Built on first access and cached, so every later call returns the same five
                // column bindings, each keyed by a data field name.
                if (_ListColumns == null) _ListColumns = new List<ListViewColumnBinder>()
                {
                    new ListViewColumnBinder("CodiceFiscale", "C.F.", null),
                    new ListViewColumnBinder("Nome", "Nome", null),
                    new ListViewColumnBinder("Cognome", "Cognome", null),
                    new ListViewColumnBinder("Ingresso", "Ora", null),
                    new ListViewColumnBinder("Operazione", "Operazione", null)
                };
                return _ListColumns;
            }
        }

        public override TCSListView ListResult { get { return lvResult; } }


        public int SelectedId { get; private set; }
        IEnumerable<CMDENUGenericId> listaTipoStatoUtente;


        /// <summary>
        /// Only IdCorso is read from this object here; it supplies the course id for both the title
        /// lookup and the session list.
        /// </summary>
        POLibrary.Model.UserPresenzeCorso m_lastSearch;

        public FormUserPresenzeInSala(int idcorso, CMDGUIFormMode mode)
            : base(mode)
        {


            InitializeComponent();
            m_lastSearch = new POLibrary.Model.UserPresenzeCorso();
            m_lastSearch.IdCorso = idcorso;
            // Setting the item raises CBTipoRicerca_SelectedIndexChanged, which runs Search before
            // cbxSessione has any items, so only the course title is loaded at this point.
            CBTipoRicerca.SelectedItem = "Ingressi";
            tiporicerca = 1;

            DataTable dtSessioni = POLibrary.Model.CMDCommon.ACSGet(0, idcorso, string.Empty, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, 0, string.Empty, string.Empty,0,-1,-1,-1);

            DataTable data = new DataTable();

            data.Columns.Add("Descrizione");
            data.Columns.Add("Id", typeof(Int32));

            // The placeholder goes in at index 0 with Id 0, and Search skips loading while index 0
            // is selected.
            DataRow row = data.NewRow();

            row["Descrizione"] = "Seleziona Sessione";
            row["Id"] = 0;

            data.Rows.Add(row);

            for (int i = 0; i < dtSessioni.Rows.Count; i++)
            {
                row = data.NewRow();

                row["Id"] = Convert.ToInt32(dtSessioni.Rows[i]["Id"]);
                row["Descrizione"] = dtSessioni.Rows[i]["Descrizione"].ToString();
               
                data.Rows.Add(row);
            }
            cbxSessione.DataSource = data;
            cbxSessione.DisplayMember = "Descrizione";
            cbxSessione.ValueMember = "Id";

            // The placeholder session is still selected, so this call shows the course title and
            // loads no rows.
            Search(false,false);
        }



        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                // Matches by display text, so these strings must equal the combo items. A null
                // selection throws, and the catch below logs it.
                if (CBTipoRicerca.SelectedItem.ToString() == "Ingressi") tiporicerca = 1;
                if (CBTipoRicerca.SelectedItem.ToString() == "Lista Timbrature") tiporicerca = 2;
                if (CBTipoRicerca.SelectedItem.ToString() == "Tempo Reale") tiporicerca = 3;


                DataTable dtCorso = POLibrary.Model.CMDCommon.ANCGet(m_lastSearch.IdCorso);

                // Expects at least one row. If the table is empty, the exception is logged and
                // lvResult is left unchanged.
                LBLCorso.Text = dtCorso.Rows[0]["Titolo"].ToString();

                if (cbxSessione.SelectedIndex > 0)
                {

                    // The cast holds because the Id column of the bound table is typed Int32.
                    dtDb = POLibrary.Model.CMDCommon.
                           PresenzeInSalaGet(0, (int)cbxSessione.SelectedValue ,0,tiporicerca);

                    lvResult.Items.Clear();

                    listBind(dtDb, "Id");

                    // Selects the first row when results exist.
                    if (lvResult.Items.Count > 0)
                        lvResult.Items[0].Selected = true;

                    lvResult.Refresh();
                }
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
            }
        }

        #region Private/Protected Methods


        private void CopyListViewToClipboard(object sender, EventArgs e)
       {
           Clipboard.Clear();
           Clipboard.SetText(this.ListResult.getBuffer());
       }

        private void tsbExit_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsbDownload_Click(object sender, EventArgs e)
        {
            this.ExportDataSetToExcel();
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Shows or hides the filter panel.
            splitContent.Panel1Collapsed = !splitContent.Panel1Collapsed;
        }
        #endregion

        private void CBTipoRicerca_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search(false);
        }

        private void tsbExportPdf_Click(object sender, EventArgs e)
        {
            EldaVio.Classi.tool.ExportDataTableToPdf(dtDb);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // After the export, reads Presenze.pdf from the desktop and passes its bytes to
            // PrintAndOpenFile. If that file does not exist, ReadAllBytes throws.
            EldaVio.Classi.tool.ExportDataTableToPdf(dtDb);

            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Presenze.pdf");

            PrintAndOpenFile(System.IO.File.ReadAllBytes(fileName));
        }

        private void splitContent_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void cbxSessione_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search(false);
        }
    }
}
