/*
 * Tests the Configure and Change Language dialogs. Valid settings reach Constants and the database
 * at once, and invalid ones are refused with one error each. A language choice is stored and
 * applied by the next Program.Start, which changes the menu captions, the month names in the list
 * and the input dialog's date parsing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Birthday.Properties;
using Xunit;
using static Birthday.Tests.Harness;

namespace Birthday.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ConfigureStoresValidValuesAndRefusesOthers()
        {
            NewDatabase();
            var main = Program.CreateMainWindow();
            Answer(() => Click(main, "configureToolStripMenuItem"), form =>
            {
                // The dialog opens showing the default of 14 days.
                Assert.Equal("14", Field<Control>(form, "TBShowDays").Text);
                Field<Control>(form, "TBShutDownDelay").Text = "7";
                Fill("TBShowDays", "3", "BTOK")(form);
            });
            // After OK, both values are live in Constants without a restart.
            Assert.Equal((3, 7), (Constants.ShowNumberODays, Constants.ShutDownDelay));

            // On the second visit, "abc" for the days and -1 for the delay each raise one error,
            // and each error is answered by one Ok. The days are reset to 5 first, so the second
            // error is about the delay alone, and then Cancel closes the dialog.
            var shown = Answer(() => Click(main, "configureToolStripMenuItem"), form =>
            {
                Assert.Equal("7", Field<Control>(form, "TBShutDownDelay").Text);
                Fill("TBShowDays", "abc", "BTOK")(form);
                Field<Control>(form, "TBShowDays").Text = "5";
                Fill("TBShutDownDelay", "-1", "BTOK")(form);
                Field<Button>(form, "BTCancel").PerformClick();
            }, Ok, Ok);
            // Both errors start with ShutDownValueInvalid, followed by the offending field's
            // tooltip text.
            Assert.Equal(new[] { strings.Error + "|" + strings.ShutDownValueInvalid + strings.ShowNoODayTT1 + strings.ShowNoODayTT2,
                strings.Error + "|" + strings.ShutDownValueInvalid + strings.ShutDownDelayTT }, shown);
            main.Dispose();
            using (var db = new BDayDB())
            {
                // Cancel left the earlier 3 stored, and the 5 was never saved.
                Assert.Equal("3", db.GetConfig("ShowNumberODays"));
                db.SetConfig("ShutDownDelay", "0");
            }

            // The next start lists only the next 3 days.
            Add(new BDay("Two", DateTime.Today.AddDays(2).AddYears(-9), ""), new BDay("Five", DateTime.Today.AddDays(5).AddYears(-9), ""));
            Answer(Program.Start, Ok);
            main = Program.CreateMainWindow();
            Assert.Contains("Two", Lines(main).Single());
            main.Dispose();
        }

        [Fact]
        public void ChangeLanguageIsStoredAndUsedByTheNextStart()
        {
            NewDatabase();
            var d = DateTime.Today.AddDays(1);
            Add(new BDay("Anna", new DateTime(1990, d.Month, d.Day), ""));
            // Each tuple holds the language code, its radio button and the expected File menu
            // caption. Ending with English leaves "en" stored.
            foreach (var (language, radio, file) in new[] { ("sv", "RBSwedish", "Arkiv"), ("da", "RBDanish", "Filer"), ("en", "RBEnglish", "File") })
            {
                var main = Program.CreateMainWindow();
                Click(main, "changeLanguageToolStripMenuItem");
                var form = Application.OpenForms.OfType<ChangeLanguageForm>().Single();
                Field<RadioButton>(form, radio).Checked = true;
                Field<Button>(form, "BTOK").PerformClick();
                main.Dispose();
                using (var db = new BDayDB()) Assert.Equal(language, db.GetConfig("Language"));

                // The start reads the trial's expiry date whatever the language it was written in.
                var shown = Answer(Program.Start, Ok);
                // The start sets the UI culture from the stored language.
                Assert.Equal(language, Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
                Assert.Equal(strings.LicenseKey + "|" + strings.LicenseExpiredCount + 30 + strings.LicenseExpiredCountDay, shown.Single());
                main = Program.CreateMainWindow();
                Assert.Equal(file, Field<ToolStripMenuItem>(main, "fileToolStripMenuItem").Text);
                Assert.Contains(d.Day + strings.ListText04 + CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(d.Month) + ")",
                    Lines(main)[0], StringComparison.OrdinalIgnoreCase);

                // The input dialog reads its own day-month-year format back in every language.
                Answer(() => Click(main, "editDataToolStripMenuItem"),
                    edit => { ClickRow(edit, 0); Assert.Equal(new DateTime(2000, 2, 1), People()[0].Born); ClickRow(edit, 0); edit.Close(); },
                    input => Fill("TBBorn", "01-02-2000", "BTSave")(input),
                    input => Fill("TBBorn", d.ToString("dd-MM-") + "1990", "BTSave")(input));
                main.Dispose();
            }
        }
    }
}
