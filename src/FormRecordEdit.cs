/*
 * Builds an edit dialog at run time: AddField reads a property by reflection, puts a label and a
 * matching editor in the two-column grid and remembers the triple. On OK each editor's value is
 * converted and written into its record, and only afterwards is each distinct record saved; a
 * failed conversion or save keeps the dialog open without setting Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TCS.Desk.Code.Enums;
using TCS.Desk.Data;

namespace EldaVio
{
    /// <summary>
    /// Edit dialog: one labelled box for each field the derived dialog adds; OK writes the boxes
    /// into their records, saves each record and ends with Result OK; Annulla saves nothing.
    /// </summary>
    public class FormRecordEdit : Form
    {
        private readonly List<Tuple<IPersistent, PropertyInfo, Control>> fields = new List<Tuple<IPersistent, PropertyInfo, Control>>();

        public CMDGUIFormResult Result { get; private set; }

        public FormRecordEdit(string title)
        {
            InitializeComponent();
            this.Text = title;
        }

        protected void AddField(IPersistent record, string property, string label)
        {
            PropertyInfo p = record.GetType().GetProperty(property);
            object value = p.GetValue(record);
            Control editor;
            // A date below the picker's minimum, such as DateTime.MinValue on a new record, starts
            // at today; types other than DateTime and bool get a text box.
            if (p.PropertyType == typeof(DateTime))
                editor = new DateTimePicker { Value = (DateTime)value < DateTimePicker.MinimumDateTime ? DateTime.Today : (DateTime)value };
            else if (p.PropertyType == typeof(bool))
                editor = new CheckBox { Checked = (bool)value };
            else
                editor = new TextBox { Text = Convert.ToString(value), Width = 300 };
            editor.Name = "txt" + property;
            tlpFields.Controls.Add(new Label { Text = label, AutoSize = true });
            tlpFields.Controls.Add(editor);
            fields.Add(Tuple.Create(record, p, editor));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Tuple<IPersistent, PropertyInfo, Control> f in fields)
                {
                    // Text goes through Convert.ChangeType, so "abc" for an int property throws
                    // FormatException; fields written before that one keep their new values in the
                    // record.
                    object value = f.Item3 is DateTimePicker ? ((DateTimePicker)f.Item3).Value : f.Item3 is CheckBox ? ((CheckBox)f.Item3).Checked : (object)f.Item3.Text;
                    f.Item2.SetValue(f.Item1, Convert.ChangeType(value, f.Item2.PropertyType));
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Valore non valido.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Distinct makes several fields of one record lead to a single save; the first failed
            // save stops the loop, so later records stay unsaved.
            foreach (IPersistent record in fields.Select(f => f.Item1).Distinct())
            {
                if (!record.Save())
                {
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", record.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            Result = CMDGUIFormResult.OK;
            Close();
        }

        #region designer
        private TableLayoutPanel tlpFields;
        private FlowLayoutPanel flpButtons;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.tlpFields = new System.Windows.Forms.TableLayoutPanel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFields
            // 
            this.tlpFields.AutoSize = true;
            this.tlpFields.ColumnCount = 2;
            this.tlpFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFields.Name = "tlpFields";
            // 
            // flpButtons
            // 
            this.flpButtons.AutoSize = true;
            this.flpButtons.Controls.Add(this.btnCancel);
            this.flpButtons.Controls.Add(this.btnOK);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtons.Name = "flpButtons";
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Annulla";
            // 
            // FormRecordEdit
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 320);
            this.Controls.Add(this.tlpFields);
            this.Controls.Add(this.flpButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormRecordEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion designer
    }
}
