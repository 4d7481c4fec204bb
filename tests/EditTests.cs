/*
 * Drives the main window's menu items through Harness.Answer, which hands each modal dialog, in
 * the order it opens, to the next answer lambda and records message boxes as "caption|text". Each
 * test recreates the database with NewDatabase, which also loads the default settings, including
 * 14 days ahead. People() reads the table sorted by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Birthday.Properties;
using Xunit;
using static Birthday.Tests.Harness;

namespace Birthday.Tests
{
    public class EditTests
    {
        /// <summary>
        /// Leaves the comment box untouched and clicks the named button, for example BTSave,
        /// BTSaveNew or BTCancel.
        /// </summary>
        static void Enter(Form input, string name, string born, string button)
        {
            Field<Control>(input, "TBName").Text = name;
            Field<Control>(input, "TBBorn").Text = born;
            Field<Button>(input, button).PerformClick();
        }

        [Fact]
        public void EditDataAddsEditsAndDeletesPeople()
        {
            NewDatabase();
            var main = Program.CreateMainWindow();
            var tomorrow = DateTime.Today.AddDays(1);
            // Tomorrow's day and month in 2001; for example, a tomorrow of 15 March gives
            // "15-03-2001". This keeps the birthday within the 14 days the main list shows.
            var born = tomorrow.ToString("dd-MM-") + "2001";
            // An empty database opens the input dialog at once. After the first person is saved,
            // a click on the new row opens that person, not the placeholder.
            Answer(() => Click(main, "editDataToolStripMenuItem"),
                input =>
                {
                    // A new person's name box starts with the PersonName text.
                    Assert.Equal(strings.PersonName, Field<Control>(input, "TBName").Text);
                    Enter(input, "Anna", born, "BTSave");
                },
                edit => { ClickRow(edit, 0); edit.Close(); },
                input =>
                {
                    Assert.Equal("Anna", Field<Control>(input, "TBName").Text);
                    // Save new on Anna's open record overwrites her as Bo, and the next entries
                    // add Cy and Di, so Anna is gone in the assert below.
                    Enter(input, "Bo", "01-02-1990", "BTSaveNew");
                    Enter(input, "Cy", "05-05-1985", "BTSaveNew");
                    Enter(input, "Di", "06-06-1986", "BTSave");
                });
            Assert.Equal(new[] { "Bo", "Cy", "Di" }, People().Select(p => p.Name));
            // "01-02-1990" is read day first as 1 February, and Bo is index 0 because People()
            // sorts by name.
            Assert.Equal(new DateTime(1990, 2, 1), People()[0].Born);

            // Edit, delete and cancel; the main list then shows the new name.
            Answer(() => Click(main, "editDataToolStripMenuItem"),
                edit =>
                {
                    Assert.False(Field<DataGridView>(edit, "dataGridView1").Columns["Id"].Visible);
                    // Opens Bo, whom the first input answer renames Bob.
                    ClickRow(edit, 0);
                    ClickRow(edit, 1);
                    // After the delete has removed Cy, row 1 is Di, and the Cancel answer leaves
                    // Di unchanged.
                    ClickRow(edit, 1);
                    // The grid's list already shows the rename and the delete before the dialog
                    // closes.
                    Assert.Equal(new[] { "Bob", "Di" }, ((System.Collections.Generic.List<BDay>)Field<DataGridView>(edit, "dataGridView1").DataSource).Select(p => p.Name));
                    edit.Close();
                },
                input => Enter(input, "Bob", born, "BTSave"),
                input => Field<Button>(input, "BTDelete").PerformClick(),
                input => Enter(input, "Changed", born, "BTCancel"));
            Assert.Equal(new[] { "Bob", "Di" }, People().Select(p => p.Name));
            // Bob's birthday is tomorrow, so he heads the refreshed main list.
            Assert.Contains("Bob", Lines(main)[0]);

            // A main list that has already read a person shows it changed after another edit.
            Answer(() => Click(main, "editDataToolStripMenuItem"),
                edit => { ClickRow(edit, 0); edit.Close(); },
                input => Enter(input, "Bert", born, "BTSave"));
            Assert.Contains("Bert", Lines(main)[0]);

            // Save right after Save new, with nothing typed, adds no empty person.
            Answer(() => Click(main, "editDataToolStripMenuItem"),
                edit => { ClickRow(edit, 0); edit.Close(); },
                input => { Field<Button>(input, "BTSaveNew").PerformClick(); Field<Button>(input, "BTSave").PerformClick(); });
            Assert.Equal(new[] { "Bert", "Di" }, People().Select(p => p.Name));
            main.Dispose();
        }

        [Fact]
        public void ImportReadsEachLineAndStopsAtABadOne()
        {
            NewDatabase();
            var main = Program.CreateMainWindow();
            var file = Path.GetTempFileName();
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            // Semicolon-separated name, ISO date and comment. B's empty comment is still a
            // complete line.
            File.WriteAllLines(file, new[] { "A;" + today + ";x", "B;2000-01-02;", "C;2000-01-03;z" });
            // No message box appears for a file whose every line is good.
            Assert.Empty(Answer(() => Click(main, "importCSVFileToolStripMenuItem"), Pick(file)));
            Assert.Equal(new[] { "A", "B", "C" }, People().Select(p => p.Name));
            // A's birthday is today, so A comes first in the main list.
            Assert.Contains("A", Lines(main)[0]);

            // E has only two fields. D is imported before the error, and F is never reached.
            File.WriteAllLines(file, new[] { "D;2000-01-01;x", "E;2000-01-02", "F;2000-01-03;y" });
            var shown = Answer(() => Click(main, "importCSVFileToolStripMenuItem"), Pick(file), Ok);
            Assert.StartsWith(strings.Error + "|" + strings.MissingElement + "E", shown.Single());
            File.WriteAllLines(file, new[] { "G;2000-01-01;x", "H;31-31-2000;y", "I;2000-01-03;z" });
            shown = Answer(() => Click(main, "importCSVFileToolStripMenuItem"), Pick(file), Ok);
            Assert.StartsWith(strings.Error + "|" + strings.DateIllegal + "H", shown.Single());
            Assert.Equal(new[] { "A", "B", "C", "D", "G" }, People().Select(p => p.Name));

            // Cancelling the file dialog reports FilenameEmpty and imports nothing.
            shown = Answer(() => Click(main, "importCSVFileToolStripMenuItem"), Pick(null), Ok);
            Assert.Equal(strings.Error + "|" + strings.FilenameEmpty, shown.Single());
            main.Dispose();
            File.Delete(file);
        }

        [Fact]
        public void ExportWritesAFileThatImportsBack()
        {
            NewDatabase();
            Add(new BDay("Anna", new DateTime(2000, 12, 14), "sister"), new BDay("Bo", new DateTime(1990, 2, 1), ""));
            var main = Program.CreateMainWindow();
            // A fresh GUID name, so the file does not exist before the export.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Answer(() => Click(main, "exportCSVFileToolStripMenuItem"), Type(file));
            // One line per person.
            Assert.Equal(2, File.ReadAllLines(file).Length);
            Assert.StartsWith("Anna;", File.ReadAllLines(file)[0]);
            // An empty name leaves the earlier file as it was, still with two lines.
            Answer(() => Click(main, "exportCSVFileToolStripMenuItem"), Type(""));
            Assert.Equal(2, File.ReadAllLines(file).Length);

            Answer(() => Click(main, "clearTheDatabaseToolStripMenuItem"), Ok);
            Answer(() => Click(main, "importCSVFileToolStripMenuItem"), Pick(file));
            // The round trip keeps the name, date and comment, including Bo's empty comment.
            Assert.Equal(new[] { ("Anna", new DateTime(2000, 12, 14), "sister"), ("Bo", new DateTime(1990, 2, 1), "") },
                People().Select(p => (p.Name, p.Born, p.Comment)));
            main.Dispose();
            File.Delete(file);
        }

        [Fact]
        public void ClearTheDatabaseAsksAndRemovesEveryone()
        {
            NewDatabase();
            Add(new BDay("Anna", DateTime.Today.AddYears(-20), ""));
            var main = Program.CreateMainWindow();
            // Cancel at the confirmation keeps Anna.
            var shown = Answer(() => Click(main, "clearTheDatabaseToolStripMenuItem"), Cancel);
            Assert.Equal(strings.DeleteDBHeader + "|" + strings.DeleteDB, shown.Single());
            Assert.Single(People());

            Answer(() => Click(main, "clearTheDatabaseToolStripMenuItem"), Ok);
            Assert.Empty(People());
            // An empty database leaves a single line of tab, space and the NoBDaysComingUp text,
            // and sets NoHits.
            Assert.Equal(new[] { "\t " + strings.NoBDaysComingUp }, Lines(main));
            Assert.True(Constants.NoHits);
            main.Dispose();
        }
    }
}
