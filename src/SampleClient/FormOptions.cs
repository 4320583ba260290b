using System;
using System.Drawing;
using System.Windows.Forms;

namespace SampleClient
{
    /// <summary>
    /// The "More Options" dialog: OK stores the disc options in the job that SendJob later
    /// writes; Cancel leaves the job as it was.
    /// </summary>
    public class FormOptions : Form
    {
        private JobFile myJob;
        private CheckBox checkBoxCloseDisc;
        private CheckBox checkBoxVerifyDisc;
        private CheckBox checkBoxRejectIfNotBlank;

        public FormOptions(Robot robotIn, JobFile jobIn)
        {
            myJob = jobIn;
            checkBoxCloseDisc = new CheckBox { Text = "Close Disc", Checked = myJob.CloseDisc, Location = new Point(12, 12), AutoSize = true };
            checkBoxVerifyDisc = new CheckBox { Text = "Verify Disc", Checked = myJob.VerifyDisc, Location = new Point(12, 38), AutoSize = true };
            checkBoxRejectIfNotBlank = new CheckBox { Text = "Reject If Not Blank", Checked = myJob.RejectIfNotBlank, Location = new Point(12, 64), AutoSize = true };
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(12, 96) };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(93, 96) };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Controls.AddRange(new Control[] { checkBoxCloseDisc, checkBoxVerifyDisc, checkBoxRejectIfNotBlank, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(190, 131);
            Text = "More Options";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            myJob.CloseDisc = checkBoxCloseDisc.Checked;
            myJob.VerifyDisc = checkBoxVerifyDisc.Checked;
            myJob.RejectIfNotBlank = checkBoxRejectIfNotBlank.Checked;
        }
    }
}
