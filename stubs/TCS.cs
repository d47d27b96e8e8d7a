// Stand-in for the maker's UI library (TCS.Desk / TCS.Lib), which can't be had: the base browser,
// its list view and column binders, the form modes and results, the error log and the e-mail
// check, with only the members this program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;
using TCS.Desk.Data;
using TCS.Desk.UI.Controls;

namespace TCS.Desk.Code.Enums
{
    public enum CMDGUIFormMode { READ_DATA_ONLY, READ_DATA_AND_UPDATE, NEW, Insert, InsertNew, Update, EditExisting, Browse }

    public enum CMDGUIFormResult { Cancel, OK }
}

namespace TCS.Desk.Code.Utils
{
    public class LogUtils
    {
        public static readonly LogUtils Instance = new LogUtils();

        /// <summary>Appends to the error log beside the program.</summary>
        public void ReportError(string message, Exception exc)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "errori.log"),
                DateTime.Now.ToString("s") + " " + message + (exc == null ? "" : Environment.NewLine + exc) + Environment.NewLine);
        }

        public void ReportError(Exception exc)
        {
            ReportError(exc.Message, exc);
        }
    }
}

namespace TCS.Desk.Data
{
    /// <summary>What FormBrowser.SaveAndShowAlert saves.</summary>
    public interface IPersistent
    {
        bool Save();
        string GetLastError { get; }
    }
}

namespace TCS.Lib.Data.Validation
{
    public static class Email
    {
        public static bool Check(string address)
        {
            return address != null && Regex.IsMatch(address, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}

namespace TCS.Desk.Code.Controls
{
    /// <summary>One list column: a DataRow field (optionally formatted) or a computed value.</summary>
    public class ListViewColumnBinder
    {
        private readonly Func<DataRow, object> getter;

        public string Header { get; private set; }

        public ListViewColumnBinder(string field, string header = null, string format = null)
            : this(dr => dr[field] is DBNull || format == null ? dr[field] : string.Format(format, dr[field]), header ?? field)
        {
        }

        public ListViewColumnBinder(Func<DataRow, object> getter, string header)
        {
            this.getter = getter;
            Header = header;
        }

        public string GetText(DataRow dr)
        {
            return Convert.ToString(getter(dr));
        }
    }
}

namespace TCS.Desk.UI.Controls
{
    public class TCSListView : ListView
    {
        public bool CanDisableColumns { get; set; }

        public TCSListView()
        {
            DrawColumnHeader += (s, e) => e.DrawDefault = true;
            DrawItem += (s, e) => e.DrawDefault = true;
            DrawSubItem += (s, e) => e.DrawDefault = true;
        }

        /// <summary>The header and the rows, tab-separated, one line each.</summary>
        public string getBuffer()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join("\t", Columns.Cast<ColumnHeader>().Select(c => c.Text)));
            foreach (ListViewItem item in Items)
                sb.AppendLine(string.Join("\t", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
            return sb.ToString();
        }
    }
}

namespace TCS.Desk.UI.Forms
{
    public class FormBrowser : Form
    {
        protected DataTable dtDb;
        protected CMDGUIFormMode Mode;

        public CMDGUIFormResult Result { get; set; }

        public FormBrowser(CMDGUIFormMode mode)
        {
            Mode = mode;
        }

        public virtual TCSListView ListResult { get { return null; } }

        public virtual IEnumerable<ListViewColumnBinder> ListColumns { get { return null; } }

        public virtual void Search(bool showLastSearchData, bool refreshOnly = false)
        {
        }

        /// <summary>
        /// Fills ListResult from dt through ListColumns, each column as wide as its header or its
        /// widest cell; each item's Tag holds its key.
        /// </summary>
        protected void listBind(DataTable dt, string key = "Id")
        {
            ListResult.BeginUpdate();
            ListResult.Columns.Clear();
            foreach (ListViewColumnBinder b in ListColumns)
                ListResult.Columns.Add(b.Header, 110);
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem item = new ListViewItem(ListColumns.Select(b => b.GetText(dr)).ToArray());
                item.Tag = dt.Columns.Contains(key) ? dr[key] : null;
                ListResult.Items.Add(item);
            }
            ListResult.EndUpdate();
            ListResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        public int ListResult_SelectedRowId
        {
            get { return ListResult.SelectedItems.Count > 0 ? Convert.ToInt32(ListResult.SelectedItems[0].Tag) : 0; }
        }

        public IEnumerable<int> ListResult_CheckedId
        {
            get { return ListResult.CheckedItems.Cast<ListViewItem>().Select(i => Convert.ToInt32(i.Tag)).ToList(); }
        }

        protected void tsbExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected bool SaveAndShowAlert(IPersistent obj)
        {
            if (obj.Save())
            {
                MessageBox.Show("Record salvato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            MessageBox.Show("Errore in fase di salvataggio.\nUltimo errore: " + obj.GetLastError, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>Writes the PDF to a temporary file and asks the desktop to open it.</summary>
        protected void PrintAndOpenFile(byte[] data)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            File.WriteAllBytes(file, data);
            try
            {
                Process.Start(file);
            }
            catch (Exception exc)
            {
                LogUtils.Instance.ReportError(exc);
            }
        }

        protected void ExportDataSetToExcel()
        {
            using (SaveFileDialog dia = new SaveFileDialog { Filter = "Excel|*.xlsx", DefaultExt = "xlsx" })
            {
                if (dia.ShowDialog(this) == DialogResult.OK)
                    MiniExcelLibs.MiniExcel.SaveAs(dia.FileName, dtDb, overwriteFile: true);
            }
        }
    }
}
