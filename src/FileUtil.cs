/*
 * Asks for a file with an open-file dialog and returns its path; an empty string comes back on
 * cancel, and also when the chosen name is empty, after an error box.
 */
using System;
using System.Windows.Forms;
using Birthday.Properties;

namespace Birthday
{
    class FileUtil
    {
        public string GetFilename(string type)
        {
            string returnString;
            using (OpenFileDialog openfile = new OpenFileDialog())
            {
                openfile.DefaultExt = "*.txt";
                openfile.Title = strings.InCSVFileName;
                if (openfile.ShowDialog() == DialogResult.OK)
                {
                    returnString = openfile.FileName;
                    if (String.IsNullOrEmpty(returnString))
                    {
                        MessageBox.Show(strings.InCSVFileNameError
                        , strings.Error
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        return returnString;
                    }
                }
                // The import handler treats this empty string as no file chosen.
                return "";
            }
        }
    }
}
