/*
 * Tests the trial licence and the About box through the main window's menus. A fresh database
 * starts a 30-day trial with the editing items enabled. Once the stored expiry date has passed,
 * the start reports the expiry, the editing items are disabled and the licence items still refuse
 * bad keys. Each test begins with NewDatabase because the database and the static Constants carry
 * state between tests.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Birthday.Properties;
using Xunit;
using static Birthday.Tests.Harness;

namespace Birthday.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// These are the five menu fields whose Enabled state follows the licence. Both licence
        /// tests check every one of them, so a new editing item must be added here to be covered.
        /// </summary>
        static readonly string[] Editing = { "editDataToolStripMenuItem", "importCSVFileToolStripMenuItem", "exportCSVFileToolStripMenuItem",
            "configureToolStripMenuItem", "cSVFileFormatToolStripMenuItem" };

        [Fact]
        public void ANewDatabaseStartsATrialWithTheEditingItemsOn()
        {
            var shown = NewDatabase();
            // A fresh database gives exactly one message at start, the trial notice with 30 days
            // left.
            Assert.Equal(strings.LicenseKey + "|" + strings.LicenseExpiredCount + 30 + strings.LicenseExpiredCountDay, shown.Single());
            Assert.Equal(0, Constants.LicenseKey);
            var main = Program.CreateMainWindow();
            Assert.All(Editing, item => Assert.True(Field<ToolStripMenuItem>(main, item).Enabled));
            main.Dispose();
        }

        [Fact]
        public void PastTheExpiryDateTheEditingItemsAreOff()
        {
            NewDatabase();
            var expired = DateTime.Today.AddDays(-1);
            // Yesterday is written in the invariant culture, so the start reads it as a past date
            // whatever the thread's culture is.
            using (var db = new BDayDB()) db.SetConfig("ExpireDate", expired.ToString(CultureInfo.InvariantCulture));
            // The start runs again after the config change, and its single message names the
            // expired date in short-date form.
            var shown = Answer(Program.Start, Ok);
            Assert.Equal(strings.ExpiredLicense + "|" + strings.PrgExpired1 + expired.ToShortDateString() + strings.PrgExpired2, shown.Single());
            Assert.Equal(-1, Constants.LicenseKey);
            var main = Program.CreateMainWindow();
            Assert.All(Editing, item => Assert.False(Field<ToolStripMenuItem>(main, item).Enabled));

            // The licence items stay on; a wrong or empty key is refused.
            shown = Answer(() => Click(main, "enterLicenseKeyToolStripMenuItem"), Type("abc"), Ok);
            // AddRange keeps both attempts in order, so the empty key must get the same error as
            // "abc".
            shown.AddRange(Answer(() => Click(main, "enterLicenseKeyToolStripMenuItem"), Type(""), Ok));
            Assert.Equal(new[] { strings.Error + "|" + strings.InvalidLicenseKey, strings.Error + "|" + strings.InvalidLicenseKey }, shown);
            Click(main, "getLicenseKeyToolStripMenuItem");
            Assert.Contains("30", HelpTexts().Single());
            main.Dispose();
            // The refused keys leave the stored LicenseKey at "0".
            using (var db = new BDayDB()) Assert.Equal("0", db.GetConfig("LicenseKey"));
        }

        [Fact]
        public void AboutShowsTheProductNameVersionCopyrightAndDescription()
        {
            NewDatabase();
            var main = Program.CreateMainWindow();
            Click(main, "aboutToolStripMenuItem");
            // Single fails if the click opened no About box or more than one.
            var about = Application.OpenForms.OfType<AboutBoxB>().Single();
            Assert.Equal(new[] { "VALMETRO Birthday", "Version 1.0.0.0", "Copyright © VALMETRO" },
                new[] { "LBLProductName", "LBLVersion", "LBLCopyright" }.Select(l => Field<Control>(about, l).Text));
            Assert.StartsWith("Lists the birthdays", Field<Control>(about, "TBDescription").Text);
            Field<Button>(about, "BTOK").PerformClick();
            // Clicking OK must remove the box from the open forms.
            Assert.Empty(Application.OpenForms.OfType<AboutBoxB>());
            main.Dispose();
        }
    }
}
