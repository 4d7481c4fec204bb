/*
 * Builds a fixed-border dialog from its resources, then replaces the texts of its four text
 * controls with values read from the running assembly. OK, or Enter through AcceptButton, closes
 * it.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Birthday
{
    /// <summary>
    /// Shows the product name, version, copyright and description that the project sets as
    /// assembly attributes.
    /// </summary>
    public class AboutBoxB : Form
    {
        private Label LBLProductName;
        private Label LBLVersion;
        private Label LBLCopyright;
        private TextBox TBDescription;
        private Button BTOK;
        private IContainer components = null;

        public AboutBoxB()
        {
            // Must run first, because the label and box fields stay null until it creates them.
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            LBLProductName.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            LBLVersion.Text = "Version " + assembly.GetName().Version;
            LBLCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            TBDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
        }

        private void BTOK_Click(object sender, EventArgs e)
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutBoxB));
            this.LBLProductName = new Label();
            this.LBLVersion = new Label();
            this.LBLCopyright = new Label();
            this.TBDescription = new TextBox();
            this.BTOK = new Button();
            this.SuspendLayout();
            // 
            // LBLProductName
            // 
            resources.ApplyResources(this.LBLProductName, "LBLProductName");
            this.LBLProductName.Name = "LBLProductName";
            // 
            // LBLVersion
            // 
            resources.ApplyResources(this.LBLVersion, "LBLVersion");
            this.LBLVersion.Name = "LBLVersion";
            // 
            // LBLCopyright
            // 
            resources.ApplyResources(this.LBLCopyright, "LBLCopyright");
            this.LBLCopyright.Name = "LBLCopyright";
            // 
            // TBDescription
            // 
            resources.ApplyResources(this.TBDescription, "TBDescription");
            this.TBDescription.Name = "TBDescription";
            this.TBDescription.ReadOnly = true;
            this.TBDescription.TabStop = false;
            // 
            // BTOK
            // 
            resources.ApplyResources(this.BTOK, "BTOK");
            this.BTOK.Name = "BTOK";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new EventHandler(this.BTOK_Click);
            // 
            // AboutBoxB
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.BTOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.TBDescription);
            this.Controls.Add(this.LBLCopyright);
            this.Controls.Add(this.LBLVersion);
            this.Controls.Add(this.LBLProductName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "AboutBoxB";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
