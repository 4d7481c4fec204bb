/*
 * Fills two text boxes from the stored ShowNumberODays and ShutDownDelay settings. OK checks both
 * values, saves them to the database, copies them into Constants and closes. Cancel, or Esc
 * through CancelButton, closes without saving. The tooltips do two jobs: they describe each box,
 * and ReadValue appends them to its error message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Birthday.Properties;

namespace Birthday
{
    public class ConfigureForm : Form
    {
        private Label LBLShowDays;
        private Label LBLShutDownDelay;
        private TextBox TBShowDays;
        private TextBox TBShutDownDelay;
        private ToolTip TTConfigure;
        private Button BTOK;
        private Button BTCancel;
        private IContainer components = null;

        public ConfigureForm()
        {
            InitializeComponent();
            // Read from the strings resource, so the text follows the current UI culture.
            LBLShowDays.Text = strings.ShowDaysAdvance;
            // The stored values, since the menu handler has already set Constants.ShutDownDelay
            // to 0.
            using (var db = new BDayDB())
            {
                TBShowDays.Text = db.GetConfig("ShowNumberODays");
                TBShutDownDelay.Text = db.GetConfig("ShutDownDelay");
            }
            // Must be set before any OK click, because ReadValue puts this text into its error
            // message.
            TTConfigure.SetToolTip(TBShowDays, strings.ShowNoODayTT1 + strings.ShowNoODayTT2);
            TTConfigure.SetToolTip(TBShutDownDelay, strings.ShutDownDelayTT);
        }

        /// <summary>
        /// Stores both values, or neither when one is not a whole number of 0 or more.
        /// </summary>
        private void BTOK_Click(object sender, EventArgs e)
        {
            // The || stops at the first invalid box, so only one message shows and the form stays
            // open for correction.
            if (!ReadValue(TBShowDays, out var days) || !ReadValue(TBShutDownDelay, out var delay))
                return;
            using (var db = new BDayDB())
            {
                // Both rows are written before Constants changes, so a failing save leaves the
                // in-memory settings as they were.
                db.SetConfig("ShowNumberODays", days.ToString());
                db.SetConfig("ShutDownDelay", delay.ToString());
            }
            Constants.ShowNumberODays = days;
            // A main-window timer that has not fired yet reads this value when it ticks, so a
            // positive delay here makes it close the window.
            Constants.ShutDownDelay = delay;
            Close();
        }

        /// <summary>
        /// An invalid value shows the message followed by its box's tooltip.
        /// </summary>
        private bool ReadValue(TextBox box, out int value)
        {
            // "7" passes. "-1" fails the range check, and "", "abc" or "2147483648" fail TryParse,
            // which leaves value at 0.
            if (int.TryParse(box.Text, out value) && value >= 0)
                return true;
            // Both boxes share the ShutDownValueInvalid text, so the tooltip is what tells the
            // user which box is wrong.
            MessageBox.Show(strings.ShutDownValueInvalid + TTConfigure.GetToolTip(box)
                , strings.Error
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void BTCancel_Click(object sender, EventArgs e)
        {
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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigureForm));
            this.LBLShowDays = new Label();
            this.LBLShutDownDelay = new Label();
            this.TBShowDays = new TextBox();
            this.TBShutDownDelay = new TextBox();
            this.TTConfigure = new ToolTip(components);
            this.BTOK = new Button();
            this.BTCancel = new Button();
            this.SuspendLayout();
            // 
            // LBLShowDays
            // 
            resources.ApplyResources(this.LBLShowDays, "LBLShowDays");
            this.LBLShowDays.Name = "LBLShowDays";
            // 
            // LBLShutDownDelay
            // 
            resources.ApplyResources(this.LBLShutDownDelay, "LBLShutDownDelay");
            this.LBLShutDownDelay.Name = "LBLShutDownDelay";
            // 
            // TBShowDays
            // 
            resources.ApplyResources(this.TBShowDays, "TBShowDays");
            this.TBShowDays.Name = "TBShowDays";
            // 
            // TBShutDownDelay
            // 
            resources.ApplyResources(this.TBShutDownDelay, "TBShutDownDelay");
            this.TBShutDownDelay.Name = "TBShutDownDelay";
            // 
            // BTOK
            // 
            resources.ApplyResources(this.BTOK, "BTOK");
            this.BTOK.Name = "BTOK";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new EventHandler(this.BTOK_Click);
            // 
            // BTCancel
            // 
            resources.ApplyResources(this.BTCancel, "BTCancel");
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new EventHandler(this.BTCancel_Click);
            // 
            // ConfigureForm
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.BTOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BTCancel;
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.TBShutDownDelay);
            this.Controls.Add(this.TBShowDays);
            this.Controls.Add(this.LBLShutDownDelay);
            this.Controls.Add(this.LBLShowDays);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ConfigureForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
