/*
 * Runs the main window, which lists the birthdays due within Constants.ShowNumberODays days and
 * offers menu actions over the stored data. FindTodaysHits reads every BDay through the static
 * shared context, keeps those whose next birthday from NextBirthday falls inside the window, sorts
 * them and hands them to TransformList. TransformList builds fixed-width text lines with
 * SetMname's month names, and these are bound to the list box. The import, edit and clear handlers
 * call FindTodaysHits again afterwards so the list shows the change. Every handler but Exit first
 * sets Constants.ShutDownDelay to 0, and writes made here go through short-lived BDayDB contexts
 * created and disposed in the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Birthday.Properties;

namespace Birthday
{
    public class VALMETROBirthday : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem cSVFileFormatToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem donateToolStripMenuItem;
        private ToolStripMenuItem importCSVFileToolStripMenuItem;
        private ToolStripMenuItem configureToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ListBox listBox1;
        private ToolStripMenuItem editDataToolStripMenuItem;
        private ToolStripMenuItem exportCSVFileToolStripMenuItem;
        private ToolStripMenuItem changeLanguageToolStripMenuItem;
        private ToolStripMenuItem functionalityToolStripMenuItem;
        private ToolStripMenuItem clearTheDatabaseToolStripMenuItem;
        private ToolStripMenuItem enterLicenseKeyToolStripMenuItem;
        private ToolStripMenuItem getLicenseKeyToolStripMenuItem;
        private IContainer components = null;

        public VALMETROBirthday()
        {
            InitializeComponent(); 
            StartPosition = FormStartPosition.Manual;
            var width = Screen.FromControl(this).Bounds.Width;
            // A screen 1920 wide gives 960 - 580 = 380; screens narrower than 1160 are clamped to
            // 0.
            width = width / 2 - 580;
            if (width < 0)
                width = 0;
            Location = new Point(width, 40);
            // A LicenseKey value of -1 leaves only language, exit, Functionality and the help
            // items other than the CSV format text usable.
            if (Constants.LicenseKey == -1)
            {
                editDataToolStripMenuItem.Enabled = false;
                importCSVFileToolStripMenuItem.Enabled = false;
                configureToolStripMenuItem.Enabled = false;
                cSVFileFormatToolStripMenuItem.Enabled = false;
                exportCSVFileToolStripMenuItem.Enabled = false;
            }
            FindTodaysHits(listBox1);
        }

        /// <summary>
        /// One context lives as long as the type and serves the reads in FindTodaysHits, export and
        /// clear.
        /// </summary>
        static readonly BDayDB _db = new BDayDB();

        private static void FindTodaysHits(ListBox listBox)
        {
            var todaysHits = new List<BDay>();
            // NoHits is shared with EditData: it ends true only when the table has no rows at all,
            // not when no birthday falls inside the window.
            Constants.NoHits = true;
            var allList = _db.BirthDays.OrderBy(b => b.Born).ThenBy(b => b.Name);
            // Materialized once so that the count and the loop see the same rows.
            var allListing = allList.ToList();

            if (allListing.Count() > 0)
            {
                Constants.NoHits = false;
            }

            foreach (var item in allListing)
            {
                var nextBirthday = NextBirthday(item.Born);
                var today = DateTime.Today;
                // Example: today 10 March and born 12 March 1980 gives 2 days; born 1 March gives
                // next year's 1 March, 356 days when no 29 February lies between.
                var difference = (nextBirthday - today).Days;

                // The window is measured in days to the next birthday. A birthday earlier this
                // year counts toward next year's.
                if (difference > Constants.ShowNumberODays) continue;
                todaysHits.Add(item);
            }

            // The query sorted by full date including birth year, so this sort puts the nearest
            // birthdays first whatever the year: by the coming birthday, then by month and day.
            todaysHits = todaysHits.OrderBy(h => NextBirthday(h.Born)).ThenBy(h => h.Born.Month).ThenBy(h => h.Born.Day).ToList();

            // The items are plain strings, so the list box shows them as built and keeps no link
            // to the records.
            var transformHits = TransformList(todaysHits);

            // Mono's ListBox selects an item when its DataSource is set, which SelectionMode.None
            // refuses, so the list is bound with selection allowed for that moment.
            listBox.SelectionMode = SelectionMode.One;
            listBox.DataSource = transformHits;
            listBox.SelectionMode = SelectionMode.None;
        }

        /// <summary>
        /// This year's birthday, or next year's when this year's has passed.
        /// </summary>
        private static DateTime NextBirthday(DateTime born)
        {
            // AddYears moves 29 February to 28 February in a non-leap year, so such a birthday
            // counts on the 28th. A birthday falling today is not earlier than today, so it stays
            // this year's and gives 0 days.
            var thisYears = born.AddYears(DateTime.Today.Year - born.Year);
            return thisYears < DateTime.Today ? born.AddYears(DateTime.Today.Year + 1 - born.Year) : thisYears;
        }

        /// <summary>
        /// Builds one display line per hit in the given order, padding each field to a fixed width
        /// so the columns line up; an empty input yields a single message line instead.
        /// </summary>
        private static List<string> TransformList(List<BDay> hits)
        {
            var transList = new List<string>();
            foreach (BDay h in hits)
            {
                // The day count is worked out again here rather than passed in from
                // FindTodaysHits, so both places must keep the same rule.
                var nextBirthday = NextBirthday(h.Born);
                var today = DateTime.Today;
                var difference = (nextBirthday - today).Days;
                // The format gives two digits, so 7 becomes "07", and the next step swaps the
                // leading zero for a space, giving " 7"; three-digit counts such as 120 are left
                // as they are.
                var days = string.Format("{0:00}", difference);
                if (difference < 10)
                {
                    days = " " + days.Substring(1);
                }

                string pil;
                // Both prefixes are six characters wide, so lines with and without the arrow stay
                // aligned.
                if(difference <= 5)
                {
                    pil = " -->  "; //Arrows kun på 5 næste dage.
                }
                else
                {
                    pil = "      ";
                }

                // Age is the plain year difference, which is the age reached on the coming
                // birthday.
                var aar = nextBirthday.Year - h.Born.Year; 
                // Month names exist only for "da", "en" and "sv". Any other language code gives
                // "".
                var mname = SetMname(h.Born, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                
                string bem;
                // A null Comment is unequal to "", and concatenating null gives "()".
                if (h.Comment != "")
                {
                    bem = "(" + h.Comment + ")";
                    bem = bem.ToFixedString(52);
                }
                else
                    bem = "";
                // The day is right-aligned in two characters, so 5 becomes " 5".
                string day = string.Format("{0,2}", Convert.ToString(h.Born.Day));
                // Only the closing parenthesis is padded to five characters here, since PadRight
                // binds to ")" before the + joins it on.
                var dateText = strings.ListText02 + " (" + day + strings.ListText04 + mname + ")".PadRight(5);
                var name = h.Name.ToFixedString(30);
                // Layout: the day count, the date text, the name, the age three characters wide,
                // the suffix text, then the comment; the whole is passed through
                // ToFixedString(105) below.
                var text = strings.ListText01 + days +" "+ dateText.ToFixedString(20)+"  " + name + strings.ListText05 + aar.ToString().PadLeft(3) + strings.ListText06.PadRight(4) + bem;
                var line = pil + text.ToFixedString(105);

                transList.Add(line);
            }
            // The tab-indented message keeps the list from showing blank when nothing is due.
            if (hits.Count() == 0)
            {
                transList.Add("\t " + strings.NoBDaysComingUp);
            }
            return transList;
        }

        private static string SetMname(DateTime born, string LanguageName)
        {
            var month = born.Month;
            switch (LanguageName)
            {
                case "da":
                    switch (month)
                    {
                        case 1:
                            return "Januar";
                        case 2:
                            return "Februar";
                        case 3:
                            return "Marts";
                        case 4:
                            return "April";
                        case 5:
                            return "Maj";
                        case 6:
                            return "Juni";
                        case 7:
                            return "Juli";
                        case 8:
                            return "August";
                        case 9:
                            return "September";
                        case 10:
                            return "Oktober";
                        case 11:
                            return "November";
                        case 12:
                            return "December";
                    }
                    break;
                case "en":
                    switch (month)
                    {
                        case 1:
                            return "January";
                        case 2:
                            return "February";
                        case 3:
                            return "March";
                        case 4:
                            return "April";
                        case 5:
                            return "May";
                        case 6:
                            return "June";
                        case 7:
                            return "July";
                        case 8:
                            return "August";
                        case 9:
                            return "September";
                        case 10:
                            return "October";
                        case 11:
                            return "November";
                        case 12:
                            return "December";
                    }
                    break;
                case "sv":
                    switch (month)
                    {
                        case 1:
                            return "Januari";
                        case 2:
                            return "Februari";
                        case 3:
                            return "Mars";
                        case 4:
                            return "April";
                        case 5:
                            return "Maj";
                        case 6:
                            return "Juni";
                        case 7:
                            return "Juli";
                        case 8:
                            return "August";
                        case 9:
                            return "September";
                        case 10:
                            return "Oktober";
                        case 11:
                            return "November";
                        case 12:
                            return "December";
                    }
                    break;
            }

            return "";
        }

        private void ImportCSVFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0;
            var fileUtil = new FileUtil();
            var _db = new BDayDB();
            var fileName = fileUtil.GetFilename("CSV");
            if (fileName != "")
            {
                // ReadLines yields lines lazily, so the file stays open during the loop and is
                // closed when it ends or breaks; each line is split on ';' and must give exactly
                // name, date and comment.
                var lines = File.ReadLines(fileName).Select(a => a.Split(';'));

                foreach (var line in lines)
                {
                    var bday = new BDay();
                    // A line with a wrong field count, or a date that fails to parse, shows an
                    // error and stops the import, but rows added before it are still saved below.
                    if (line.Count() != 3)
                    {
                        MessageBox.Show(strings.MissingElement + line[0]+ "   " + (line.Length > 1 ? line[1] : "") + 
                                        "          " + strings.ImportStopped
                            , strings.Error
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                    bday.Name = line[0];
                    try
                    {
                        // DateTime.Parse uses the current culture, the same one export uses when
                        // it writes Born with ToString().
                        bday.Born = DateTime.Parse(line[1]);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(strings.DateIllegal + line[0] + "   " + line[2] +
                                        "          " + strings.ImportStopped
                            , strings.Error
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    bday.Comment = line[2];
                    _db.Add(bday);

                }
            }
            else
            {
                MessageBox.Show(strings.FilenameEmpty
                        , strings.Error
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // SaveChanges runs on every path, including after a cancelled file choice, when it has
            // nothing to save.
            _db.SaveChanges();
            _db.Dispose();
            FindTodaysHits(listBox1);
        }

        private void CSVFileFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0;
            var language = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
            var filename = strings.CSVFile; 
            // For Swedish a fixed name replaces the resource string as the argument to the
            // RichTextBox form.
            if (language == "sv")
            {
                filename = "CSV Fil se";
            }
            Form f1 = new RichTextBox(filename);
            f1.Text = strings.CSVFileFormat;
            f1.Show();
        }

        private void ConfigureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0;
            Form f = new ConfigureForm();
            // The dialog is modal, and the list is not rebuilt afterwards.
            f.ShowDialog();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void EditDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0; 
            Form f = new EditData();
            f.ShowDialog();
            // Runs after the modal editor closes, so edits made there show in the list.
            FindTodaysHits(listBox1);
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0; 
            var f = new AboutBoxB();
            f.Show();
        }

        private void ExportCSVFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0;
            // Reads through the shared static context; the rows are fetched when the loop below
            // enumerates them.
            var source = _db.BirthDays;
            string fileName = Prompt.ShowDialog(strings.FileName, strings.ExportCSVFile);
            if (fileName != "")
            {
                // AppendText adds to an existing file rather than replacing it, and creates the
                // file when it is absent; each record becomes one name;date;comment line.
                using (StreamWriter outputFile = File.AppendText(fileName))
                {
                    foreach (var s in source)
                    {
                        outputFile.WriteLine(s.Name + ";" + s.Born.ToString() + ";" + s.Comment);
                    }
                }
            }
        }

        private void EnterLicenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0;
            string value = Prompt.ShowDialog(strings.LicenseKey, strings.EnterLicenseKey);
            // The entered text is split on '-', and at least three parts are needed before the
            // first and third are compared.
            var licenseKey = value.Split('-');
            if (licenseKey.Length >= 3 && licenseKey[0].Trim()=="HjYi7P" && licenseKey[2].Trim()=="XwK4G")
            {
                BDayDB _db = new BDayDB();
                // Both Config rows must exist, since [0] on an empty result throws before the null
                // checks below.
                var konfigValue1 = _db.Config.Where(i => i.ConfigKey == "LicenseKey").ToList();
                var konfidValue2 = _db.Config.Where(i => i.ConfigKey == "ExpireDate").ToList();
                // Find by Id returns the tracked entity, so the KeyValue changes below are written
                // by SaveChanges.
                var konfiguration = _db.Config.Find(konfigValue1[0].Id);
                var konfigurationdate = _db.Config.Find(konfidValue2[0].Id);

                if (konfiguration != null)
                {
                    konfiguration.KeyValue = "666";
                    _db.Update(konfiguration);
                    _db.SaveChanges();
                }
                if (konfigurationdate != null)
                {
                    // The expiry is moved 160 years ahead and stored as text in the invariant
                    // culture, as the start reads it.
                    konfigurationdate.KeyValue = Convert.ToString(System.DateTime.Today.AddYears(160), CultureInfo.InvariantCulture);
                    _db.Update(konfigurationdate);
                    _db.SaveChanges();
                }

                _db.Dispose();
            }
            else
            {
                MessageBox.Show(strings.InvalidLicenseKey
                    , strings.Error
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        
        private void DonateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0; 
            Form f1 = new RichTextBox(strings.Donate);
            f1.Text = strings.Donate;
            f1.Show();
        }

        private void ChangeLanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0; 
            Form f1 = new ChangeLanguageForm();
            f1.Show();
        }

        private void FunctionalityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0;
            var language = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
            var filename = strings.Functionality;
            if (language == "sv")
            {
                filename = "Funktionalitet_se";
            }
            Form f1 = new RichTextBox(filename);
            f1.Text = strings.Functionality;
            f1.Show();
        }

        private void GetLicenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0;
            Form f1 = new RichTextBox(strings.LicenseKey);
            f1.Text = strings.LicenseKey;
            f1.Show();
        }

        private void ClearTheDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constants.ShutDownDelay = 0;
            // Nothing is deleted unless the user answers OK.
            if (MessageBox.Show(strings.DeleteDB
                    , strings.DeleteDBHeader
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Information).Equals(DialogResult.OK))
            {
                // Stub entities carrying only Id let a second context delete by key.
                var stubs = new List<BDay>();
                // The Ids are read through the shared static context, while the delete below runs
                // in a new one.
                var allList = _db.BirthDays.OrderBy(b => b.Born).ThenBy(b => b.Name);
                foreach (var all in allList)
                {
                    var bday=new BDay();
                    bday.Id = all.Id;
                    stubs.Add(bday);
                }

                BDayDB db = new BDayDB();
                db.BirthDays.RemoveRange(stubs);
                db.SaveChanges();
                db.Dispose();
                // The rebuilt list finds an empty table, so NoHits becomes true.
                FindTodaysHits(listBox1);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and layout come from the form's resources; the list box allows no selection and
        /// takes no tab stop, and every menu item except File and Help has its Click wired to a
        /// handler here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VALMETROBirthday));
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.changeLanguageToolStripMenuItem = new ToolStripMenuItem();
            this.editDataToolStripMenuItem = new ToolStripMenuItem();
            this.importCSVFileToolStripMenuItem = new ToolStripMenuItem();
            this.exportCSVFileToolStripMenuItem = new ToolStripMenuItem();
            this.configureToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.cSVFileFormatToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.donateToolStripMenuItem = new ToolStripMenuItem();
            this.clearTheDatabaseToolStripMenuItem = new ToolStripMenuItem();
            this.enterLicenseKeyToolStripMenuItem = new ToolStripMenuItem();
            this.getLicenseKeyToolStripMenuItem = new ToolStripMenuItem();
            this.functionalityToolStripMenuItem = new ToolStripMenuItem();
            this.listBox1 = new ListBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.functionalityToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.changeLanguageToolStripMenuItem,
            this.editDataToolStripMenuItem,
            this.importCSVFileToolStripMenuItem,
            this.exportCSVFileToolStripMenuItem,
            this.configureToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // changeLanguageToolStripMenuItem
            // 
            resources.ApplyResources(this.changeLanguageToolStripMenuItem, "changeLanguageToolStripMenuItem");
            this.changeLanguageToolStripMenuItem.Name = "changeLanguageToolStripMenuItem";
            this.changeLanguageToolStripMenuItem.Click += new EventHandler(this.ChangeLanguageToolStripMenuItem_Click);
            // 
            // editDataToolStripMenuItem
            // 
            resources.ApplyResources(this.editDataToolStripMenuItem, "editDataToolStripMenuItem");
            this.editDataToolStripMenuItem.Name = "editDataToolStripMenuItem";
            this.editDataToolStripMenuItem.Click += new EventHandler(this.EditDataToolStripMenuItem_Click);
            // 
            // importCSVFileToolStripMenuItem
            // 
            resources.ApplyResources(this.importCSVFileToolStripMenuItem, "importCSVFileToolStripMenuItem");
            this.importCSVFileToolStripMenuItem.Name = "importCSVFileToolStripMenuItem";
            this.importCSVFileToolStripMenuItem.Click += new EventHandler(this.ImportCSVFileToolStripMenuItem_Click);
            // 
            // exportCSVFileToolStripMenuItem
            // 
            resources.ApplyResources(this.exportCSVFileToolStripMenuItem, "exportCSVFileToolStripMenuItem");
            this.exportCSVFileToolStripMenuItem.Name = "exportCSVFileToolStripMenuItem";
            this.exportCSVFileToolStripMenuItem.Click += new EventHandler(this.ExportCSVFileToolStripMenuItem_Click);
            // 
            // configureToolStripMenuItem
            // 
            resources.ApplyResources(this.configureToolStripMenuItem, "configureToolStripMenuItem");
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Click += new EventHandler(this.ConfigureToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.cSVFileFormatToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.donateToolStripMenuItem,
            this.clearTheDatabaseToolStripMenuItem,
            this.enterLicenseKeyToolStripMenuItem,
            this.getLicenseKeyToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // cSVFileFormatToolStripMenuItem
            // 
            resources.ApplyResources(this.cSVFileFormatToolStripMenuItem, "cSVFileFormatToolStripMenuItem");
            this.cSVFileFormatToolStripMenuItem.Name = "cSVFileFormatToolStripMenuItem";
            this.cSVFileFormatToolStripMenuItem.Click += new EventHandler(this.CSVFileFormatToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // donateToolStripMenuItem
            // 
            resources.ApplyResources(this.donateToolStripMenuItem, "donateToolStripMenuItem");
            this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            this.donateToolStripMenuItem.Click += new EventHandler(this.DonateToolStripMenuItem_Click);
            // 
            // clearTheDatabaseToolStripMenuItem
            // 
            resources.ApplyResources(this.clearTheDatabaseToolStripMenuItem, "clearTheDatabaseToolStripMenuItem");
            this.clearTheDatabaseToolStripMenuItem.Name = "clearTheDatabaseToolStripMenuItem";
            this.clearTheDatabaseToolStripMenuItem.Click += new EventHandler(this.ClearTheDatabaseToolStripMenuItem_Click);
            // 
            // enterLicenseKeyToolStripMenuItem
            // 
            resources.ApplyResources(this.enterLicenseKeyToolStripMenuItem, "enterLicenseKeyToolStripMenuItem");
            this.enterLicenseKeyToolStripMenuItem.Name = "enterLicenseKeyToolStripMenuItem";
            this.enterLicenseKeyToolStripMenuItem.Click += new EventHandler(this.EnterLicenseKeyToolStripMenuItem_Click);
            // 
            // getLicenseKeyToolStripMenuItem
            // 
            resources.ApplyResources(this.getLicenseKeyToolStripMenuItem, "getLicenseKeyToolStripMenuItem");
            this.getLicenseKeyToolStripMenuItem.Name = "getLicenseKeyToolStripMenuItem";
            this.getLicenseKeyToolStripMenuItem.Click += new EventHandler(this.GetLicenseKeyToolStripMenuItem_Click);
            // 
            // functionalityToolStripMenuItem
            // 
            resources.ApplyResources(this.functionalityToolStripMenuItem, "functionalityToolStripMenuItem");
            this.functionalityToolStripMenuItem.Name = "functionalityToolStripMenuItem";
            this.functionalityToolStripMenuItem.Click += new EventHandler(this.FunctionalityToolStripMenuItem_Click);
            // 
            // listBox1
            // 
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.BackColor = SystemColors.Info;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = SelectionMode.None;
            this.listBox1.TabStop = false;
            // 
            // VALMETROBirthday
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "VALMETROBirthday";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
