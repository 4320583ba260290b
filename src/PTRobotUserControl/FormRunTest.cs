/*
 * Runs a disc-handling test on a robot in a background worker and shows its progress. The settings
 * given to the constructor go to the worker when the form loads. DoWork repeats a load, print and
 * unload cycle once per copy, calling the PTRobot API and blocking on WaitForCommand after each
 * command. Progress messages pass through ReportProgress to the UI thread, which updates the label
 * and bar. Closing the form requests cancellation, which the loop checks between steps, and the
 * end of the worker closes the form.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PrimeraTechnology;

namespace PTRobotUserControl
{
    public partial class FormRunTest : Form
    {
        /// <summary>
        /// Held only until Load passes it to the worker as its argument.
        /// </summary>
        ThreadSettings testSettings;
        public FormRunTest(ThreadSettings testSettingsIn)
        {
            InitializeComponent();
            testSettings = testSettingsIn;
        }

        /// <summary>
        /// Polls the robot status every 500 ms until the status call fails or the robot is Idle or
        /// in Error. It returns the last GetRobotStatus result, which is OK when the loop ended on
        /// Idle or Error. It blocks the calling thread, so it runs only inside DoWork.
        /// </summary>
        static PTRobotReturn WaitForCommand(uint nRobotID)
        {
            // Initialize the values
            PTRobotReturn retVal = PTRobotReturn.OK;
            RobotStatus oStatus = new RobotStatus();

            // Keep going while we're in a robot operation
            while (true)
            {
                retVal = PTRobot.GetRobotStatus(nRobotID, ref oStatus);

                // Is there an error, or the system is now idle?
                if ((PTRobotReturn.OK != retVal) ||
                    (SystemState.Idle == oStatus.SystemState) ||
                    (SystemState.Error == oStatus.SystemState))
                {
                    // Exit the loop
                    break;
                }

                // If possible, don't poll so much
                Thread.Sleep(500);
            }

            // Return the last known command status so we can check for failure
            return retVal;
        }

        private void backgroundWorkerTestRunner_DoWork(object sender, DoWorkEventArgs e)
        {
            ThreadSettings settings = e.Argument as ThreadSettings;
            RobotInfo info = new RobotInfo();
            uint driveSlot;
            for (int  i = 0; i < settings.Copies;  i++)
            {
                // Integer percentage of copies already done. With Copies = 4 it gives 0, 25, 50
                // and 75; the final 100 is reported after the loop.
                int percentComplete = i * 100 / (int)settings.Copies;

                if (this.backgroundWorkerTestRunner.CancellationPending)
                {
                    break;
                }

                

                // Read on every copy, because NumDrives decides the drive choice below.
                PrimeraTechnology.PTRobot.GetRobotInfo(settings.RobotID, ref info);

                if (settings.UseRecorders == true)
                {
                    // With two or more drives, odd copies use the second slot and even copies the
                    // first, so copies 0, 1, 2 go to DriveArray[0], [1], [0]. With one drive every
                    // copy uses DriveArray[0].
                    if (info.NumDrives > 1 && (i % 2 != 0))
                    {
                        driveSlot = settings.DriveArray[1];
                    }
                    else
                    {
                        driveSlot = settings.DriveArray[0];
                    }
                    backgroundWorkerTestRunner.ReportProgress(percentComplete, "Loading Drive");
                    PTRobot.LoadDrive(settings.RobotID, driveSlot, settings.FromLocation, ClearDrive.ClearExistingDisc);
                    WaitForCommand(settings.RobotID);
                    // Each break skips the rest of this copy and every later copy, then falls
                    // through to the Finished report. The disc stays wherever the last finished
                    // command left it.
                    if (this.backgroundWorkerTestRunner.CancellationPending)
                    {
                        break;
                    }
                 
                   
                    // With the printer, the disc goes from the drive to the printer and then to
                    // ToLocation. Without it, the disc goes straight from the drive to ToLocation.
                    if (settings.UsePrinter == true)
                    {
                        backgroundWorkerTestRunner.ReportProgress(percentComplete, "Loading Printer from Drive");
                        PTRobot.LoadPrinterFromDrive(settings.RobotID, driveSlot);
                        WaitForCommand(settings.RobotID);
                        if (this.backgroundWorkerTestRunner.CancellationPending)
                        {
                            break;
                        }
                        if (!String.IsNullOrEmpty(settings.PrintFile))
                        {
                            backgroundWorkerTestRunner.ReportProgress(percentComplete, "Printing" + settings.PrintFile);
                            PTRobot.PrintFile(settings.RobotID, settings.PrintFile, (uint)i);
                            WaitForCommand(settings.RobotID);
                        }
                        if (this.backgroundWorkerTestRunner.CancellationPending)
                        {
                            break;
                        }
                        backgroundWorkerTestRunner.ReportProgress(percentComplete, "Unloading Printer");
                        PTRobot.UnLoadPrinter(settings.RobotID, settings.ToLocation);
                        WaitForCommand(settings.RobotID);
                    }
                    else
                    {
                        if (this.backgroundWorkerTestRunner.CancellationPending)
                        {
                            break;
                        }
                        backgroundWorkerTestRunner.ReportProgress(percentComplete, "Unloading Drive");
                        PTRobot.UnLoadDrive(settings.RobotID, driveSlot, settings.ToLocation);
                        WaitForCommand(settings.RobotID);
                    }
                }
                else
                {
                    if (settings.UsePrinter==true)
                    {
                        backgroundWorkerTestRunner.ReportProgress(percentComplete, "Loading Printer");
                        PTRobot.LoadPrinter(settings.RobotID, settings.FromLocation);
                        WaitForCommand(settings.RobotID);
                        if (this.backgroundWorkerTestRunner.CancellationPending)
                        {
                            break;
                        }
                        if(!String.IsNullOrEmpty(settings.PrintFile))
                        {
                            backgroundWorkerTestRunner.ReportProgress(percentComplete, "Printing" + settings.PrintFile);
                            PTRobot.PrintFile(settings.RobotID, settings.PrintFile, (uint)i);
                            WaitForCommand(settings.RobotID);
                        }
                        if (this.backgroundWorkerTestRunner.CancellationPending)
                        {
                            break;
                        }
                        backgroundWorkerTestRunner.ReportProgress(percentComplete, "Unloading Printer");
                        PTRobot.UnLoadPrinter(settings.RobotID, settings.ToLocation);
                        WaitForCommand(settings.RobotID);
                    }
                    else
                    {
                        // Reports no message, so the label keeps the previous text during a plain
                        // move.
                        PTRobot.MoveDiscBetweenLocations(settings.RobotID, settings.FromLocation, settings.ToLocation);
                        WaitForCommand(settings.RobotID);
                    }
                }
            }
            backgroundWorkerTestRunner.ReportProgress(100, "Finished");
            // Keeps Finished on screen for three seconds before RunWorkerCompleted closes the
            // form.
            Thread.Sleep(3000);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void FormRunTest_Load(object sender, EventArgs e)
        {
            backgroundWorkerTestRunner.RunWorkerAsync(testSettings);

        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormRunTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only sets CancellationPending. The robot command in progress runs on,
            // and the loop stops at its next check.
            this.backgroundWorkerTestRunner.CancelAsync();
        }

        private void backgroundWorkerTestRunner_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. Every UserState sent here is a string, and every percentage
            // lies from 0 to 100, which matches the default bar range.
            this.labelProgress.Text = e.UserState.ToString();
            this.progressBarOverall.Value = e.ProgressPercentage;
        }

        private void backgroundWorkerTestRunner_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the loop ends, whether all copies finished or it was cancelled.
            this.Close();
        }
    }
}
