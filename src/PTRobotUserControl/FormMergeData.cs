using System;
using System.Windows.Forms;

namespace PTRobotUserControl
{
    /// <summary>
    /// The merge field values, one per line. The control keeps one instance, so OK keeps what
    /// was entered for the next opening and Cancel puts the last kept text back.
    /// </summary>
    public class FormMergeData : Form
    {
        private TextBox textBoxMergeFields;
        private Button buttonOK;
        private Button buttonCancel;
        private string MergeFields = "";

        public FormMergeData()
        {
            textBoxMergeFields = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(300, 150) };
            buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(156, 172) };
            buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(237, 172) };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            ClientSize = new System.Drawing.Size(324, 207);
            Controls.Add(textBoxMergeFields);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Text = "Merge Fields";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            MergeFields = textBoxMergeFields.Text;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            textBoxMergeFields.Text = MergeFields;
        }
    }
}
