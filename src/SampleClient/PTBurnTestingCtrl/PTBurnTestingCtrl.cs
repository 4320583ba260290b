/*
 * Lets the user pick a test-job folder from the saved TestJobLocations setting, shows the job
 * files in it as checked rows, and opens a FormRunTest window with the checked jobs and the chosen
 * options. SetRobot must be called with a robot first, because it builds the server, status and
 * log paths that Start Test passes on. UpdateTestJobList rebuilds the rows on load and whenever
 * the folder choice changes. The file watcher also rebuilds them when a .jrq file is created or
 * deleted in the watched folder. The report path and the chosen folder are saved back to the
 * settings as they change.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SampleClient.PTBurnTestingCtrl
{
    public partial class PTBurnTestingCtrl : UserControl
    {
        public PTBurnTestingCtrl()
        {
            InitializeComponent();

        }

        public Robot CurrentRobot;
        StatusFile MyStatusFile;
        string Server;
        string StatusFile;
        string LogFile;

        /// <summary>
        /// A null robot only disables Start Test, and the earlier robot, server and paths are kept.
        /// For server "PC1" and a robot whose StatusFile is "R0.txt", StatusFile becomes
        /// \\PC1\PTBurnJobs\Status\R0.txt and LogFile becomes \\PC1\PTBurnJobs\Log\PTLog.txt.
        /// </summary>
        public void SetRobot(Robot currentRobotIn, string serverIn)
        {
            if (currentRobotIn == null)
            {
                buttonStartTest.Enabled = false;
            }
            else
            {
                buttonStartTest.Enabled = true;
                CurrentRobot = currentRobotIn;

                Server = serverIn;
                StatusFile = @"\\" + Server + @"\PTBurnJobs\Status\" + CurrentRobot.StatusFile;
                LogFile = @"\\" + Server + @"\PTBurnJobs\Log\PTLog.txt";

                MyStatusFile = new StatusFile(StatusFile);
            }
        }

        /// <summary>
        /// The form is built before the prompt but shown only on Yes. Show opens it modelessly, so
        /// this control stays usable while the test runs.
        /// </summary>
        private void buttonStartTest_Click(object sender, EventArgs e)
        {
            FormRunTest frm = new FormRunTest();

            DialogResult result = MessageBox.Show("Running this test deletes the log and status files.  Are you sure you want to continue?", "Warning", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                for (int i = 0; i < listViewTestJobs.CheckedItems.Count; i++)
                {
                    // SubItems[0] is the job file's name (see UpdateTestJobList), so only names,
                    // in list order, reach the form, and sJobDir supplies their folder.
                    frm.JobsToRun.Add(listViewTestJobs.CheckedItems[i].SubItems[0].Text);
                }

                frm.RunIndependently = checkBoxRunJobsIndependently.Checked;
                // The designer leaves Minimum and Maximum at their defaults, so Value is a whole
                // number from 0 to 100 and the uint casts cannot go negative.
                frm.nIterations = (uint)numericUpDownTestIterations.Value;
                // The combo's index is used directly on TestJobLocations, which works because Load
                // filled the combo in that same order.
                frm.sJobDir = Properties.Settings.Default.TestJobLocations[comboBoxLocations.SelectedIndex];
                frm.sServer = Server;
                frm.sReportDir = textBoxTestReport.Text;
                frm.sStatusFile = StatusFile;
                frm.sLogFile = LogFile;
                frm.nAbortRate = (uint)numericUpDownAbortRate.Value;
                frm.fRandomizeList = checkBoxRandomizeOrder.Checked;

                frm.Show();
            }
        }

        /// <summary>
        /// Rebuilds every row from scratch, so any box the user unchecked is checked again. Every
        /// file in the folder is tried, not only *.jrq files. Each file that JobFile cannot load
        /// raises its own message box and gets no row.
        /// </summary>
        private void UpdateTestJobList()
        {
            listViewTestJobs.Items.Clear();

            DirectoryInfo dirInfo = new DirectoryInfo(Properties.Settings.Default.TestJobLocations[comboBoxLocations.SelectedIndex]);

            // A missing folder is created, so GetFiles below sees an empty folder instead of
            // failing.
            if (!dirInfo.Exists)
                Directory.CreateDirectory(dirInfo.FullName);

            // Get all test jobs in directory
            foreach (FileInfo jobFile in dirInfo.GetFiles())
            {
                JobFile jf = new JobFile();
                if (jf.LoadJobFile(jobFile.FullName))
                {
                    string[] str;
                    // A job with no robot shows "Any" in the Robot column.
                    if (string.IsNullOrEmpty(jf.Robot))
                    {
                        str = new string[] { jobFile.Name, jf.Copies.ToString(), "Any" };
                    }
                    else
                    {
                        str = new string[] { jobFile.Name, jf.Copies.ToString(), jf.Robot };
                    }

                    ListViewItem lvi = new ListViewItem(str);
                    lvi.Checked = true;

                    listViewTestJobs.Items.Add(lvi);
                }
                else
                    MessageBox.Show("Unable to load job file");
            }
        }

        /// <summary>
        /// TestJobLocations needs at least one entry, or setting SelectedIndex to 0 throws. That
        /// assignment raises SelectedIndexChanged, which already lists the jobs and sets the
        /// watcher path, so the list is built a second time below.
        /// </summary>
        private void PTBurnTestingCtrl_Load(object sender, EventArgs e)
        {
            textBoxTestReport.Text = Properties.Settings.Default.TestResultPath;

            foreach (string str in Properties.Settings.Default.TestJobLocations)
            {
                comboBoxLocations.Items.Add(str);
            }

            comboBoxLocations.SelectedIndex = 0;
            numericUpDownTestIterations.Value = 1;

            UpdateTestJobList();

            DirectoryInfo watchtestDir = new DirectoryInfo(comboBoxLocations.Items[comboBoxLocations.SelectedIndex].ToString());

            fileSystemWatcher1.Path = watchtestDir.FullName;
            // The filter limits watcher events to .jrq files, while the rows themselves still come
            // from all files.
            fileSystemWatcher1.Filter = "*.jrq";
        }

        private void textBoxJobDir_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBoxTestReport_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke and saves the settings each time.
            Properties.Settings.Default.TestResultPath = textBoxTestReport.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The watcher's SynchronizingObject is this control, so these events arrive on the UI
        /// thread and may touch the list view directly.
        /// </summary>
        private void fileSystemWatcher1_Created(object sender, FileSystemEventArgs e)
        {
            UpdateTestJobList();
        }

        private void fileSystemWatcher1_Deleted(object sender, FileSystemEventArgs e)
        {
            UpdateTestJobList();
        }

        private void checkBoxUncheckAll_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void buttonUncheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewTestJobs.Items)
                item.Checked = false;
        }

        private void buttonCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewTestJobs.Items)
                item.Checked = true;
        }

        private void comboBoxLocations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen folder is saved as TestJobPath before listing, because the watcher path
            // below is read back from that setting.
            Properties.Settings.Default.TestJobPath = Properties.Settings.Default.TestJobLocations[comboBoxLocations.SelectedIndex];
            Properties.Settings.Default.Save();
            UpdateTestJobList();
            // The watcher follows the chosen folder, which UpdateTestJobList has created.
            fileSystemWatcher1.Path = new DirectoryInfo(Properties.Settings.Default.TestJobPath).FullName;
        }
    }
}
