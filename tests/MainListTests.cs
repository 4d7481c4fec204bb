/*
 * Tests the main window's list of coming birthdays, the help texts in each language, Exit, and the
 * automatic close after the shutdown delay. Each test starts from NewDatabase and builds windows
 * with Program.CreateMainWindow. After writing config through BDayDB, the tests rerun
 * Program.Start before building the window again, so the new value is read.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Birthday.Properties;
using Xunit;
using static Birthday.Tests.Harness;

namespace Birthday.Tests
{
    public class MainListTests
    {
        [Fact]
        public void StartCreatesTheDatabaseAndListsTheComingBirthdays()
        {
            NewDatabase();
            var today = DateTime.Today;
            var main = Program.CreateMainWindow();
            // With no birthdays, the list holds a single tab-led placeholder line.
            Assert.Equal(new[] { "\t " + strings.NoBDaysComingUp }, Lines(main));
            main.Dispose();

            // Born in a leap year: their day of year is one more than this year's birthday's.
            var tomorrow = today.AddDays(1);
            var yesterday = today.AddDays(-1);
            // The five people are today's (age 30, comment c1), tomorrow's and yesterday's in
            // 2000, and two more 10 and 20 days ahead. With the default of 14 days that the
            // configure test reads, Past and Later drop out, which leaves 3 lines.
            Add(new BDay("Today", today.AddYears(-30), "c1"), new BDay("Leap", new DateTime(2000, tomorrow.Month, tomorrow.Day), ""),
                new BDay("Past", new DateTime(2000, yesterday.Month, yesterday.Day), ""),
                new BDay("Ten", today.AddDays(10).AddYears(-20), ""), new BDay("Later", today.AddDays(20).AddYears(-20), ""));
            main = Program.CreateMainWindow();
            var lines = Lines(main);
            main.Dispose();
            Assert.Equal(3, lines.Count);
            // Only the lines for day 0 and day 1 carry the " -->  " marker, and the later ones
            // start with six spaces. The day count takes two characters, so 0 is shown as " 0" and
            // 10 as "10".
            Assert.StartsWith(" -->  " + strings.ListText01 + " 0 " + strings.ListText02, lines[0]);
            Assert.Contains("Today", lines[0]);
            Assert.Contains(strings.ListText05 + " 30", lines[0]);
            // The comment ends the line in parentheses.
            Assert.EndsWith("(c1)", lines[0].TrimEnd());
            Assert.StartsWith(" -->  " + strings.ListText01 + " 1 ", lines[1]);
            // Tomorrow's person is 1 day away, and the age is padded to three characters, so an
            // age of 26 reads " 26".
            Assert.Contains(strings.ListText05 + (today.Year - 2000).ToString().PadLeft(3), lines[1]);
            Assert.StartsWith("      " + strings.ListText01 + "10 ", lines[2]);
            // The date reads as the day, then ListText04, then the current culture's month name,
            // compared ignoring case.
            Assert.Contains(today.AddDays(10).Day + strings.ListText04
                + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(today.AddDays(10).Month),
                lines[2], StringComparison.OrdinalIgnoreCase);

            // A birthday already passed this year counts toward next year's and comes last.
            using (var db = new BDayDB()) db.SetConfig("ShowNumberODays", "365");
            // The rerun start reads the 365-day window, so yesterday's birthday now comes into the
            // list.
            Answer(Program.Start, Ok);
            main = Program.CreateMainWindow();
            var last = Lines(main).Last();
            main.Dispose();
            var next = yesterday.AddYears(1);
            // The count is the days until yesterday's date next year, for example 364, or 365
            // across a leap day. The age is the one reached next year.
            Assert.StartsWith("      " + strings.ListText01 + (next - today).Days + " ", last);
            Assert.Contains("Past", last);
            Assert.Contains(strings.ListText05 + (next.Year - 2000).ToString().PadLeft(3), last);
        }

        [Fact]
        public void HelpTextsOpenInEachLanguage()
        {
            NewDatabase();
            var main = Program.CreateMainWindow();
            // Each pair is a UI language and the CSV header expected in that language's format
            // help.
            foreach (var (language, csvLine) in new[] { ("en", "name;date;comment"), ("da", "navn;dato;bemærkning"), ("sv", "namn;datum;kommentar") })
            {
                Program.ApplyLanguage(language);
                foreach (var item in new[] { "cSVFileFormatToolStripMenuItem", "donateToolStripMenuItem", "functionalityToolStripMenuItem", "getLicenseKeyToolStripMenuItem" })
                    Click(main, item);
                // The texts come back in click order, so texts[0] is the CSV help, and they are
                // checked against strings read after the switch.
                var texts = HelpTexts();
                Assert.Equal(4, texts.Count);
                // The part after the bar must be longer than 50 characters, which catches an empty
                // or stub resource.
                Assert.All(texts, t => Assert.True(t.Split('|')[1].Length > 50, t));
                Assert.Contains(csvLine, texts[0]);
                Assert.Equal(new[] { strings.CSVFileFormat, strings.Donate, strings.Functionality, strings.LicenseKey }, texts.Select(t => t.Split('|')[0]));
            }
            main.Dispose();
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            NewDatabase();
            var main = Program.CreateMainWindow();
            // Application.Run blocks, so the Exit click is scheduled on a WinForms timer that
            // fires on the message loop. Stopping the timer first makes it fire only once.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => { timer.Stop(); Click(main, "exitToolStripMenuItem"); };
            timer.Start();
            Application.Run(main);
            Assert.False(main.Visible);
        }

        [Fact]
        public void TheWindowClosesItselfAfterTheShutdownDelayUnlessAMenuWasUsed()
        {
            NewDatabase();
            // The delay is 1, and the plain run below must then end on its own within 0.8 to 4
            // seconds.
            using (var db = new BDayDB()) db.SetConfig("ShutDownDelay", "1");
            Answer(Program.Start, Ok);
            var watch = Stopwatch.StartNew();
            Application.Run(Program.CreateMainWindow());
            Assert.InRange(watch.ElapsedMilliseconds, 800, 4000);

            Answer(Program.Start, Ok);
            var main = Program.CreateMainWindow();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The first tick, at 200 ms, clicks About and stretches the interval to 2500 ms,
                // well past the delay. The second tick then finds the window still visible, which
                // shows that the menu use held off the close, and closes it.
                if (timer.Interval == 200) { timer.Interval = 2500; Click(main, "aboutToolStripMenuItem"); return; }
                timer.Stop();
                Assert.True(main.Visible);
                main.Close();
            };
            timer.Start();
            Application.Run(main);
            // A stopped timer proves that the second tick ran before Run returned.
            Assert.False(timer.Enabled);
            // The About box left open is closed so that later Single lookups don't find a stray
            // one.
            Application.OpenForms.OfType<AboutBoxB>().ToList().ForEach(f => f.Close());
        }
    }
}
