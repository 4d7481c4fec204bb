using System.Windows.Forms;
using System.ComponentModel;

namespace Birthday
{
    partial class InputData
    {
        private Label LBLName;
        private Button BTSave;
        private Button BTCancel;
        private TextBox TBName;
        private ToolTip TTName;
        private TextBox TBBorn;
        private ToolTip TTBorn;
        private TextBox TBComment;
        private ToolTip TTComment;
        private Label LBLBorn;
        private Label LBLComment;
        private Button BTSaveNew;
        private Button BTDelete;
        private IContainer components = null;

        /// <summary>
        /// Ryd op i alle brugte ressourcer.
        /// </summary>
        /// <param name="disposing">sand, hvis administrerede ressourcer skal bortskaffes; ellers falsk.</param>
        protected override void Dispose(bool disposing)
        {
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputData));
            this.LBLName = new Label();
            this.BTSave = new Button();
            this.BTCancel = new Button();
            this.TBName = new TextBox();
            this.TTName = new ToolTip(components);
            this.TBBorn = new TextBox();
            this.TTBorn = new ToolTip(components);
            this.TBComment = new TextBox();
            this.TTComment = new ToolTip(components);
            this.LBLBorn = new Label();
            this.LBLComment = new Label();
            this.BTSaveNew = new Button();
            this.BTDelete = new Button();
            this.SuspendLayout();
            // 
            // LBLName
            // 
            resources.ApplyResources(this.LBLName, "LBLName");
            this.LBLName.Name = "LBLName";
            // 
            // BTSave
            // 
            resources.ApplyResources(this.BTSave, "BTSave");
            this.BTSave.Name = "BTSave";
            this.BTSave.UseVisualStyleBackColor = true;
            this.BTSave.Click += new System.EventHandler(this.BTSave_Click);
            // 
            // BTCancel
            // 
            resources.ApplyResources(this.BTCancel, "BTCancel");
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // TBName
            // 
            resources.ApplyResources(this.TBName, "TBName");
            this.TBName.Name = "TBName";
            // 
            // TBBorn
            // 
            resources.ApplyResources(this.TBBorn, "TBBorn");
            this.TBBorn.Name = "TBBorn";
            // 
            // TBComment
            // 
            resources.ApplyResources(this.TBComment, "TBComment");
            this.TBComment.Name = "TBComment";
            // 
            // LBLBorn
            // 
            resources.ApplyResources(this.LBLBorn, "LBLBorn");
            this.LBLBorn.Name = "LBLBorn";
            // 
            // LBLComment
            // 
            resources.ApplyResources(this.LBLComment, "LBLComment");
            this.LBLComment.Name = "LBLComment";
            // 
            // BTSaveNew
            // 
            resources.ApplyResources(this.BTSaveNew, "BTSaveNew");
            this.BTSaveNew.Name = "BTSaveNew";
            this.BTSaveNew.UseVisualStyleBackColor = true;
            this.BTSaveNew.Click += new System.EventHandler(this.BTSaveNew_Click);
            // 
            // BTDelete
            // 
            resources.ApplyResources(this.BTDelete, "BTDelete");
            this.BTDelete.Name = "BTDelete";
            this.BTDelete.UseVisualStyleBackColor = true;
            this.BTDelete.Click += new System.EventHandler(this.BTDelete_Click);
            // 
            // InputData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.BTDelete);
            this.Controls.Add(this.BTSaveNew);
            this.Controls.Add(this.LBLComment);
            this.Controls.Add(this.LBLBorn);
            this.Controls.Add(this.TBComment);
            this.Controls.Add(this.TBBorn);
            this.Controls.Add(this.TBName);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.BTSave);
            this.Controls.Add(this.LBLName);
            this.Name = "InputData";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
