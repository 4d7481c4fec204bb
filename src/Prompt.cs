/*
 * Shows a modal box with a label and a one-line text field, and returns the typed text when OK or
 * Enter closes it.
 */
using System.Windows.Forms;

namespace Birthday
{
    public static class Prompt
    {
        public static string ShowDialog(string text, string caption)
        {
            Form prompt = new Form()
            {
                Width = 500,
                Height = 150,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = caption,
                StartPosition = FormStartPosition.CenterScreen
            };
            Label textLabel = new Label() { Left = 50, Top = 20, Text = text, AutoSize = true };
            TextBox textBox = new TextBox() { Left = 50, Top = 50, Width = 400 };
            Button confirmation = new Button() { Text = "Ok", Left = 350, Width = 100, Top = 70, DialogResult = DialogResult.OK };
            confirmation.Click += (sender, e) => { prompt.Close(); };
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(textLabel);
            prompt.AcceptButton = confirmation;

            // Closing with the window's close button yields Cancel, so the result is an empty
            // string, the same as confirming an empty field; the text is read before Dispose.
            var answer = prompt.ShowDialog() == DialogResult.OK ? textBox.Text : "";
            prompt.Dispose();
            return answer;
        }
    }
}
