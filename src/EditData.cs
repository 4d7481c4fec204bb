/*
 * Shows every stored BDay in a read-only grid sorted by name and opens an InputData dialog for the
 * clicked row, or for a placeholder person when the table is empty. LoadData reads through a fresh
 * BDayDB context, copies the rows into a list bound to the grid and sets the shared
 * Constants.NoHits flag. SetColumns must run after each binding, since it finds the generated
 * columns by the BDay property names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Birthday.Properties;

namespace Birthday
{
    public class EditData : Form
    {
        private DataGridView dataGridView1;
        private Label label1;
        private IContainer components = null;

        public EditData()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.Manual;
            var width = Screen.FromControl(this).Bounds.Width;
            // A screen 1920 wide gives 960 - 420 = 540; a screen narrower than 840 gives a
            // negative value, which is clamped to 0.
            width = width/2 - 420;
            if (width < 0)
                width = 0;
            Location = new Point(width, 200);
            LoadData(dataGridView1);
            SetColumns(dataGridView1);
            // Mono's grid generates its columns again when the form loads, so they are set again.
            Load += (sender, e) => SetColumns(dataGridView1);
            // NoHits was just set by LoadData, so an empty table opens the editor at once with a
            // placeholder.
            if (Constants.NoHits)
            {
                DataGridView1_CellContentClick("" ,new DataGridViewCellEventArgs(1, 1));
            }
        }

        private void SetColumns(DataGridView dataGrid)
        {
            dataGrid.Columns["Id"].Visible = false;
            dataGrid.Columns["Name"].Width = 200;
            dataGrid.Columns["Name"].HeaderText= strings.ListName;
            dataGrid.Columns["Born"].HeaderText= strings.ListBorn;
            dataGrid.Columns["Born"].Width = 150;
            dataGrid.Columns["Comment"].Width = 370;
            dataGrid.Columns["Comment"].HeaderText = strings.ListComment;
        }

        static readonly BDayDB _db = new BDayDB();

        private void LoadData(DataGridView dataGrid)
        {
            var _db = new BDayDB();
            var allList = new List<BDay>();
            var query = _db.BirthDays.OrderBy(b => b.Name);
            foreach (var item in query)
            {
                // The copies keep the bound rows apart from the context that is disposed at the
                // end of this method.
                var newItem = new BDay
                {
                    Id = item.Id,
                    Name = item.Name,
                    Born = item.Born,
                    Comment = item.Comment
                };
                allList.Add(newItem);
            }
            dataGrid.DataSource = allList;
            // Kept in step with the table, so a person saved here is opened, not the placeholder.
            Constants.NoHits = allList.Count == 0;
            _db.Dispose();
        }

        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            BDay bday;
            if (Constants.NoHits)
            {
                bday = new BDay(strings.PersonName, DateTime.Today, "");
            }
            else
            {
                var rowIndex = e.RowIndex;
                // A click on the header row gives -1, which has no record behind it.
                if (rowIndex < 0)
                    return;
                var row = dataGridView1.Rows[rowIndex];
                bday = row.DataBoundItem as BDay;
            }

            Form f = new InputData(bday, e.RowIndex);
            f.ShowDialog();
            // Clearing the source first makes the grid drop its old columns before the new list is
            // bound and SetColumns applies widths and titles again.
            dataGridView1.DataSource = null;
            LoadData(dataGridView1);
            SetColumns(dataGridView1);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditData));
            this.dataGridView1 = new DataGridView();
            this.label1 = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ActiveCaption;
            this.dataGridView1.CausesValidation = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = SystemColors.ActiveCaption;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.DataGridView1_CellContentClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // EditData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "EditData";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
