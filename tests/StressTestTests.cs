/*
 * Tests FormMain's Testing and Jobs tabs from start to finish against a burn server that works on
 * a share in a fresh folder. Each fact writes test job files into the test-jobs folder that
 * ResetSettings named, starts a run from the Testing tab with chosen options, and then reads the
 * run form's list rows, its progress bar, the closing message box and the report in the results
 * folder. Most facts call share.Run so the server ticks on its own thread while the UI is pumped;
 * the ones that do not call it rely on jobs never being taken. Message box texts collect in boxes,
 * and WaitForEnd closes each box until the Testing Complete box has appeared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SampleClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Testing tab's stress test and the Jobs tab's Save as Test and preview, as FormMain joins
    /// them, against the burn-server stand-in ticking on its own.
    /// </summary>
    public class StressTestTests : IDisposable
    {
        /// <summary>
        /// Each fact gets a new share; Dispose stops its ticking thread and deletes its folder.
        /// </summary>
        readonly Share share = new Share();
        readonly string tests;
        readonly FormMain main;
        readonly List<string> boxes = new List<string>();

        public StressTestTests()
        {
            // The settings are reset before FormMain is built, so the form reads the fresh folder
            // and paths; the folder is created here because ResetSettings only names it.
            tests = share.ResetSettings();
            Directory.CreateDirectory(tests);
            main = new FormMain(share.Name);
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Any run form a fact leaves open is closed before the main form, so none outlives its
            // fact and upsets the next Start.
            foreach (Form f in Application.OpenForms.OfType<FormRunTest>().ToList())
                f.Close();
            main.Close();
            main.Dispose();
            share.Dispose();
        }

        T Get<T>(Control ctrl, string name) where T : Control { return Ui.Find<T>(ctrl, name); }

        void ShowTab(int index)
        {
            // Tab 1 holds the Jobs control and tab 2 the Testing control; DoEvents lets the tab
            // switch take effect before any control is read.
            Ui.Field<TabControl>(main, "tabControl1").SelectedIndex = index;
            Application.DoEvents();
        }

        void TestJob(string name, uint copies)
        {
            // A minimal job with only an ID, a client and a copy count, written as name.jrq into
            // the test-jobs folder.
            new JobFile { JobID = name, ClientID = "PC", Copies = copies }.SendJobFile(tests + "/" + name + ".jrq");
        }

        /// <summary>Starts the test from the Testing tab, answers Yes, and returns the run's form.</summary>
        FormRunTest Start(bool independently, uint iterations, uint abortRate = 0, bool randomize = false)
        {
            ShowTab(2);
            Control testing = main.testingCtrl;
            Get<CheckBox>(testing, "checkBoxRunJobsIndependently").Checked = independently;
            Get<CheckBox>(testing, "checkBoxRandomizeOrder").Checked = randomize;
            Get<NumericUpDown>(testing, "numericUpDownTestIterations").Value = iterations;
            Get<NumericUpDown>(testing, "numericUpDownAbortRate").Value = abortRate;
            // The Yes click answers the confirmation box; the run form must then be the only
            // FormRunTest open, and Single throws otherwise.
            Ui.Modal(() => Get<Button>(testing, "buttonStartTest").PerformClick(), f => Ui.ByText<Button>(f, "Yes").PerformClick());
            return Application.OpenForms.OfType<FormRunTest>().Single();
        }

        /// <summary>Waits for the "Testing Complete" box; its text.</summary>
        string WaitForEnd(int timeoutMs)
        {
            // Waits until a Testing Complete box has come and every box is closed; Single then
            // fails if two such boxes appeared.
            Ui.MessageBoxesUntil(boxes, () => boxes.Any(b => b.StartsWith("Testing Complete")), timeoutMs);
            return boxes.Single(b => b.StartsWith("Testing Complete"));
        }

        static string[] Row(FormRunTest run, int i)
        {
            // Returns the text of each subitem of row i in column order: the job name, the status
            // and then the counters the facts compare.
            return Ui.Field<ListView>(run, "listView1").Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        static string ResultsDir(string box)
        {
            // The text two characters past the first newline is taken as a file path, and its
            // folder is the run's results folder.
            return Path.GetDirectoryName(box.Substring(box.IndexOf('\n') + 2));
        }

        [Fact]
        public void BrowsingAPrintFileShowsTheServersPreview()
        {
            // The server has to tick for the preview to be produced.
            share.Run();
            ShowTab(1);
            string label = share.Root + "/label.std";
            File.WriteAllText(label, "label");
            // The dialog's FileName is set in advance and the dialog is then cancelled; the
            // expected preview still comes from that file.
            Ui.Field<OpenFileDialog>(main.jobsCtrl, "openFileDialog1").FileName = label;
            Ui.Modal(() => Get<Button>(main.jobsCtrl, "buttonPrintFileBrowse").PerformClick(), f => Ui.ByText<Button>(f, "Cancel").PerformClick());
            Image preview = Get<Panel>(main.jobsCtrl, "panel1").BackgroundImage;
            Assert.NotNull(preview);
            Assert.Equal(339, preview.Width);

            // Browsing again replaces the preview and lets the earlier one go.
            Ui.Modal(() => Get<Button>(main.jobsCtrl, "buttonPrintFileBrowse").PerformClick(), f => Ui.ByText<Button>(f, "Cancel").PerformClick());
            Assert.NotSame(preview, Get<Panel>(main.jobsCtrl, "panel1").BackgroundImage);
            // A disposed GDI+ image throws ArgumentException on Width, which shows that the
            // earlier preview was disposed.
            Assert.Throws<ArgumentException>(() => preview.Width);
        }

        [Fact]
        public void SaveAsTestTwiceListsBothInTheTestingTab()
        {
            ShowTab(1);
            ShowTab(2);
            string file = share.Root + "/one.txt";
            File.WriteAllText(file, "1");
            // The file is dropped on the job list through its DragDrop handler and then saved
            // twice under one job name.
            Ui.Drop(main.jobsCtrl, "listView1_DragDrop", file);
            Get<TextBox>(main.jobsCtrl, "textBoxJobName").Text = "st";
            Ui.Call(main.jobsCtrl, "buttonSaveAsTest_Click", null, EventArgs.Empty);
            Ui.Call(main.jobsCtrl, "buttonSaveAsTest_Click", null, EventArgs.Empty);
            // Saved test names start with the machine name and an underscore; the second save gets
            // a (1) suffix instead of overwriting the first, and the data file is copied into the
            // job's Data folder.
            string name = Environment.MachineName + "_st";
            Assert.True(File.Exists(tests + "/" + name + ".jrq"));
            Assert.True(File.Exists(tests + "/" + name + "/Data/one.txt"));
            Assert.True(File.Exists(tests + "/" + name + "(1).jrq"));
            Assert.True(Directory.Exists(tests + "/" + name + "(1)"));
            ListView list = Get<ListView>(main.testingCtrl, "listViewTestJobs");
            // The Testing tab must list both saved jobs; the pump throws if it does not show two
            // within ten seconds.
            Ui.Pump(() => list.Items.Count == 2, 10000);
        }

        [Fact]
        public void RunIndependentlyPassesEachJobOfEachIterationAndKeepsTheResults()
        {
            share.Run();
            // Job a asks for 1 copy and job b for 2, and each runs twice on its own.
            TestJob("a", 1);
            TestJob("b", 2);
            FormRunTest run = Start(true, 2);
            string box = WaitForEnd(60000);

            foreach (string[] row in new[] { Row(run, 0), Row(run, 1) })
            {
                Assert.Equal("Job Completed", row[1]);
                // Each job passes both iterations with no failure; column 4 holds 2 for a and 4
                // for b, which is its copies times the two iterations.
                Assert.Equal(new[] { "2", "0" }, row.Skip(2).Take(2));
                Assert.Equal(row[0] == "a.jrq" ? "2" : "4", row[4]);
            }
            Assert.Equal(100, Ui.Field<ProgressBar>(run, "progressBar1").Value);
            string results = ResultsDir(box);
            string report = File.ReadAllText(results + "/Report.txt");
            // Four Starting Job lines come from two jobs times two iterations, and b completes
            // once in each iteration.
            Assert.Equal(4, report.Split('\n').Count(l => l.StartsWith("   Starting Job ")));
            Assert.Equal(2, report.Split('\n').Count(l => l.TrimEnd() == "   b Completed"));
            Assert.Contains("      Good Discs: 2", report);
            // The results folder keeps the server logs and status copies with the suffixes _0 and
            // _1.
            foreach (string f in new[] { "PTBS_RobotLogD_0.dbg", "PTBS_RobotLogT_1.dbg", "Status_0.txt", "Status_1.txt", "Log_0.txt", "Log_1.txt" })
                Assert.True(File.Exists(results + "/" + f), f);
        }

        [Fact]
        public void RandomizeOrderShufflesTheJobsOnce()
        {
            // With eight jobs, a shuffle is unlikely to leave the listed order unchanged.
            for (int i = 0; i < 8; i++)
                TestJob("job" + i, 1);
            FormRunTest run = Start(true, 1, 0, true);
            string[] listed = Get<ListView>(main.testingCtrl, "listViewTestJobs").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            string[] rows = Enumerable.Range(0, 8).Select(i => Row(run, i)[0]).ToArray();
            // The rows hold the same jobs in a different order, and JobsToRun holds that same
            // order, so the shuffle happened once and both views use it.
            Assert.Equal(listed.OrderBy(s => s), rows.OrderBy(s => s));
            Assert.NotEqual(listed, rows);
            Assert.Equal(rows, run.JobsToRun.Cast<string>());
            // No server ticks here, so the run is cancelled and its end is awaited so that nothing
            // is still running after the fact.
            Ui.Find<Button>(run, "buttonCancel").PerformClick();
            WaitForEnd(10000);
        }

        [Fact]
        public void AbortRateAbortsTheJobWhichCountsAsFailed()
        {
            share.Run();
            // 999 copies keep the job running long enough, and an abort rate of 100 makes the test
            // abort it.
            TestJob("big", 999);
            FormRunTest run = Start(true, 1, 100);
            string box = WaitForEnd(130000);
            // The aborted job shows as failed with 0 passes and 1 failure, and the server leaves
            // big.ERR on the share.
            Assert.Equal(new[] { "big.jrq", "Job Failed", "0", "1" }, Row(run, 0).Take(4));
            Assert.True(File.Exists(share.Dir + "/big.ERR"));
            string report = File.ReadAllText(ResultsDir(box) + "/Report.txt");
            Assert.Contains("   Aborting big.jrq", report);
            Assert.Contains("   big Failed", report);
        }

        [Fact]
        public void RunAllCountsEachJobOncePerIteration()
        {
            share.Run();
            TestJob("a", 1);
            TestJob("b", 1);
            FormRunTest run = Start(false, 2);
            string box = WaitForEnd(60000);
            Assert.Equal(new[] { "Job Completed", "2", "0", "2" }, Row(run, 0).Skip(1).Take(4));
            Assert.Equal(new[] { "Job Completed", "2", "0", "2" }, Row(run, 1).Skip(1).Take(4));
            Assert.Equal(100, Ui.Field<ProgressBar>(run, "progressBar1").Value);
            Assert.Contains("All Jobs Completed", File.ReadAllText(ResultsDir(box) + "/Report.txt"));
        }

        [Fact]
        public void AWorkerThatFailsSaysSoInEitherMode()
        {
            TestJob("a", 1);
            // The job is already on the share, and no server takes it away.
            File.Copy(tests + "/a.jrq", share.Dir + "/a.jrq");
            // With no ticking server, the copy already on the share stays there, so submitting the
            // test's own copy fails in both modes, and the one box starts with Testing Failed.
            foreach (bool independently in new[] { true, false })
            {
                Start(independently, 1);
                Ui.MessageBoxesUntil(boxes, () => boxes.Any(), 10000);
                Assert.StartsWith("Testing Failed.  ", boxes.Single());
                boxes.Clear();
                // The run forms are closed so that the next Start finds only its own.
                foreach (Form f in Application.OpenForms.OfType<FormRunTest>().ToList())
                    f.Close();
            }
        }

        [Fact]
        public void CancelStopsTheWorkerThatRunsInEitherMode()
        {
            share.Run();
            // 999 copies keep the job busy while Cancel is tried in each mode.
            TestJob("long", 999);
            foreach (bool independently in new[] { true, false })
            {
                FormRunTest run = Start(independently, 1);
                // An independent run uses backgroundWorker1, and a run-all uses
                // backgroundWorkerRunAll.
                BackgroundWorker worker = Ui.Field<BackgroundWorker>(run, independently ? "backgroundWorker1" : "backgroundWorkerRunAll");
                // Waits until the job file is on the share under any name except the .DON or .ERR
                // that mark its end, so the server has the job when Cancel is pressed.
                Ui.Pump(() => Directory.GetFiles(share.Dir, "long.*").Any(f => !f.EndsWith(".DON") && !f.EndsWith(".ERR")), 10000);
                Ui.Find<Button>(run, "buttonCancel").PerformClick();
                Assert.True(run.IsDisposed || !run.Visible);
                string box = WaitForEnd(10000);
                // The worker is idle by the time the Testing Complete box shows.
                Assert.False(worker.IsBusy);
                Assert.Contains("   Starting Job long.jrq", File.ReadAllText(ResultsDir(box) + "/Report.txt"));
                boxes.Clear();
                // Cancelling the client leaves the server working on the job, so an ABORT message
                // file for the job is written to the share, and the .ERR it produces is deleted so
                // that the next mode starts without it.
                File.WriteAllText(share.Dir + "/long.ptm", "Message=ABORT\r\nClientID=Administrator\r\n");
                Ui.Pump(() => File.Exists(share.Dir + "/long.ERR"), 5000);
                File.Delete(share.Dir + "/long.ERR");
            }
        }
    }
}
