using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Birthday.Properties;

namespace Birthday
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run(CreateMainWindow());
        }

        /// <summary>
        /// Creates the database on first start, loads the settings into Constants, applies the
        /// stored language and checks the licence.
        /// </summary>
        internal static void Start()
        {
            using (var db = new BDayDB())
            {
                if (db.Database.EnsureCreated())
                {
                    // A new database starts a trial period of 30 days. Dates are stored in the
                    // invariant culture, so a change of language cannot change how they read.
                    var expireDate = Convert.ToString(DateTime.Today.AddDays(30), CultureInfo.InvariantCulture);
                    foreach (var (key, value) in new[] { ("LicenseKey", "0"), ("ExpireDate", expireDate),
                        ("ShowNumberODays", "14"), ("ShutDownDelay", "0"), ("Language", "") })
                    {
                        db.Config.Add(new Konfiguration { ConfigKey = key, KeyValue = value });
                    }
                    db.SaveChanges();
                }
                ApplyLanguage(db.GetConfig("Language"));
                Constants.ShowNumberODays = int.Parse(db.GetConfig("ShowNumberODays"));
                Constants.ShutDownDelay = int.Parse(db.GetConfig("ShutDownDelay"));
                CheckLicense(db);
            }
        }

        /// <summary>
        /// "da", "en" or "sv"; "" takes the machine's language when it is one of them, else
        /// English.
        /// </summary>
        internal static void ApplyLanguage(string language)
        {
            if (language == "")
                language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            var culture = new CultureInfo(language == "da" ? "da-DK" : language == "sv" ? "sv-SE" : "en-GB");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        private static void CheckLicense(BDayDB db)
        {
            var expireDate = DateTime.Parse(db.GetConfig("ExpireDate"), CultureInfo.InvariantCulture);
            if (expireDate < DateTime.Today)
            {
                Constants.LicenseKey = -1;
                MessageBox.Show(strings.PrgExpired1 + expireDate.ToShortDateString() + strings.PrgExpired2
                    , strings.ExpiredLicense
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Constants.LicenseKey = int.Parse(db.GetConfig("LicenseKey"));
            // 666 is the value the licence handler stores for a valid key.
            if (Constants.LicenseKey != 666)
            {
                MessageBox.Show(strings.LicenseExpiredCount + (expireDate - DateTime.Today).Days + strings.LicenseExpiredCountDay
                    , strings.LicenseKey
                    , MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// With a shutdown delay the window closes itself after that many seconds, unless a menu
        /// handler has set the delay to 0 by then.
        /// </summary>
        internal static Form CreateMainWindow()
        {
            var form = new VALMETROBirthday();
            if (Constants.ShutDownDelay > 0)
            {
                var timer = new System.Windows.Forms.Timer { Interval = Constants.ShutDownDelay * 1000 };
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    if (Constants.ShutDownDelay > 0)
                        form.Close();
                };
                timer.Start();
            }
            return form;
        }
    }
}
