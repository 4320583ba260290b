/*
 * Exercises the robot user control hosted in a plain Form by driving its buttons, list boxes and
 * modal windows through the Ui helpers and reading the results back from its named child controls.
 * The static PTRobot API supplies the robot and drive data that the control shows, and some facts
 * call it directly to move a disc in or out of drive 102 or to record open/close calls. Go runs
 * the GO button's modal run form while a timer samples its progress label, its bar and which drive
 * holds a disc, and the GO facts compare those samples with the expected sequence. Each fact gets
 * a new form, control and temporary folder, and facts that change shared PTRobot state put it back
 * before they finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrimeraTechnology;
using PTRobotUserControl;
using Xunit;

namespace Tests
{
    /// <summary>
    /// PTRobotUserControl1 in a Form, as the example host shows it.
    /// </summary>
    public class RobotControlTests : IDisposable
    {
        readonly Form host = new Form { ClientSize = new System.Drawing.Size(760, 620) };
        readonly PTRobotUserControl1 ctrl = new PTRobotUserControl1 { Dock = DockStyle.Fill };
        readonly string dir = Path.Combine(Path.GetTempPath(), "ptrobot-test-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Showing the host raises the control's load handling, which the first fact expects to
        /// fill in the robot without any click; DoEvents runs the queued messages before any label
        /// is read.
        /// </summary>
        public RobotControlTests()
        {
            Directory.CreateDirectory(dir);
            host.Controls.Add(ctrl);
            host.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Closing and disposing the host releases the control so that the next fact's new instance
        /// runs alone, and the folder is removed together with its label files.
        /// </summary>
        public void Dispose()
        {
            host.Close();
            host.Dispose();
            Directory.Delete(dir, true);
        }

        T Get<T>(string name) where T : Control { return Ui.Find<T>(ctrl, name); }

        /// <summary>
        /// A drive holds a disc exactly when GetMediaInfo succeeds for its ID; Go polls this for
        /// drives 101 and 102.
        /// </summary>
        static bool HasMedia(uint drive)
        {
            MediaInfo info = new MediaInfo();
            return PTRobot.GetMediaInfo(drive, ref info) == PTRobotReturn.PTRobotSuccess;
        }

        /// <summary>
        /// The first asserts need no click, because loading already enumerated the robot; the
        /// labels show what PTRobot reports for its single robot.
        /// </summary>
        [Fact]
        public void LoadAndEnumerateShowTheRobotAndItsDrives()
        {
            Assert.Equal("Simulated Robot", Get<ComboBox>("comboBoxRobots").Text);
            Assert.Equal("2", Get<Label>("TextNumDrives").Text);
            Assert.Equal("SN-0001", Get<Label>("textSerialNum").Text);
            Assert.Equal("01/02/2020", Get<Label>("textManufactureDate").Text);
            Assert.True(Get<Button>("buttonGo").Enabled);

            // Clearing the drive list first proves that Enumerate refills it, and the single combo
            // item proves that a second enumeration replaces the robot rather than appending it.
            Get<ListBox>("ListBoxDrives").Items.Clear();
            Get<Button>("buttonEnumRobots").PerformClick();
            Assert.Single(Get<ComboBox>("comboBoxRobots").Items);
            Assert.Equal(new[] { "Drive 0", "Drive 1" }, Get<ListBox>("ListBoxDrives").Items.Cast<string>());
            Assert.Equal("2", Get<Label>("TextNumBins").Text);
        }

        [Fact]
        public void RobotWithoutDrivesDisablesTheRecorderOptions()
        {
            // DriveIDs is a private static array inside PTRobot; putting an empty one in its place
            // makes the robot report no drives.
            FieldInfo drives = typeof(PTRobot).GetField("DriveIDs", BindingFlags.NonPublic | BindingFlags.Static);
            object old = drives.GetValue(null);
            drives.SetValue(null, new uint[0]);
            try
            {
                Get<Button>("buttonEnumRobots").PerformClick();
                Assert.False(Get<CheckBox>("checkBoxRecorders").Enabled);
                Assert.False(Get<CheckBox>("checkBoxOpenCloseCallback").Enabled);
                Assert.Empty(Get<ListBox>("ListBoxDrives").Items);
            }
            finally
            {
                // Restored in finally, so a failed assertion cannot leave every later fact with a
                // robot that has no drives.
                drives.SetValue(null, old);
            }
            // Enumerating again with the real IDs restores the control and shows that the recorder
            // option turns back on.
            Get<Button>("buttonEnumRobots").PerformClick();
            Assert.True(Get<CheckBox>("checkBoxRecorders").Enabled);
        }

        [Fact]
        public void MoreRobotInfoListsFirmwareOptionsAndCartridges()
        {
            // MessageBoxText clicks the button, reads the box's text and closes the box; each
            // fragment below must appear somewhere in that one text.
            string text = Ui.MessageBoxText(() => Get<Button>("buttonMoreRobotInfo").PerformClick());
            foreach (string part in new[] { "FW: 1.00", "FW2 Code: 2", "PGA Ver: 3", "USB Serial: SIM0001", "Options: 3", "Actions: 7", "BusType : USB", "Cart: 0Color", "Cart: 1Black" })
                Assert.Contains(part, text);
        }

        [Fact]
        public void DriveAndMediaInfoShowTheSelectedDrive()
        {
            Button driveInfo = Get<Button>("ButtonDriveInfo");
            // With the first entry selected the control reports Drive 0, and selecting index 1
            // switches the report to Drive 1, so the list index picks the drive.
            Assert.StartsWith("Drive 0\n   Firmware: 1.00", Ui.MessageBoxText(() => driveInfo.PerformClick()));
            Get<ListBox>("ListBoxDrives").SelectedIndex = 1;
            Assert.StartsWith("Drive 1", Ui.MessageBoxText(() => driveInfo.PerformClick()));

            Button mediaInfo = Get<Button>("buttonMediaInfo");
            // Unloading first makes sure the drive is empty whatever earlier facts did, so the
            // first report is No Media.
            PTRobot.UnLoadDrive(1, 102, DiscLocation.LeftBin);
            Assert.Equal("No Media", Ui.MessageBoxText(() => mediaInfo.PerformClick()));
            PTRobot.LoadDrive(1, 102, DiscLocation.LeftBin, ClearDrive.ClearExistingDisc);
            Assert.Equal("Media in Drive\n   Media Type: CD-R\n   Media ID: SIMCDR1", Ui.MessageBoxText(() => mediaInfo.PerformClick()));
            // Emptied again so that Go's media polling in later facts starts with no disc in drive
            // 102.
            PTRobot.UnLoadDrive(1, 102, DiscLocation.LeftBin);
        }

        [Fact]
        public void OpenCloseTogglesTheSelectedDrive()
        {
            List<string> calls = new List<string>();
            // The callback records each drive ID and action; selecting index 1 and clicking must
            // give one call for drive 102, which shows that index 1 maps to ID 102.
            PTRobot.SetOpenCloseCallback((drive, action) => calls.Add(drive + " " + action));
            Get<ListBox>("ListBoxDrives").SelectedIndex = 1;
            Get<Button>("ButtonOpenClose").PerformClick();
            // Cleared before asserting, so later facts do not add to this fact's list.
            PTRobot.SetOpenCloseCallback(null);
            Assert.Equal(new[] { "102 ToggleDrive" }, calls);
        }

        [Fact]
        public void BrowsingALabelShowsItsPreviewAndEnablesMergeFields()
        {
            // The label file only has to exist for the open dialog to accept it.
            string label = Path.Combine(dir, "disc.std");
            File.WriteAllText(label, "label");
            // Index 1 of both the DPI and the preview format decides the preview width that is
            // checked below.
            Get<ComboBox>("comboBoxOutputDPI").SelectedIndex = 1;
            Get<ComboBox>("comboBoxPreviewFormat").SelectedIndex = 1;
            // ChooseFile types the path into the open dialog and presses Open, which closes the
            // dialog as Modal requires.
            Ui.Modal(() => Get<Button>("BrowsePrintButton").PerformClick(), f => Ui.ChooseFile(f, label));

            PictureBox picture = Get<PictureBox>("PrintImage");
            // The preview is loaded from the label path with .BMP appended.
            Assert.Equal(label + ".BMP", picture.ImageLocation);
            Assert.Equal(1416, picture.Image.Width);
            Assert.True(Get<Button>("buttonSetMergeFields").Enabled);
            Assert.True(Get<Button>("buttonPrinterSettings").Enabled);

            string jpg = Path.Combine(dir, "art.jpg");
            File.WriteAllText(jpg, "art");
            // A JPEG is accepted as the print file as well, but the merge-fields button turns off
            // again once it is chosen.
            Ui.Modal(() => Get<Button>("BrowsePrintButton").PerformClick(), f => Ui.ChooseFile(f, jpg));
            Assert.Equal(jpg, Get<TextBox>("PrintFileTextBox").Text);
            Assert.False(Get<Button>("buttonSetMergeFields").Enabled);
        }

        [Fact]
        public void PrinterSettingsKeepWhatSetKeepsAndCancelDrops()
        {
            // PerformClick does nothing on a disabled button, and this button turned on only after
            // a label was chosen, so the click handler is invoked directly.
            Action open = () => Ui.Call(ctrl, "buttonPrinterSettings_Click", null, EventArgs.Empty);
            // The first window checks the defaults, changes the diameter and quality, presses Set
            // and then closes itself, as Modal's act must.
            Ui.Modal(open, f =>
            {
                Assert.Equal(26, Ui.Find<NumericUpDown>(f, "numericUpDownInnerDiam").Value);
                Assert.Equal(10, Ui.Find<NumericUpDown>(f, "numericUpDownOuterMargin").Value);
                Assert.Equal("High", Ui.Find<ComboBox>(f, "comboBoxPrintQuality").Text);
                Ui.Find<NumericUpDown>(f, "numericUpDownInnerDiam").Value = 30;
                Ui.Find<ComboBox>(f, "comboBoxPrintQuality").SelectedIndex = 4;
                Ui.Find<Button>(f, "buttonSet").PerformClick();
                f.Close();
            });
            // The second window shows that Set kept 30 and index 4, the fifth and last quality
            // entry; it then edits the diameter and presses Cancel.
            Ui.Modal(open, f =>
            {
                Assert.Equal(30, Ui.Find<NumericUpDown>(f, "numericUpDownInnerDiam").Value);
                Assert.Equal("Best", Ui.Find<ComboBox>(f, "comboBoxPrintQuality").Text);
                Assert.Equal(5, Ui.Find<ComboBox>(f, "comboBoxPrintQuality").Items.Count);
                Ui.Find<NumericUpDown>(f, "numericUpDownInnerDiam").Value = 40;
                Ui.Find<Button>(f, "buttonCancel").PerformClick();
            });
            // The third window still shows 30, so Cancel dropped the edit to 40.
            Ui.Modal(open, f =>
            {
                Assert.Equal(30, Ui.Find<NumericUpDown>(f, "numericUpDownInnerDiam").Value);
                f.Close();
            });
        }

        [Fact]
        public void MergeFieldsKeepWhatWasEntered()
        {
            Button open = Get<Button>("buttonSetMergeFields");
            // Called through the handler rather than the button, since the button is not known to
            // be enabled here; the window's only text box takes the text, and OK keeps it.
            Ui.Modal(() => Ui.Call(ctrl, "buttonSetMergeFields_Click", null, EventArgs.Empty), f =>
            {
                f.Controls.OfType<TextBox>().Single().Text = "Title\r\nPicture";
                Ui.ByText<Button>(f, "OK").PerformClick();
            });
            // The second window shows the kept text and replaces it before Cancel; the third
            // window confirms that Cancel dropped the change.
            Ui.Modal(() => Ui.Call(ctrl, "buttonSetMergeFields_Click", null, EventArgs.Empty), f =>
            {
                Assert.Equal("Title\r\nPicture", f.Controls.OfType<TextBox>().Single().Text);
                f.Controls.OfType<TextBox>().Single().Text = "dropped";
                Ui.ByText<Button>(f, "Cancel").PerformClick();
            });
            Ui.Modal(() => Ui.Call(ctrl, "buttonSetMergeFields_Click", null, EventArgs.Empty), f =>
            {
                Assert.Equal("Title\r\nPicture", f.Controls.OfType<TextBox>().Single().Text);
                f.Close();
            });
        }

        /// <summary>Runs GO and notes each step, the bar and which drive holds a disc, until the run form closes.</summary>
        void Go(List<string> steps, List<uint> drives, ref int bar)
        {
            // The highest bar value seen; it is copied to bar after the run because a lambda
            // cannot capture a ref parameter.
            int maxBar = 0;
            // The run form closes itself when the run ends, which ends Modal's open call, so act
            // only starts sampling and returns without closing the form.
            Ui.Modal(() => Get<Button>("buttonGo").PerformClick(), f =>
            {
                // Every 40 ms the timer notes the progress label when it changes, the highest bar
                // value and each change of the drive that holds a disc.
                Timer sample = new Timer { Interval = 40 };
                sample.Tick += (s, e) =>
                {
                    // Stops once the form is closed or hidden, so no sample reads a form that is
                    // gone.
                    if (f.IsDisposed || !f.Visible) { sample.Stop(); return; }
                    string step = Ui.Find<Label>(f, "labelProgress").Text;
                    if (steps.LastOrDefault() != step)
                        steps.Add(step);
                    maxBar = Math.Max(maxBar, Ui.Find<ProgressBar>(f, "progressBarOverall").Value);
                    // A drive is added only when it differs from the last one noted, so the list
                    // reads as the sequence of drives that held a disc.
                    foreach (uint d in new uint[] { 101, 102 })
                        if (HasMedia(d) && drives.LastOrDefault() != d)
                            drives.Add(d);
                };
                sample.Start();
            });
            bar = maxBar;
        }

        [Fact]
        public void GoThroughRecordersAndPrinterAlternatesDrivesToFinished()
        {
            // Runs three iterations through both the recorders and the printer; the dropped label
            // path need not exist on disk.
            Get<NumericUpDown>("numericUpDown1").Value = 3;
            Get<CheckBox>("checkBoxRecorders").Checked = true;
            Get<CheckBox>("checkBoxPrinter").Checked = true;
            string label = Path.Combine(dir, "dropped.std");
            // The DragDrop handler is called directly with a FileDrop payload, which is what a
            // real drop delivers.
            Ui.Drop(ctrl, "PrintFileTextBox_DragDrop", label);
            List<string> steps = new List<string>();
            List<uint> drives = new List<uint>();
            int bar = 0;
            Go(steps, drives, ref bar);

            // The disc alternates between the two drives on successive iterations: 101, 102 and
            // then 101.
            Assert.Equal(new uint[] { 101, 102, 101 }, drives);
            // Running Test... entries are filtered out because the label can show it between
            // steps; the Printing step joins the label path with no space.
            Assert.Equal(new[] { "Loading Drive", "Loading Printer from Drive", "Printing" + label, "Unloading Printer" }, steps.Where(s => s != "Running Test...").Take(4));
            Assert.Equal("Finished", steps.Last());
            Assert.Equal(100, bar);
        }

        [Fact]
        public void GoWithAStraightMoveFinishes()
        {
            Get<NumericUpDown>("numericUpDown1").Value = 1;
            Get<CheckBox>("checkBoxRecorders").Checked = false;
            Get<CheckBox>("checkBoxPrinter").Checked = false;
            List<string> steps = new List<string>();
            int bar = 0;
            Go(steps, new List<uint>(), ref bar);
            // Without recorders or printer, the run shows only its start label and its end label.
            Assert.Equal(new[] { "Running Test...", "Finished" }, steps);
            Assert.Equal(100, bar);
        }

        [Fact]
        public void CancelStopsTheRunAfterTheCurrentCommand()
        {
            // 999 iterations keep the run going long enough for Cancel to arrive while it is still
            // running.
            Get<NumericUpDown>("numericUpDown1").Value = 999;
            Get<CheckBox>("checkBoxRecorders").Checked = true;
            Get<CheckBox>("checkBoxPrinter").Checked = false;
            FormRunTest run = null;
            Ui.Modal(() => Get<Button>("buttonGo").PerformClick(), f =>
            {
                run = (FormRunTest)f;
                // Cancel is clicked as soon as the form is up; the form must then close itself,
                // which also ends Modal.
                Ui.Find<Button>(f, "buttonCancel").PerformClick();
            });
            Assert.True(run.IsDisposed || !run.Visible);
            // The worker is read by reflection from the run form; pumping until it is idle keeps
            // its last command from overlapping the next fact, and the pump throws if the worker
            // is still busy after ten seconds.
            System.ComponentModel.BackgroundWorker worker = Ui.Field<System.ComponentModel.BackgroundWorker>(run, "backgroundWorkerTestRunner");
            Ui.Pump(() => !worker.IsBusy, 10000);
        }
    }
}
