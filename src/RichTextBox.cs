/*
 * Displays one of several RTF documents from the resources in a read-only window, chosen by a text
 * key passed to the constructor. The key must match a case exactly; an unknown key leaves the box
 * empty but still read-only. The parameterless constructor only builds the layout and leaves the
 * box empty and editable. Within this namespace the class name hides the Windows Forms control of
 * the same name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Birthday
{
    public class RichTextBox : Form
    {
        /// <summary>
        /// Fully qualified because inside this class and namespace a plain RichTextBox names this
        /// form.
        /// </summary>
        private System.Windows.Forms.RichTextBox RTFTextBox1;
        private IContainer components = null;

        public RichTextBox()
        {
            InitializeComponent();
        }

        public RichTextBox(string text)
        {
            InitializeComponent();

            // Selecting everything first makes the assignment to SelectedRtf replace the whole
            // content with the parsed RTF.
            RTFTextBox1.SelectAll();

            switch (text)
            {
                case "Donate":
                    RTFTextBox1.SelectedRtf = Properties.Resources.Donate;
                    break;

                case "Doner":
                    RTFTextBox1.SelectedRtf = Properties.Resources.Doner;
                    break;

                case "Donera":
                    RTFTextBox1.SelectedRtf = Properties.Resources.Donera;
                    break;

                case "Functionality":
                    RTFTextBox1.SelectedRtf = Properties.Resources.Functionality;
                    break;

                case "Funktionalitet":
                    RTFTextBox1.SelectedRtf = Properties.Resources.Funktionalitet;
                    break;

                case "Funktionalitet_se":
                    RTFTextBox1.SelectedRtf = Properties.Resources.Funktionalitet_se;
                    break;

                case "CSV File":
                    RTFTextBox1.SelectedRtf = Properties.Resources.CSVFileFormat;
                    break;

                case "CSV Fil":
                    RTFTextBox1.SelectedRtf = Properties.Resources.CSVFilFormat;
                    break;

                case "CSV Fil se":
                    RTFTextBox1.SelectedRtf = Properties.Resources.CSVFilFormat_se;
                    break;

                case "License key":
                    RTFTextBox1.SelectedRtf = Properties.Resources.License_key;
                    break;

                case "Licens nøgle":
                    RTFTextBox1.SelectedRtf = Properties.Resources.License_nøgle;
                    break;

                case "Licensnyckel":
                    RTFTextBox1.SelectedRtf = Properties.Resources.License_nyckel;
                    break;
            }
            RTFTextBox1.ReadOnly = true;
            // Puts the caret at the start with nothing selected after the content has been loaded.
            RTFTextBox1.Select(0, 0);
        }

        /// <summary>
        /// Ryd op i alle brugte ressourcer.
        /// </summary>
        /// <param name="disposing">sand, hvis administrerede ressourcer skal bortskaffes; ellers falsk.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Krævet metode til designerunderstøttelse - indhold i metoden må ikke redigeres
        /// med kodeeditoren.
        /// </summary>
        private void InitializeComponent()
        {
            this.RTFTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // RTFTextBox1
            // 
            this.RTFTextBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.RTFTextBox1.Location = new Point(12, 12);
            this.RTFTextBox1.Name = "RTFTextBox1";
            this.RTFTextBox1.Size = new Size(713, 364);
            this.RTFTextBox1.TabIndex = 0;
            this.RTFTextBox1.Text = "";
            // 
            // RichTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(725, 374);
            this.Controls.Add(this.RTFTextBox1);
            this.Name = "RichTextBox";
            this.Text = "Text";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
