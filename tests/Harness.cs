using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Birthday.Tests
{
    /// <summary>
    /// Runs the program's own code and answers the modal dialogs it opens, in order, from a
    /// WinForms timer. Every message box shown is recorded as "caption|text".
    /// </summary>
    static class Harness
    {
        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            var shown = new List<string>();
            var queue = new Queue<Action<Form>>(answers);
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                        shown.Add(form.Text + "|" + Field<string>(form, "msgbox_text"));
                    var answer = queue.Count > 0 ? queue.Dequeue() : Cancel;
                    // A failed answer closes its dialog, and the test fails once the action returns.
                    form.BeginInvoke((Action)(() =>
                    {
                        try { answer(form); }
                        catch (Exception x) { failure = failure ?? x; form.Close(); }
                    }));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw failure;
            Assert.Empty(queue);
            return shown;
        }

        /// <summary>Fills a text box of a dialog (by field name) and clicks one of its buttons.</summary>
        public static Action<Form> Fill(string box, string text, string button) => f =>
        {
            Field<Control>(f, box).Text = text;
            Field<Button>(f, button).PerformClick();
        };

        /// <summary>Types into Prompt's text box and presses its Ok button.</summary>
        public static Action<Form> Type(string text) => f =>
        {
            f.Controls.OfType<TextBox>().Single().Text = text;
            f.Controls.OfType<Button>().Single().PerformClick();
        };

        /// <summary>Picks a file in Mono's open file dialog; null cancels it.</summary>
        public static Action<Form> Pick(string path) => f =>
        {
            if (path == null) { f.DialogResult = DialogResult.Cancel; return; }
            var dialog = Field<object>(f, "owner");
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Field<Button>(dialog, "openSaveButton").PerformClick();
        };

        public static T Field<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Clicks row <paramref name="row"/> of EditData's grid as a user does.</summary>
        public static void ClickRow(Form editData, int row) =>
            editData.GetType().GetMethod("DataGridView1_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(editData, new object[] { null, new DataGridViewCellEventArgs(1, row) });

        public static void Click(Form form, string item) => Field<ToolStripMenuItem>(form, item).PerformClick();

        /// <summary>Deletes the tests' database and starts as the program does; returns its messages.</summary>
        public static List<string> NewDatabase()
        {
            using (var db = new BDayDB()) db.Database.EnsureDeleted();
            return Answer(Program.Start, Ok);
        }

        public static void Add(params BDay[] people)
        {
            using (var db = new BDayDB()) { db.BirthDays.AddRange(people); db.SaveChanges(); }
        }

        public static List<string> Lines(Form main) =>
            Field<ListBox>(main, "listBox1").Items.Cast<string>().ToList();

        public static List<BDay> People()
        {
            using (var db = new BDayDB()) return db.BirthDays.OrderBy(b => b.Name).ToList();
        }

        /// <summary>The RichTextBox forms open now, closed after their text is read.</summary>
        public static List<string> HelpTexts()
        {
            var forms = Application.OpenForms.OfType<RichTextBox>().ToList();
            var texts = forms.Select(f => f.Text + "|" + Field<Control>(f, "RTFTextBox1").Text).ToList();
            forms.ForEach(f => f.Close());
            return texts;
        }
    }
}
