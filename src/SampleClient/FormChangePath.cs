using System;
using System.Drawing;
using System.Windows.Forms;

namespace SampleClient
{
    /// <summary>
    /// Edits a file's place on the disc; PathTo holds the edited place after OK.
    /// </summary>
    public class FormChangePath : Form
    {
        private TextBox textBoxPath;
        public string PathTo;

        public FormChangePath(string pathIn)
        {
            PathTo = pathIn;
            textBoxPath = new TextBox { Text = pathIn, Location = new Point(12, 12), Size = new Size(360, 20) };
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 42) };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(297, 42) };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Controls.AddRange(new Control[] { textBoxPath, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(384, 77);
            Text = "Location On Disc";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PathTo = textBoxPath.Text;
        }
    }
}
