/*
 * Edits one BDay record in a form. The constructor fills the name, date and comment boxes from the
 * record and sets their tooltips. Save and save-and-new write only when some box text differs from
 * the record: they copy all three boxes into it, then call Update and SaveChanges on a new BDayDB
 * context. Save-and-new then blanks the same record in place for the next entry, and delete
 * removes the row by its Id and closes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Birthday
{
    public partial class InputData : Form
    {
        /// <summary>
        /// Because this field is static, every InputData instance shares the record from the latest
        /// constructor, and the handlers change that record in place.
        /// </summary>
        private static BDay bd;

        public InputData(BDay person, int index)
        {
            InitializeComponent();
            InputData.bd = person;
            // init input fields
            TBName.Text = person.Name;
            TTName.SetToolTip(TBName, Properties.strings.InputName);
            TTName.InitialDelay = 10;
            TTName.ReshowDelay = 50;

            // Shown as day-month-year, and read back in that format whatever the language.
            TBBorn.Text = person.Born.ToString("dd-MM-yyyy");
            TTBorn.SetToolTip(TBBorn, Properties.strings.InputBorn);
            TTBorn.InitialDelay = 10;
            TTBorn.ReshowDelay = 50;

            TBComment.Text = person.Comment;
            TTComment.SetToolTip(TBComment, Properties.strings.InputComment);
            TTComment.InitialDelay = 10;
            TTComment.ReshowDelay = 50;
        }

        private void BTSave_Click(object sender, EventArgs e)
        {
            // The date box is compared with the record's date in the display format, so typing
            // 1-2-2000 over 01-02-2000 counts as a change, even though ParseExact reads both as
            // the same day.
            if (TBName.Text != bd.Name || TBBorn.Text != bd.Born.ToString("dd-MM-yyyy") || TBComment.Text != bd.Comment)
            {
                // access to db
                BDayDB bDayDB = new BDayDB();
                // ParseExact throws FormatException on text it cannot read as a date; nothing
                // here catches it.
                bd.Born = DateTime.ParseExact(TBBorn.Text, "d-M-yyyy", CultureInfo.InvariantCulture);
                bd.Comment = TBComment.Text;
                bd.Name = TBName.Text;
                // Update db
                bDayDB.BirthDays.Update(bd);
                bDayDB.SaveChanges();
                bDayDB.Dispose();
            }
            Close();
        }

        private void BTCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTSaveNew_Click(object sender, EventArgs e)
        {
            if (TBName.Text != bd.Name || TBBorn.Text != bd.Born.ToString("dd-MM-yyyy") || TBComment.Text != bd.Comment)
            {
                // access to db
                BDayDB bDayDB = new BDayDB();
                bd.Born = DateTime.ParseExact(TBBorn.Text, "d-M-yyyy", CultureInfo.InvariantCulture);
                bd.Comment = TBComment.Text;
                bd.Name = TBName.Text;
                // Update db
                bDayDB.BirthDays.Update(bd);
                bDayDB.SaveChanges();
                bDayDB.Dispose();
            }

            // Id 0 and a date shown as 01-01-1001 make the blanked record match the cleared boxes,
            // so pressing save again without typing writes nothing.
            bd.Id = 0;
            bd.Born = new DateTime(1001, 1, 1);
            bd.Comment = "";
            bd.Name = "";
            TBBorn.Text = "01-01-1001";
            TBComment.Text = "";
            TBName.Text = "";
            TBName.Focus();
        }

        private void BTDelete_Click(object sender, EventArgs e)
        {
            // access to db
            BDayDB bDayDB = new BDayDB();

            // Only the key is needed: a stub with that Id is attached and marked removed, and no
            // check or prompt comes first.
            BDay entity = new BDay { Id = bd.Id };
            bDayDB.BirthDays.Attach(entity);
            bDayDB.BirthDays.Remove(entity);
            bDayDB.SaveChanges();
            bDayDB.Dispose();
        
            Close();
        }
    }
}
