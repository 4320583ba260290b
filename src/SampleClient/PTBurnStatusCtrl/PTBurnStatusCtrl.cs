/*
 * Shows the live status of one robot whose status file sits on a server share, and sends job
 * messages back to that server. SetRobot binds the control to a robot, builds the status file
 * path, picks a picture and does a first refresh. A timer started in the Load handler then calls
 * UpdateRobotUI and UpdateJobList on each tick. The job list and drive rows are rebuilt from the
 * shared myStatusFile and CurrentRobot fields. Selecting a job shows its disc counts and times,
 * Send writes a .ptm message file into the server's job folder, and Drive Stats pops up the
 * counters for each drive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MPTRobot;

namespace SampleClient.PTBurnStatusCtrl
{
    public partial class PTBurnStatusCtrl : UserControl
    {
        /// <summary>
        /// CurrentRobot and myStatusFile are set together in SetRobot and cleared together on a
        /// null robot. Code that reads one of them after checking only the other relies on that
        /// pairing.
        /// </summary>
        private Robot CurrentRobot;
        private StatusFile myStatusFile;
        /// <summary>
        /// Server is kept after the first robot is set, even when a null robot is passed later, and
        /// is used again to build the message path in the Send handler.
        /// </summary>
        private string Server;
        /// <summary>
        /// Full path of the robot's status file. For example, server "S1" and a robot status file
        /// named "R1" give \\S1\PTBurnJobs\Status\R1.
        /// </summary>
        private string StatusFile;

        public PTBurnStatusCtrl()
        {
            // InitializeComponent also wires the Load, Tick, click and selection handlers. The
            // timer is not started here but in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Switches the display to a new robot, or to none. serverIn is the machine name placed
        /// after the leading backslashes of every share path built later.
        /// </summary>
        public void SetRobot(Robot currentRobotIn, String serverIn)
        {
            String bitmapFilename;
            Image image;

            // A null robot disables both group boxes and blanks the picture and name. The robot
            // and its status file are dropped too, so the timer shows no earlier robot again.
            if (currentRobotIn == null)
            {
                groupBox3.Enabled = false;
                groupBox4.Enabled = false;
                CurrentRobot = null;
                myStatusFile = null;
                pictureBoxRobot.Image = null;
                labelRobotName.Text = "None";
                labelRobotDetails.Text = "";
            }
            else
            {
                groupBox3.Enabled = true;
                groupBox4.Enabled = true;
                CurrentRobot = currentRobotIn;
                Server = serverIn;
                StatusFile = @"\\" + Server + @"\PTBurnJobs\Status\" + CurrentRobot.StatusFile;

                // A new StatusFile is built on every call, so no jobs or drives from the previous
                // robot carry over.
                myStatusFile = new StatusFile(StatusFile);

                // The picture is chosen by robot type from an Images folder beside the executable.
                // Any type not listed here maps to NoneFound.png.
                if (CurrentRobot.RobotType == RobotType.ROBOT_DISCPUBLISHERII)
                    bitmapFilename = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Images\DPII.png";
                else if (CurrentRobot.RobotType == RobotType.ROBOT_DISCPUBLISHER_SE)
                    bitmapFilename = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Images\DPSE.png";
                else if (CurrentRobot.RobotType == RobotType.ROBOT_DISCPUBLISHER_XRP)
                    bitmapFilename = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Images\DPXRP.png";
                else if (CurrentRobot.RobotType == RobotType.ROBOT_DISCPUBLISHERPRO)
                    bitmapFilename = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Images\DPPRO.png";
                else if (CurrentRobot.RobotType == RobotType.ROBOT_RACKMOUNT_DPII)
                    bitmapFilename = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Images\DPXR.png";
                else
                    bitmapFilename = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Images\NoneFound.png";

                // If the chosen image file does not exist, the picture box keeps whatever image it
                // already had.
                if(System.IO.File.Exists(bitmapFilename))
                {
                    // Image.FromFile keeps the file open until the Image is disposed, so the
                    // earlier robot's picture is disposed when it is replaced.
                    image = Image.FromFile(bitmapFilename);
                    if (pictureBoxRobot.Image != null)
                        pictureBoxRobot.Image.Dispose();
                    pictureBoxRobot.Image = image;
                }

                // Clearing first means UpdateJobList has nothing to prune and fills the list only
                // with the new robot's jobs.
                listViewJobs.Items.Clear();
                // The file is refreshed before both update calls so they read the new robot's
                // data. With the list just cleared nothing is selected, so the selected-job labels
                // stay as they were.
                myStatusFile.Refresh();
                UpdateJobList();
                UpdateRobotUI();
            }
        }

        private void listViewJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelectedJob();
        }

        /// <summary>
        /// Maps a drive's state to the progress bar text and value and to a details line such as
        /// "Job 7 Disc 3". Convert.ToInt32 on a fractional number rounds half to even, so 42.5
        /// becomes 42. ProgressBar.Value must stay within Minimum..Maximum, which are the defaults
        /// of 0..100 here.
        /// </summary>
        private void UpdateDriveUI(Drive myDrive, ProgressBar myBar, Label myDetails)
        {
            if (myDrive.State == DriveState.RECORDING)
            {
                myDetails.Text = "Job " + myDrive.Job + " Disc " + myDrive.Disc;
                myBar.Text = "Recording";
                myBar.Value = Convert.ToInt32(myDrive.Percent);
            }
            else if (myDrive.State == DriveState.READING)
            {
                myDetails.Text = "Job " + myDrive.Job + " Disc " + myDrive.Disc;
                myBar.Text = "Reading";
                myBar.Value = Convert.ToInt32(myDrive.Percent);
            }
            else if (myDrive.State == DriveState.VERIFYING)
            {
                myDetails.Text = "Job " + myDrive.Job + " Disc " + myDrive.Disc;
                myBar.Text = "Verifying";
                myBar.Value = Convert.ToInt32(myDrive.Percent);
            }
            else if (myDrive.State == DriveState.DISC_LOADED)
            {
                // A loaded disc always shows an empty bar, whatever Percent holds.
                myDetails.Text = "Job " + myDrive.Job + " Disc " + myDrive.Disc;
                myBar.Text = "Drive Loaded";
                myBar.Value = 0;
            }
            else if (myDrive.State == DriveState.VEFIFY_FAILED)
            {
                myDetails.Text = "Job " + myDrive.Job + " Disc " + myDrive.Disc;
                myBar.Text = "Verify Failed";
                myBar.Value = Convert.ToInt32(myDrive.Percent);
            }
            else if (myDrive.State == DriveState.VERIFY_COMPLETE)
            {
                myDetails.Text = "Job " + myDrive.Job + " Disc " + myDrive.Disc;
                myBar.Text = "Verify Complete";
                myBar.Value = Convert.ToInt32(myDrive.Percent);
            }
            else if (myDrive.State == DriveState.RECORD_FAILED)
            {
                myDetails.Text = "Job " + myDrive.Job + " Disc " + myDrive.Disc;
                myBar.Text = "Record Failed";
                myBar.Value = Convert.ToInt32(myDrive.Percent);
            }
            else if (myDrive.State == DriveState.RECORD_COMPLETE)
            {
                myDetails.Text = "Job " + myDrive.Job + " Disc " + myDrive.Disc;
                myBar.Text = "Record Complete";
                myBar.Value = Convert.ToInt32(myDrive.Percent);
            }
            else
            {
                // Every state not matched above, including any added later, shows as Idle with
                // blank details.
                myDetails.Text = "";
                myBar.Text = "Idle";
                myBar.Value = 0;
            }
        }

        /// <summary>
        /// Refreshes every drive, then shows only the first two in the fixed rows. With zero drives
        /// both rows are hidden, and with one drive only the second row is hidden. Drives beyond
        /// two appear only in the Drive Stats box.
        /// </summary>
        private void UpdateRobotUI()
        {
            if (myStatusFile != null)
            {
                foreach(Drive drive in myStatusFile.Drives)
                {
                    drive.Refresh();
                }

                if (myStatusFile.Drives.Count >= 1)
                {
                    Drive myDrive = myStatusFile.Drives[0] as Drive;
                    labelDriveDesc1.Text = myDrive.Description + " " + myDrive.Location;
                    UpdateDriveUI(myDrive, progressBarDrive1, labelDriveDetails1);

                    labelDriveDetails1.Show();
                    labelDriveDesc1.Show();
                    progressBarDrive1.Show();
                }
                else
                {
                    labelDriveDetails1.Hide();
                    labelDriveDesc1.Hide();
                    progressBarDrive1.Hide();
                }

                if (myStatusFile.Drives.Count >= 2)
                {
                    Drive myDrive = myStatusFile.Drives[1] as Drive;
                    labelDriveDesc2.Text = myDrive.Description + " " + myDrive.Location;
                    UpdateDriveUI(myDrive, progressBarDrive2, labelDriveDetails2);

                    labelDriveDetails2.Show();
                    labelDriveDesc2.Show();
                    progressBarDrive2.Show();
                }
                else
                {
                    labelDriveDetails2.Hide();
                    labelDriveDesc2.Hide();
                    progressBarDrive2.Hide();
                }
            }

            // myStatusFile is read here without its own check; it is non-null whenever
            // CurrentRobot is, because SetRobot sets them as a pair.
            if (CurrentRobot != null)
            {
                CurrentRobot.Refresh();
                labelRobotName.Text = CurrentRobot.Name;
                labelRobotDetails.Text = "Robot FW: " + myStatusFile.RobotFW +
                    "\nRobot Serial Num: " + myStatusFile.SerialNum +
                    "\nRobot Date Manf: " + myStatusFile.ManfDate +
                    "\nStatus: " + CurrentRobot.Status +
                    "\nError Code: " + CurrentRobot.Error.ToString() +
                    "\n" + CurrentRobot.NumJobs + " Jobs in the System";

                // Calling this at the end of each robot refresh keeps the selected job's labels
                // current on every timer tick.
                UpdateSelectedJob();
            }
        }

        /// <summary>
        /// Targets the selected job, or the first listed job if none is selected, and does nothing
        /// on an empty list. The item text loses its extension, so an item "Job1.x" gives
        /// \\Server\PTBurnJobs\Job1.ptm.
        /// </summary>
        private void buttonSendJobAction_Click(object sender, EventArgs e)
        {
            string sJob;
            string sFilename;
            System.IO.TextWriter tw;

            if (listViewJobs.SelectedItems.Count > 0)
                sJob = System.IO.Path.GetFileNameWithoutExtension(listViewJobs.SelectedItems[0].Text);
            else if (listViewJobs.Items.Count > 0)
                sJob = System.IO.Path.GetFileNameWithoutExtension(listViewJobs.Items[0].Text);
            else
                return;

            sFilename = @"\\" + Server + @"\PTBurnJobs\" + sJob + ".ptm";

            // An existing .ptm file for the job is never overwritten; the click then writes
            // nothing.
            if (!System.IO.File.Exists(sFilename))
            {
                // With the setting on, Encoding.Unicode writes UTF-16 with a byte order mark.
                // Otherwise StreamWriter uses its default UTF-8 without one.
                if (Properties.Settings.Default.UnicodeEncoding)
                    tw = new System.IO.StreamWriter(sFilename, false, System.Text.Encoding.Unicode);
                else
                    tw = new System.IO.StreamWriter(sFilename);

                if (tw != null)
                {
                    // These indexes follow the order in which the Load handler adds the actions: 0
                    // Abort, 1 Process Disc, 2 Reject Disc, 3 Unload Disc. The three disc actions
                    // always send DiscID=0.
                    if (comboBoxJobActions.SelectedIndex == 0)
                    {
                        tw.WriteLine("Message=ABORT");
                        tw.WriteLine("ClientID=Administrator");
                        tw.WriteLine("RobotName=" + CurrentRobot.Name);
                    }
                    else if (comboBoxJobActions.SelectedIndex == 1)
                    {
                        tw.WriteLine("Message=PROCESS_DISC");
                        tw.WriteLine("DiscID=0");
                        tw.WriteLine("RobotName=" + CurrentRobot.Name);
                    }
                    else if (comboBoxJobActions.SelectedIndex == 2)
                    {
                        tw.WriteLine("Message=REJECT_DISC");
                        tw.WriteLine("DiscID=0");
                        tw.WriteLine("RobotName=" + CurrentRobot.Name);
                    }
                    else if (comboBoxJobActions.SelectedIndex == 3)
                    {
                        tw.WriteLine("Message=UNLOAD_DISC");
                        tw.WriteLine("DiscID=0");
                        tw.WriteLine("RobotName=" + CurrentRobot.Name);
                    }

                    // Close flushes the buffered lines and releases the file.
                    tw.Close();
                }
            }
        }

        /// <summary>
        /// Finds the job whose name equals the selected item's text and refreshes only that job. A
        /// non-zero DiscsRemaining counts as still running and shows the start time only; zero adds
        /// the completion time. With no selection the labels keep their last text.
        /// </summary>
        private void UpdateSelectedJob()
        {
            if (listViewJobs.SelectedItems.Count > 0)
            {
                foreach(Job job in myStatusFile.Jobs)
                {
                    if (job.Name == listViewJobs.SelectedItems[0].Text)
                    {
                        job.Refresh();
                        if (job.DiscsRemaining != 0)
                        {
                            labelJobDiscs.Text = job.DiscsRemaining + " Discs Remaining " +
                                job.GoodDiscs + " Good Discs created " +
                                job.BadDiscs + " Bad Discs created ";
                            labelJobTimes.Text = "Time Started: " + job.TimeStarted;
                        }
                        else
                        {
                            labelJobDiscs.Text = job.GoodDiscs + " Good Discs created " +
                                job.BadDiscs + " Bad Discs created ";
                            labelJobTimes.Text = "Time Started: " + job.TimeStarted + " Time Completed: " + job.TimeCompleted;
                        }

                        labelJobStatus.Text = job.Status;
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles the list view with the status file. Items whose job is no longer listed are
        /// removed, then jobs not yet shown are appended. Completed jobs are blue and others green;
        /// the colour is set only when an item is added.
        /// </summary>
        private void UpdateJobList()
        {
            string sJob;
            Job jobs = null;

            if (myStatusFile != null)
            {
                myStatusFile.RefreshJobs();

                if (listViewJobs.Items.Count > 0)
                {
                    // Walking from the last index down keeps removals from shifting items that are
                    // still to be visited.
                    for (int i = listViewJobs.Items.Count - 1; i >= 0; --i)
                    {
                        sJob = listViewJobs.Items[i].SubItems[0].Text;

                        // Only the true/false result is used; the job passed back through jobs is
                        // ignored.
                        if (!myStatusFile.IsJobOnList(sJob, ref jobs))
                        {
                            listViewJobs.Items[i].Remove();
                        }
                    }
                }

                foreach(Job job in myStatusFile.Jobs)
                {
                    if (!IsJobOnListview(job.Name))
                    {
                        ListViewItem item = new ListViewItem(job.Name);
                        if (job.CompletedJob)
                            item.ForeColor = System.Drawing.Color.Blue;
                        else
                            item.ForeColor = System.Drawing.Color.Green;

                        listViewJobs.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Linear, case-sensitive match on item text, so a name differing only in case counts as
        /// absent and is added again.
        /// </summary>
        private bool IsJobOnListview(String sJob)
        {
            for (int i = 0; i < listViewJobs.Items.Count; ++i)
            {
                if (listViewJobs.Items[i].Text == sJob)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The combo order here is what the Send handler's index checks depend on. The interval
        /// comes from settings in milliseconds, and Timer.Interval throws for values of zero or
        /// less.
        /// </summary>
        private void PTBurnStatusCtrl_Load(object sender, EventArgs e)
        {
            comboBoxJobActions.Items.Add("Abort");
            comboBoxJobActions.Items.Add("Process Disc");
            comboBoxJobActions.Items.Add("Reject Disc");
            comboBoxJobActions.Items.Add("Unload Disc");
            comboBoxJobActions.SelectedIndex = 0;

            timer1.Interval = Properties.Settings.Default.StatusUpdateTiming;
            timer1.Start();
        }

        /// <summary>
        /// The robot refresh runs before the list is reconciled, so its selected-job update sees
        /// the list as it stood after the previous tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateRobotUI();
            UpdateJobList();
        }

        /// <summary>
        /// Re-reads the status file, then builds one block of counters per drive with a blank line
        /// between drives. Drives are not refreshed here, unlike in UpdateRobotUI.
        /// </summary>
        private void buttonDriveStats_Click(object sender, EventArgs e)
        {
            myStatusFile.Refresh();
            String message = "";
            foreach (Drive drive in myStatusFile.Drives)
            {
                message += drive.Description + "\n";
                message += drive.GoodDiscs + " Good Discs\n" + drive.BadDiscs + " Bad Discs\n";
                message += "   " + drive.DriveNotReadyErrors + " Drive Not Ready Errors\n";

                message += "   " + drive.RecordingErrors + " Recording Errors\n";
                message += "   " + drive.RecordingErrorsMedia + " Recording Errors (Media)\n";
                message += "   " + drive.VerifyErrors + " Verifying Errors\n";
                message += "   " + drive.VerifyErrorsMedia + " Verifying Errors (Media)\n";
                message += "   " + drive.ReadErrors + " Reading Errors\n";
                message += "   " + drive.ReadErrorsMedia + " Reading Errors (Media)\n\n";
            }
            MessageBox.Show(message);
        }
    }
}
