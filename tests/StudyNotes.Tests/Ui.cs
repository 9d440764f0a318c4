using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StudyNotes.Tests
{
    /// <summary>
    /// Drives the program's windows as a user does: the controls the user clicks are read from the
    /// forms' private fields, and modal dialogs are answered from a timer started before they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Empties the throwaway database and sets the saved order back to its default.
        /// </summary>
        public static void Fresh()
        {
            // The test command points these at new folders, so no user's data is touched.
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME")));
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("XDG_DATA_HOME")));
            Sql("DELETE FROM Cards");
            Sql("DELETE FROM Topics");
            Properties.Settings.Default.TopicSort = "DEFAULT";
        }

        static void Sql(string query)
        {
            using (SQLiteConnection connect = DataBase.GetInstance().Connection())
            {
                SQLiteCommand cmd = connect.CreateCommand();
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
            }
        }

        public static long AddTopic(string name, params string[] references)
        {
            using (SQLiteConnection connect = DataBase.GetInstance().Connection())
            {
                long id = new TopicsDAO().Add(connect, name);
                foreach (string reference in references)
                    new CardDAO().AddCard(connect, id, reference, "notes of " + reference);
                return id;
            }
        }

        /// <summary>
        /// The stored topics: rowid, name, no_cards, ticks.
        /// </summary>
        public static DataTable Topics()
        {
            using (SQLiteConnection connect = DataBase.GetInstance().Connection())
                return new TopicsDAO().TopicsList(connect);
        }

        /// <summary>
        /// The references stored in a topic.
        /// </summary>
        public static List<string> Cards(long topic_id)
        {
            List<string> references = new List<string>();
            using (SQLiteConnection connect = DataBase.GetInstance().Connection())
                foreach (DataRow dr in new CardDAO().CardsList(connect, topic_id).Rows)
                    references.Add((string)dr[1]);
            return references;
        }

        public static string Notes(long topic_id, string reference)
        {
            using (SQLiteConnection connect = DataBase.GetInstance().Connection())
                foreach (DataRow dr in new CardDAO().CardsList(connect, topic_id).Rows)
                    if ((string)dr[1] == reference)
                        return new CardDAO().CardInfo(connect, (long)dr[0])[1];
            return null;
        }

        /// <summary>
        /// Puts a stand-in for a desktop program first on PATH; Handed tells what it was given.
        /// </summary>
        public static string StandIn(string program)
        {
            string bin = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(bin);
            string script = Path.Combine(bin, program);
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > " + script + ".handed\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return script;
        }

        public static string Handed(string script)
        {
            for (int i = 0; i < 100 && !File.Exists(script + ".handed"); i++)
                Thread.Sleep(50);
            Thread.Sleep(50);
            return File.ReadAllText(script + ".handed").Trim();
        }

        /// <summary>
        /// The main window as Program runs it.
        /// </summary>
        public static MainForm Start()
        {
            MainForm mf = new MainForm();
            mf.Show();
            Application.DoEvents();
            return mf;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        /// <summary>
        /// Raises a control's protected On... method, as the user's action does.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, Any).Invoke(control, new object[] { e });
        }

        public static void Click(object owner, string name)
        {
            object item = Field<object>(owner, name);
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }

        public static TabControl Tabs(MainForm mf)
        {
            return Field<TabControl>(mf, "MainTabControl");
        }

        public static List<string> TabNames(MainForm mf)
        {
            List<string> names = new List<string>();
            foreach (TabPage tp in Tabs(mf).TabPages)
                names.Add(tp.Text);
            return names;
        }

        public static CardControl Card(Control parent)
        {
            foreach (Control c in parent.Controls)
                if (c is CardControl)
                    return (CardControl)c;
            return null;
        }

        public static string Text(CardControl card, string box)
        {
            return Field<TextBox>(card, box).Text;
        }

        public static void Type(CardControl card, string box, string text)
        {
            Field<TextBox>(card, box).Text = text;
        }
    }

    /// <summary>
    /// Answers, in order, the modal dialogs that the next steps open, and keeps what each showed:
    /// a message box's message, else the dialog's type.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Queue<Action<Form>> answers;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public readonly List<string> Shown = new List<string>();
        Form answered;

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Modal && f.Visible && f != answered)
                {
                    answered = f;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Shown.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
                    // A dialog past the expected ones is cancelled, so the test fails, not hangs.
                    if (answers.Count > 0)
                        answers.Dequeue()(f);
                    else
                        f.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
        }

        public static Action<Form> Say(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        public static Action<Form> Name(string name)
        {
            return f =>
            {
                Ui.Field<TextBox>(f, "NameTextBox").Text = name;
                Ui.Click(f, "OKButton");
            };
        }

        public static Action<Form> Choose(string topic)
        {
            return f =>
            {
                Ui.Field<ListBox>(f, "TopicsListBox").SelectedItem = topic;
                Ui.Click(f, "OKButton");
            };
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
