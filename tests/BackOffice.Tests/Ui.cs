using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using POLibrary.Model.DataAccessLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EldaVio.Tests
{
    /// <summary>
    /// Drives the program as a user does: a job runs while each modal dialog that comes up is
    /// handed, in order, to the next step, which fills it in and answers it; a dialog with no step
    /// left fails the test.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static void Run(Action job, params Action<Form>[] steps)
        {
            Messages.Clear();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            Form last = null;
            Exception error = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null || top == last) return;
                last = top;
                if (queue.Count == 0)
                {
                    error = new InvalidOperationException("Unexpected dialog: " + top.Text);
                    top.DialogResult = DialogResult.Cancel;
                    return;
                }
                try { queue.Dequeue()(top); }
                catch (Exception exc) { error = exc; top.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            try
            {
                job();
                DateTime end = DateTime.Now.AddSeconds(10);
                while (queue.Count > 0 && error == null && DateTime.Now < end) Application.DoEvents();
            }
            finally
            {
                timer.Stop();
            }
            if (error != null) throw error;
            Assert.True(queue.Count == 0, queue.Count + " expected dialogs did not come up");
        }

        /// <summary>A message box: its text goes to Messages, then it is answered.</summary>
        public static Action<Form> Message(DialogResult answer = DialogResult.OK)
        {
            return f =>
            {
                Assert.Equal("MessageBoxForm", f.GetType().Name);
                Messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                f.DialogResult = answer;
            };
        }

        /// <summary>A file dialog: the path is typed in and Open (or Save) is clicked.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                object dialog = f.GetType().GetField("owner", Any).GetValue(f);
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                Button open = (Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog);
                f.BeginInvoke(new Action(open.PerformClick));
            };
        }

        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        public static Action<Form> Do<T>(Action<T> step) where T : Form
        {
            return f => step(Assert.IsAssignableFrom<T>(f));
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static void Set(Form form, string control, string text)
        {
            form.Controls.Find(control, true).Single().Text = text;
        }

        /// <summary>Clicks a button or menu item of the form once the current handler has returned.</summary>
        public static void Click(Form form, string name)
        {
            object item = form.GetType().GetField(name, Any)?.GetValue(form) ?? form.Controls.Find(name, true).Single();
            form.BeginInvoke(new Action(() =>
            {
                if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
                else ((Button)item).PerformClick();
            }));
        }

        /// <summary>Raises a handler of the form as its menu item or button would.</summary>
        public static void Invoke(object form, string handler)
        {
            form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The texts of one column of the list that the form's handler opens.</summary>
        public static List<string> List(Form owner, string handler, int column = 1)
        {
            List<string> texts = null;
            Run(() => Invoke(owner, handler), Do<FormListBrowser>(f =>
            {
                texts = f.ListResult.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToList();
                f.Close();
            }));
            return texts;
        }

        /// <summary>Opens Gestione Corsi, selects the course and runs one item of its context menu.</summary>
        public static void FromCourse<T>(string course, string handler, Action<T> check) where T : Form
        {
            using (Browser.FormANCBrowser courses = new Browser.FormANCBrowser(0, TCS.Desk.Code.Enums.CMDGUIFormMode.READ_DATA_ONLY))
            {
                courses.Show();
                courses.ListResult.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == course).Selected = true;
                Run(() => Invoke(courses, handler), Do<T>(f =>
                {
                    check(f);
                    f.Close();
                }));
            }
        }

        public static Action<Form> Login(string user, string password)
        {
            return Do<FormLogin>(f =>
            {
                Set(f, "txtUserName", user);
                Set(f, "txtPassword", password);
                Click(f, "btnOK");
            });
        }
    }

    /// <summary>Test data: every table emptied, then the rows a test needs.</summary>
    public static class Db
    {
        public static void Reset()
        {
            string tables = Convert.ToString(DAL.Scalar("select string_agg(tablename, ', ') from pg_tables where schemaname = 'public' and tablename <> 'configurazione'"));
            DAL.Execute("truncate " + tables + " restart identity cascade");
        }

        public static int Insert(string sql, params object[] args)
        {
            return Convert.ToInt32(DAL.Scalar(sql + " returning id", args));
        }

        public static long Count(string sql, params object[] args)
        {
            return Convert.ToInt64(DAL.Scalar("select count(*) from " + sql, args));
        }

        public static int Operator(string user, string password, int grants)
        {
            return Insert("insert into operatori (username, password, usergrant) values (@p0, md5(@p1), @p2)", user, password, grants);
        }
    }
}
