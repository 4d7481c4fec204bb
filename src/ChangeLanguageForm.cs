/*
 * Preselects the radio button that matches the thread culture's language. On OK it stores the
 * chosen two-letter code under the Language setting, applies it to the current thread and closes.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Birthday
{
    public class ChangeLanguageForm : Form
    {
        private RadioButton RBDanish;
        private RadioButton RBEnglish;
        private RadioButton RBSwedish;
        private Button BTOK;
        private IContainer components = null;

        public ChangeLanguageForm()
        {
            InitializeComponent();
            var language = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
            RBDanish.Checked = language == "da";
            RBSwedish.Checked = language == "sv";
            // Any other language falls back to English. For example, "de" leaves Danish and
            // Swedish unchecked, so English is selected.
            RBEnglish.Checked = !RBDanish.Checked && !RBSwedish.Checked;
        }

        /// <summary>
        /// Stores the language and applies it: texts read from now on use it, and the menus of
        /// the main window follow at the next start.
        /// </summary>
        private void BTOK_Click(object sender, EventArgs e)
        {
            // Stores "en" rather than "" for English, so later starts no longer follow the
            // machine's language.
            var language = RBDanish.Checked ? "da" : RBSwedish.Checked ? "sv" : "en";
            using (var db = new BDayDB())
            {
                // SetConfig uses Single, so the Language row that Program.Start creates must
                // exist.
                db.SetConfig("Language", language);
            }
            // Runs after the save, and ApplyLanguage maps the code to da-DK, sv-SE or en-GB for
            // both culture properties.
            Program.ApplyLanguage(language);
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChangeLanguageForm));
            this.RBDanish = new RadioButton();
            this.RBEnglish = new RadioButton();
            this.RBSwedish = new RadioButton();
            this.BTOK = new Button();
            this.SuspendLayout();
            // 
            // RBDanish
            // 
            resources.ApplyResources(this.RBDanish, "RBDanish");
            this.RBDanish.Name = "RBDanish";
            // 
            // RBEnglish
            // 
            resources.ApplyResources(this.RBEnglish, "RBEnglish");
            this.RBEnglish.Name = "RBEnglish";
            // 
            // RBSwedish
            // 
            resources.ApplyResources(this.RBSwedish, "RBSwedish");
            this.RBSwedish.Name = "RBSwedish";
            // 
            // BTOK
            // 
            resources.ApplyResources(this.BTOK, "BTOK");
            this.BTOK.Name = "BTOK";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new EventHandler(this.BTOK_Click);
            // 
            // ChangeLanguageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.BTOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.RBSwedish);
            this.Controls.Add(this.RBEnglish);
            this.Controls.Add(this.RBDanish);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ChangeLanguageForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
