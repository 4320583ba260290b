/*
 * Drives the client's Status, Jobs and Testing tabs through their named controls and checks what
 * reaches the share: the request files, the message files and the copied job folders. xUnit builds
 * a new instance for each test, so every test gets a fresh share, freshly reset settings and its
 * own FormMain, and Dispose tears them down afterwards. Jobs reach the share in one of two ways:
 * Request writes a request file directly, and SendJob fills in the Jobs tab and presses a button.
 * The tests then call share.Tick and pump UI messages with Ui.Pump until the status controls show
 * the expected state, so the order of those calls matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SampleClient;
using SampleClient.Properties;
using Xunit;
using JobsCtrl = SampleClient.PTBurnJobsCtrl.PTBurnJobsCtrl;
using StatusCtrl = SampleClient.PTBurnStatusCtrl.PTBurnStatusCtrl;
using TestingCtrl = SampleClient.PTBurnTestingCtrl.PTBurnTestingCtrl;

namespace Tests
{
    /// <summary>
    /// The client's tabs as FormMain joins them, against a share that the burn-server stand-in serves.
    /// </summary>
    public class ClientTests : IDisposable
    {
        /// <summary>
        /// One share per test instance; Dispose releases it last, after the form that uses it is
        /// closed.
        /// </summary>
        readonly Share share = new Share();
        /// <summary>
        /// The folder path that ResetSettings returns; TestingTabListsTheLocationsJobFiles creates
        /// this folder and writes its job files into it.
        /// </summary>
        readonly string tests;
        readonly FormMain main;
        readonly string machine = Environment.MachineName;
        /// <summary>
        /// The UNC prefix that request lines use for files copied to the share. With share name S
        /// and machine PC1 it is \\S\PTBurnJobs\PC1_, so the file one.txt of job "data" appears as
        /// \\S\PTBurnJobs\PC1_data\Data\one.txt.
        /// </summary>
        string OnShare { get { return @"\\" + share.Name + @"\PTBurnJobs\" + machine + "_"; } }

        public ClientTests()
        {
            // Settings are reset before the form is built, so the form reads the reset values
            // rather than those a previous test saved.
            tests = share.ResetSettings();
            main = new FormMain(share.Name);
            main.Show();
            // Lets the form's load and first refresh handlers run before any test reads a control.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The form is closed and disposed before the share, so its handlers stop before the
            // share's folder goes away.
            main.Close();
            main.Dispose();
            share.Dispose();
        }

        StatusCtrl Status { get { return main.statusCtrl; } }
        JobsCtrl Jobs { get { return main.jobsCtrl; } }
        TestingCtrl Testing { get { return main.testingCtrl; } }

        T Get<T>(Control ctrl, string name) where T : Control { return Ui.Find<T>(ctrl, name); }

        /// <summary>
        /// The tests use index 0 for Status, 1 for Jobs and 2 for Testing; DoEvents lets the
        /// tab-change handlers run before the test goes on.
        /// </summary>
        void ShowTab(int index)
        {
            Ui.Field<TabControl>(main, "tabControl1").SelectedIndex = index;
            Application.DoEvents();
        }

        /// <summary>A request file as a client writes it, straight onto the share.</summary>
        void Request(string name, uint copies)
        {
            // The file is named exactly name.jrq, with no machine prefix, which is why callers
            // pass names such as "PC_a" themselves.
            new JobFile { JobID = name, ClientID = "PC", Copies = copies }.SendJobFile(share.Dir + "/" + name + ".jrq");
        }

        /// <summary>Sets the Jobs tab up for a job and presses a button; the lines of the request file.</summary>
        string[] SendJob(string name, string button = "buttonGo", string folder = null)
        {
            Get<TextBox>(Jobs, "textBoxJobName").Text = name;
            Get<Button>(Jobs, button).PerformClick();
            // Mirrors the naming the Jobs tab uses: machine, underscore and job name, ending ._rq
            // when Simulate is checked and .jrq otherwise. For machine PC1 and job "data" without
            // Simulate, the path is share.Dir/PC1_data.jrq.
            string file = (folder ?? share.Dir) + "/" + machine + "_" + name + (Get<CheckBox>(Jobs, "checkBoxSimulate").Checked ? "._rq" : ".jrq");
            return File.ReadAllLines(file);
        }

        [Fact]
        public void StartListsTheRobotAndFillsAllThreeTabs()
        {
            Assert.Equal("SimRobot", Ui.ByText<ComboBox>(main, "SimRobot").Text);
            Assert.Equal("SimRobot", Get<Label>(Status, "labelRobotName").Text);
            Assert.Equal("Robot FW: 1.00\nRobot Serial Num: SN-0001\nRobot Date Manf: 01/02/2020\nStatus: Idle\nError Code: 0\n0 Jobs in the System", Get<Label>(Status, "labelRobotDetails").Text);
            Assert.Equal("Simulated Recorder 0 Top Recorder", Get<Label>(Status, "labelDriveDesc1").Text);
            Assert.Equal("Simulated Recorder 1 Bottom Recorder", Get<Label>(Status, "labelDriveDesc2").Text);
            Assert.True(Get<GroupBox>(Jobs, "groupBoxSetOptions").Enabled);
            Assert.True(Get<Button>(Testing, "buttonStartTest").Enabled);
            // Clearing the robot is checked after a 1500 ms wait, which gives the status refresh
            // time to run before the labels are read.
            Status.SetRobot(null, share.Name);
            Ui.Wait(1500);
            Assert.Equal("None", Get<Label>(Status, "labelRobotName").Text);
            Assert.Equal("", Get<Label>(Status, "labelRobotDetails").Text);

            // A share path that does not exist still gives a visible form, but one whose robot,
            // job and test controls are disabled.
            using (FormMain none = new FormMain("tmp/no-such-share"))
            {
                none.Show();
                Application.DoEvents();
                Assert.True(none.Visible);
                Assert.False(Get<GroupBox>(none.statusCtrl, "groupBox3").Enabled);
                Assert.False(Get<GroupBox>(none.jobsCtrl, "groupBoxSetOptions").Enabled);
                Assert.False(Get<Button>(none.testingCtrl, "buttonStartTest").Enabled);
                none.Close();
            }
        }

        [Fact]
        public void StatusTabFollowsRunningAndCompletedJobs()
        {
            ListView jobs = Get<ListView>(Status, "listViewJobs");
            // A two-copy job after one tick: disc 1 is recording, drive 1 shows 50, and one disc
            // remains with one good disc made.
            Request("PC_a", 2);
            share.Tick();
            Ui.Pump(() => jobs.Items.Count == 1, 5000);
            Assert.Equal("PC_a", jobs.Items[0].Text);
            // A running job is listed in green; a completed one is checked for blue further down.
            Assert.Equal(System.Drawing.Color.Green, jobs.Items[0].ForeColor);
            Assert.Equal("Job PC_a Disc 1", Get<Label>(Status, "labelDriveDetails1").Text);
            Assert.Equal(50, Get<ProgressBar>(Status, "progressBarDrive1").Value);
            Assert.EndsWith("1 Jobs in the System", Get<Label>(Status, "labelRobotDetails").Text);
            jobs.Items[0].Selected = true;
            Application.DoEvents();
            Assert.Equal("1 Discs Remaining 1 Good Discs created 0 Bad Discs created ", Get<Label>(Status, "labelJobDiscs").Text);
            Assert.Equal("Recording disc 1", Get<Label>(Status, "labelJobStatus").Text);

            Request("PC_b", 1);
            // Four more ticks finish both jobs. The pump waits until the second job is listed and
            // the selected first job, PC_a, reads Completed, so "2 Good Discs" counts PC_a's two
            // copies.
            for (int i = 0; i < 4; i++)
                share.Tick();
            Ui.Pump(() => jobs.Items.Count == 2 && Get<Label>(Status, "labelJobStatus").Text == "Completed", 5000);
            Assert.Equal(System.Drawing.Color.Blue, jobs.Items[1].ForeColor);
            Assert.Equal("2 Good Discs created 0 Bad Discs created ", Get<Label>(Status, "labelJobDiscs").Text);
            Assert.Contains(" Time Completed: ", Get<Label>(Status, "labelJobTimes").Text);
            // Once its job is done, drive 1's details label is empty again.
            Assert.Equal("", Get<Label>(Status, "labelDriveDetails1").Text);
        }

        [Fact]
        public void DriveStatsListEveryDrivesCounters()
        {
            Request("PC_a", 2);
            // Three ticks finish the two-copy job, and both good discs are counted on recorder 0,
            // not on recorder 1.
            for (int i = 0; i < 3; i++)
                share.Tick();
            // MessageBoxText returns the text of the message box that the click shows, so the
            // stats text can be compared whole.
            string text = Ui.MessageBoxText(() => Get<Button>(Status, "buttonDriveStats").PerformClick());
            Assert.StartsWith("Simulated Recorder 0\n2 Good Discs\n0 Bad Discs\n   0 Drive Not Ready Errors\n", text);
            Assert.Contains("Simulated Recorder 1\n0 Good Discs\n", text);
            Assert.EndsWith("   0 Reading Errors (Media)\n\n", text);
        }

        [Fact]
        public void SendWritesEachJobMessageOnceUntilItIsHandled()
        {
            Request("PC_a", 5);
            share.Tick();
            Ui.Pump(() => Get<ListView>(Status, "listViewJobs").Items.Count == 1, 5000);
            string ptm = share.Dir + "/PC_a.ptm";
            string[] messages = { "Message=ABORT|ClientID=Administrator", "Message=PROCESS_DISC|DiscID=0", "Message=REJECT_DISC|DiscID=0", "Message=UNLOAD_DISC|DiscID=0" };
            // For each action i, the first press writes message i. A second press with the next
            // action, while the .ptm file still exists, must leave the file as it was. For i = 0
            // the file stays ABORT after PROCESS_DISC is pressed. Deleting the file then lets the
            // next round write again.
            for (int i = 0; i < 4; i++)
            {
                Get<ComboBox>(Status, "comboBoxJobActions").SelectedIndex = i;
                Get<Button>(Status, "buttonSendJobAction").PerformClick();
                Assert.Equal(messages[i] + "|RobotName=SimRobot", string.Join("|", File.ReadAllLines(ptm)));
                Get<ComboBox>(Status, "comboBoxJobActions").SelectedIndex = (i + 1) % 4;
                Get<Button>(Status, "buttonSendJobAction").PerformClick();
                Assert.Equal(messages[i] + "|RobotName=SimRobot", string.Join("|", File.ReadAllLines(ptm)));
                File.Delete(ptm);
            }
        }

        [Fact]
        public void DataJobWithLabelGoesToTheShareAndIsBurned()
        {
            ShowTab(1);
            string src = share.Root + "/src";
            Directory.CreateDirectory(src);
            File.WriteAllText(src + "/one.txt", "1");
            File.WriteAllText(src + "/two.txt", "2");
            File.WriteAllText(src + "/label.std", "label");
            // Ui.Drop calls the named drag-drop handler with these paths, as if they had been
            // dropped onto the control.
            Ui.Drop(Jobs, "listView1_DragDrop", src + "/one.txt", src + "/two.txt");
            Ui.Drop(Jobs, "comboBoxPrintFile_DragDrop", src + "/label.std");
            Get<TextBox>(Jobs, "textBoxVolume").Text = "VOL";

            string[] lines = SendJob("data");
            string job = share.Dir + "/" + machine + "_data";
            Assert.Equal("2", File.ReadAllText(job + "/Data/two.txt"));
            Assert.True(File.Exists(job + "/Print/label.std"));
            Assert.Contains("Copies=1", lines);
            Assert.Contains("RobotName=SimRobot", lines);
            Assert.Contains("VolumeName=VOL", lines);
            // Each Data line is the file's copy on the share, then '>', then its path on the disc.
            Assert.Contains(@"Data=" + OnShare + @"data\Data\one.txt>\one.txt", lines);
            Assert.Contains(@"Data=" + OnShare + @"data\Data\two.txt>\two.txt", lines);
            Assert.Contains(@"PrintLabel=" + OnShare + @"data\Print\label.std", lines);
            // With the default drive usage, no DriveID line is written.
            Assert.DoesNotContain(lines, l => l.StartsWith("DriveID="));

            for (int i = 0; i < 3; i++)
                share.Tick();
            // After three ticks, a .DON file beside the request marks the job as done.
            Assert.True(File.Exists(share.Dir + "/" + machine + "_data.DON"));
            ShowTab(0);
            ListView jobs = Get<ListView>(Status, "listViewJobs");
            Ui.Pump(() => jobs.Items.Count == 1, 5000);
            jobs.Items[0].Selected = true;
            Application.DoEvents();
            Assert.Equal("Completed", Get<Label>(Status, "labelJobStatus").Text);

            ShowTab(1);
            // Sending again under the same job name, still "data" in the text box, is refused with
            // this message.
            Assert.Equal("Please change the name of the job and try again", Ui.MessageBoxText(() => Get<Button>(Jobs, "buttonGo").PerformClick()));

            // A second job with the label cleared, and two files of one name from two folders.
            Directory.CreateDirectory(src + "/other");
            File.WriteAllText(src + "/other/one.txt", "other");
            // The file list still holds the first job's one.txt and two.txt. Adding other/one.txt
            // makes two files with one name, so the second copy goes into a numbered subfolder,
            // Data\2. Both still map to \one.txt on the disc.
            Get<Button>(Jobs, "buttonClearPrint").PerformClick();
            Ui.Drop(Jobs, "listView1_DragDrop", src + "/other/one.txt");
            string[] second = SendJob("second");
            Assert.DoesNotContain(second, l => l.StartsWith("PrintLabel="));
            Assert.Contains(@"Data=" + OnShare + @"second\Data\one.txt>\one.txt", second);
            Assert.Contains(@"Data=" + OnShare + @"second\Data\2\one.txt>\one.txt", second);
            Assert.Equal("1", File.ReadAllText(share.Dir + "/" + machine + "_second/Data/one.txt"));
            Assert.Equal("other", File.ReadAllText(share.Dir + "/" + machine + "_second/Data/2/one.txt"));
        }

        [Fact]
        public void MergeExampleShipsItsLabelIntoThePrintFolder()
        {
            // The build ships the label beside the program; here the program is the test runner.
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + "/MergeExample.std", Path.GetDirectoryName(Application.ExecutablePath) + "/MergeExample.std", true);
            ShowTab(1);
            string picture = share.Root + "/pic.jpg";
            File.WriteAllText(picture, "jpg");
            // Index 1 of the print-file list is the merge example, as the PrintLabel line below
            // shows.
            Get<ComboBox>(Jobs, "comboBoxPrintFile").SelectedIndex = 1;
            Get<TextBox>(Jobs, "textBoxMergeTitle").Text = "Title";
            Get<TextBox>(Jobs, "textBoxMergePicture").Text = picture;
            string[] lines = SendJob("merge");
            string print = share.Dir + "/" + machine + "_merge/Print/";
            Assert.True(File.Exists(print + "MergeExample.std"));
            Assert.True(File.Exists(print + "pic.jpg"));
            Assert.Contains(@"PrintLabel=" + OnShare + @"merge\Print\MergeExample.std", lines);
            Assert.Contains("MergeField=Title", lines);
        }

        [Fact]
        public void JobTypesAndChoicesReachTheRequestFile()
        {
            ShowTab(1);
            string src = share.Root + "/track.wav";
            File.WriteAllText(src, "wav");
            Ui.Drop(Jobs, "listView1_DragDrop", src);
            string dest = share.Dir + "/" + machine + "_";

            // Job type 1 writes AudioFile lines and type 2 writes ImageFile lines, in place of
            // Data lines.
            Get<ComboBox>(Jobs, "comboBoxJobTypes").SelectedIndex = 1;
            Assert.Contains(@"AudioFile=" + OnShare + @"audio\Data\track.wav", SendJob("audio"));
            Get<ComboBox>(Jobs, "comboBoxJobTypes").SelectedIndex = 2;
            Assert.Contains(@"ImageFile=" + OnShare + @"image\Data\track.wav", SendJob("image"));

            // Job type 3 reads discs instead: it writes ReadDataTo, a read format and
            // CreateSubFolders, and no Data or CloseDisc line.
            Get<ComboBox>(Jobs, "comboBoxJobTypes").SelectedIndex = 3;
            Get<TextBox>(Jobs, "textBoxReadTo").Text = "/read/here";
            string[] read = SendJob("readjob");
            Assert.Contains("ReadDataTo=/read/here", read);
            Assert.Contains("ReadDataFormat=ReadGI", read);
            Assert.Contains("CreateSubFolders=YES", read);
            Assert.DoesNotContain(read, l => l.StartsWith("Data=") || l.StartsWith("CloseDisc="));

            // Back on data jobs: drive usage 2 gives DriveID=1 and bin usage 1 gives BinID=1.
            Get<ComboBox>(Jobs, "comboBoxJobTypes").SelectedIndex = 0;
            Get<ComboBox>(Jobs, "comboBoxDriveUsage").SelectedIndex = 2;
            Get<ComboBox>(Jobs, "comboBoxBinUsage").SelectedIndex = 1;
            // Any Robot drops the RobotName line. Simulate makes SendJob read the ._rq file, so no
            // .jrq may exist.
            Get<CheckBox>(Jobs, "checkBoxUseAnyRobot").Checked = true;
            Get<CheckBox>(Jobs, "checkBoxSimulate").Checked = true;
            string[] choices = SendJob("choices");
            Assert.Contains("DriveID=1", choices);
            Assert.Contains("BinID=1", choices);
            Assert.DoesNotContain(choices, l => l.StartsWith("RobotName="));
            Assert.False(File.Exists(dest + "choices.jrq"));
        }

        [Fact]
        public void MoreOptionsReachTheNextJob()
        {
            ShowTab(1);
            // Ui.Modal presses the button and runs the callback on the dialog it opens. OK keeps
            // the Close Disc and Verify Disc changes for the next job.
            Ui.Modal(() => Get<Button>(Jobs, "buttonMoreOptions").PerformClick(), f =>
            {
                Ui.ByText<CheckBox>(f, "Close Disc").Checked = false;
                Ui.ByText<CheckBox>(f, "Verify Disc").Checked = true;
                Ui.ByText<Button>(f, "OK").PerformClick();
            });
            // Cancel throws away the Reject If Not Blank change, so the request still says NO.
            Ui.Modal(() => Get<Button>(Jobs, "buttonMoreOptions").PerformClick(), f =>
            {
                Ui.ByText<CheckBox>(f, "Reject If Not Blank").Checked = true;
                Ui.ByText<Button>(f, "Cancel").PerformClick();
            });
            string[] lines = SendJob("options");
            Assert.Contains("CloseDisc=NO", lines);
            Assert.Contains("VerifyDisc=YES", lines);
            Assert.Contains("RejectIfNotBlank=NO", lines);
        }

        [Fact]
        public void RightClickChangesAFilesPlaceOnDisc()
        {
            ShowTab(1);
            string src = share.Root + "/a.txt";
            File.WriteAllText(src, "a");
            Ui.Drop(Jobs, "listView1_DragDrop", src);
            ListView files = Get<ListView>(Jobs, "listView1");
            files.Items[0].Selected = true;
            // The handler is called directly with right-button arguments. The dialog it opens
            // shows the selected file's path on the disc, which is then changed to \docs\a.txt.
            Ui.Modal(() => Ui.Call(Jobs, "listView1_MouseClick", files, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)), f =>
            {
                Assert.Equal(@"\a.txt", f.Controls.OfType<TextBox>().Single().Text);
                f.Controls.OfType<TextBox>().Single().Text = @"\docs\a.txt";
                Ui.ByText<Button>(f, "OK").PerformClick();
            });
            // The changed path appears after '>' while the source on the share stays the same.
            Assert.Contains(@"Data=" + OnShare + @"moved\Data\a.txt>\docs\a.txt", SendJob("moved"));
        }

        [Fact]
        public void UnicodeEncodingIsRememberedForJobAndMessageFiles()
        {
            // Reset then Reload around the checkbox change shows that checking the box saves
            // UnicodeEncoding. The asserts that follow pin the default test paths and the 1000
            // status timing after a reset.
            Settings.Default.Reset();
            ShowTab(1);
            Get<CheckBox>(Jobs, "checkBoxUnicode").Checked = true;
            Settings.Default.Reload();
            Assert.True(Settings.Default.UnicodeEncoding);
            Assert.Equal("/tmp/PTBurnTests", Settings.Default.TestJobPath);
            Assert.Equal("/tmp/PTBurnTests", Settings.Default.TestJobLocations[0]);
            Assert.Equal("/tmp/PTBurnTestResults", Settings.Default.TestResultPath);
            Assert.Equal(1000, Settings.Default.StatusUpdateTiming);
            SendJob("wide");
            byte[] bytes = File.ReadAllBytes(share.Dir + "/" + machine + "_wide.jrq");
            // FF FE is the UTF-16 little-endian byte order mark that Encoding.Unicode writes, and
            // the rest decodes as UTF-16.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2));
            Assert.StartsWith("JobID=wide", Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2));

            ShowTab(0);
            share.Tick();
            Ui.Pump(() => Get<ListView>(Status, "listViewJobs").Items.Count == 1, 5000);
            // A job action sent with the default selection also writes its .ptm file with the same
            // byte order mark.
            Get<Button>(Status, "buttonSendJobAction").PerformClick();
            Assert.Equal(new byte[] { 0xFF, 0xFE }, File.ReadAllBytes(share.Dir + "/" + machine + "_wide.ptm").Take(2));
        }

        [Fact]
        public void TestingTabListsTheLocationsJobFiles()
        {
            Directory.CreateDirectory(tests);
            // A job file without a robot shows "Any" in the third column.
            new JobFile { JobID = "any", Copies = 3 }.SendJobFile(tests + "/any.jrq");
            ShowTab(2);
            ListView list = Get<ListView>(Testing, "listViewTestJobs");
            Assert.Equal(new[] { "any.jrq", "3", "Any" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            // notes.txt is no job file. MessageBoxesUntil gathers every message box shown until
            // "one.jrq" is listed, and each of them must be the load failure.
            File.WriteAllText(tests + "/notes.txt", "no job here");
            new JobFile { JobID = "one", Copies = 2, Robot = "SimRobot" }.SendJobFile(tests + "/one.jrq");
            Func<bool> listed = () => list.Items.Cast<ListViewItem>().Any(i => i.Text == "one.jrq" && i.SubItems[1].Text == "2" && i.SubItems[2].Text == "SimRobot");
            List<string> boxes = new List<string>();
            Ui.MessageBoxesUntil(boxes, listed, 10000);
            Assert.NotEmpty(boxes);
            Assert.All(boxes, t => Assert.Equal("Unable to load job file", t));

            // Uncheck All clears every check; Check All then checks as many items as the list
            // holds.
            Get<Button>(Testing, "buttonUncheckAll").PerformClick();
            Assert.Empty(list.CheckedItems);
            Get<Button>(Testing, "buttonCheckAll").PerformClick();
            Assert.Equal(list.Items.Count, list.CheckedItems.Count);

            // A second location, once chosen, is the folder watched for new jobs.
            string other = share.Root + "/Other";
            // The new location is added both to the settings and to the combo box. Choosing index
            // 1 empties the list, and a job written there later shows up in it.
            Settings.Default.TestJobLocations.Add(other);
            Get<ComboBox>(Testing, "comboBoxLocations").Items.Add(other);
            Get<ComboBox>(Testing, "comboBoxLocations").SelectedIndex = 1;
            Assert.Empty(list.Items);
            new JobFile { JobID = "two", Copies = 1 }.SendJobFile(other + "/two.jrq");
            Ui.Pump(() => list.Items.Count == 1 && list.Items[0].Text == "two.jrq", 10000);

            // Editing the report box saves TestResultPath; Reload shows the value was stored.
            Get<TextBox>(Testing, "textBoxTestReport").Text = share.Root + "/Reports";
            Settings.Default.Reload();
            Assert.Equal(share.Root + "/Reports", Settings.Default.TestResultPath);
        }
    }
}
