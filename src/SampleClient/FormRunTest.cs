/*
 * Drives a repeated burn-job test against a server share and shows the results live. Before the
 * form is shown, the caller fills the public fields. The Load handler then clears the old status
 * and log files, builds one list row per job, creates a results folder and starts one of two
 * background workers. Each worker copies job files into the server's PTBurnJobs folder, polls the
 * status file once a second for completed jobs, writes a report, and files away the logs after
 * every iteration. Completions reach the UI thread through ReportProgress, which updates the
 * matching row and the progress bar from the shared counters nJobsCompleted and nTotalJobs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SampleClient
{
	/// <summary>
	/// One progress message from a worker to the UI thread, sent once when a job starts and once
	/// when it completes.
	/// </summary>
	public class JobResult
	{
		public string sJob;
		public string sStatus;
		/// <summary>
		/// Only meaningful when fStarting is false; the handlers count a result as failed whenever
		/// this is false.
		/// </summary>
		public bool fPassed;
		public uint nGoodDiscs;
		public uint nBadDiscs;
		/// <summary>
		/// True marks a start message, so the handlers update only the Status column and skip the
		/// counters and progress bar.
		/// </summary>
		public bool fStarting;
	}

	public class FormRunTest : Form
	{
		/// <summary>
		/// Holds the job file names as strings; they are both the names copied to the share and the
		/// text of each list row's first column.
		/// </summary>
		public ArrayList JobsToRun; // name of the jobs
		public uint  nIterations;
		public string sJobDir;
		public string sServer;
		public string sReportDir;
		private string sReportFile;
		public string sStatusFile;
		public string sLogFile;
		public bool RunIndependently;
		private StatusFile myStatusFile;
		private uint nTotalJobs; // total number of jobs (num iterations x num jobs)
		private uint nJobsCompleted; // total number of jobs that have finished running
		/// <summary>
		/// Threshold that GetAbortTiming compares against a random 1–99 draw; zero disables aborts.
		/// </summary>
		public uint nAbortRate;
		public bool fRandomizeList;
		/// <summary>
		/// Folder under sReportDir that collects Report.txt and the per-iteration copies of the
		/// status and log files.
		/// </summary>
		private string sResultsDirectory;
		// The report that the running worker writes. RunWorkerCompleted closes it as well, because
		// a worker that stops on an error never reaches its own Close.
		private TextWriter tw;

		private ProgressBar progressBar1;
		private Label label1;
		private ListView listView1;
		private BackgroundWorker backgroundWorker1;
		private ColumnHeader columnHeaderJobName;
		private ColumnHeader columnHeaderStatus;
		private ColumnHeader columnHeaderPass;
		private ColumnHeader columnHeaderFail;
		private ColumnHeader columnHeaderGoodDiscs;
		private ColumnHeader columnHeaderBadDiscs;
		private Button buttonCancel;
		private BackgroundWorker backgroundWorkerRunAll;
		private IContainer components = null;

		public FormRunTest()
		{
			InitializeComponent();
			// Starts empty, so the caller must add job names before the form loads.
			JobsToRun = new ArrayList();
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			JobResult jobresult = new JobResult();
			// The setting chooses UTF-16 for the report; otherwise StreamWriter's default encoding
			// is used.
			if (SampleClient.Properties.Settings.Default.UnicodeEncoding)
				tw = new StreamWriter(sReportFile, false, Encoding.Unicode);
			else
				tw = new StreamWriter(sReportFile);

			if (tw != null)
			{
				tw.WriteLine("Test Report generated " + DateTime.Now.ToString());
				tw.WriteLine("------------------------------------------");
				tw.Flush();

				DirectoryInfo di = new DirectoryInfo(sJobDir);
				FileInfo[] files = di.GetFiles();

				tw.WriteLine("Number of Jobs: " + JobsToRun.Count.ToString());

				// iterate nIteration times through the list of jobs to run
				for (int i = 0; i < nIterations; i++)
				{
					if (backgroundWorker1.CancellationPending == true)
					{
						tw.Close();
						return;
					}
					tw.WriteLine("Starting Iteration " + i.ToString());

					// Copy the files to the remote machine
					foreach (string job in JobsToRun)
					{
						if (backgroundWorker1.CancellationPending == true)
						{
							tw.Close();
							return;
						}
						// Report job starting
						jobresult = new JobResult();
						jobresult.fStarting = true;
						jobresult.sStatus = "Running";
						jobresult.sJob = job;
						backgroundWorker1.ReportProgress(0,jobresult);
						tw.WriteLine("   Starting Job " + job);
						// File.Copy does not overwrite, so a job file already on the share throws;
						// the exception ends the worker and surfaces as e.Error in
						// RunWorkerCompleted.
						File.Copy(sJobDir + @"\" + job, @"\\" + sServer + @"\PTBurnJobs\" + job);

						bool fNextJob = false;
						bool fAborted = false;
						DateTime dtStartTime = DateTime.Now;
						// Drawn per job, so each job independently may be aborted after a random
						// number of seconds.
						int nAbortTiming = GetAbortTiming();

						// Polls once a second until the status file reports this job completed,
						// which makes the jobs run strictly one after another.
						while (true)
						{
							if (backgroundWorker1.CancellationPending == true)
							{
								tw.Close();
								return;
							}
							// fAborted makes sure the abort message is written only once per job,
							// even though polling continues until the server reports the job
							// completed.
							if (nAbortTiming > 0 && !fAborted)
							{
								TimeSpan ts= DateTime.Now.Subtract(dtStartTime);
								if (ts.TotalSeconds > nAbortTiming)
								{
									tw.WriteLine("   Aborting " + job);
									tw.WriteLine("      Random Time to Abort " + nAbortTiming.ToString() + " seconds");
									tw.WriteLine("      Current Time " + DateTime.Now.ToString() + "  Start Time " + dtStartTime.ToString());
									SendAbort(job);
									fAborted = true;
								}
							}
							myStatusFile.RefreshJobs();
							foreach (Job jobstatus in myStatusFile.Jobs)
							{
								// The status file's job name is the job file name without its
								// extension.
								if ((jobstatus.CompletedJob) && (Path.GetFileNameWithoutExtension(job) == jobstatus.Name))
								{
									jobresult = new JobResult();
									jobresult.fStarting = false;
									jobresult.sJob = job;
									jobresult.nBadDiscs = jobstatus.BadDiscs;
									jobresult.nGoodDiscs = jobstatus.GoodDiscs;
									if (jobstatus.JobState == JobState.JOB_COMPLETED_SUCCESSFULLY)
									{
										tw.WriteLine("   " + jobstatus.Name + " Completed");
										jobresult.sStatus = "Job Completed";
										jobresult.fPassed = true;
									}
									else if (jobstatus.JobState == JobState.JOB_FAILED)
									{
										tw.WriteLine("   " + jobstatus.Name + " Failed");
										jobresult.sStatus = "Job Failed";
										jobresult.fPassed = false;
									}
									tw.WriteLine("      Good Discs: " + jobstatus.GoodDiscs);
									tw.WriteLine("      Bad Discs: " + jobstatus.BadDiscs);
									fNextJob = true;
									// Incremented on the worker thread before ReportProgress, so
									// the UI handler already sees the new count when it computes
									// the bar.
									nJobsCompleted++;
									tw.Flush();
									backgroundWorker1.ReportProgress(0, jobresult);
									break;
								}
							}
							if (fNextJob)
								break;
							System.Threading.Thread.Sleep(1000);
						}

					}

					// Copy the log and status to the results directory
					File.Copy(Path.GetDirectoryName(sLogFile) + @"\" + "PTBS_RobotLogD.dbg", sResultsDirectory + @"\" + "PTBS_RobotLogD_" + i.ToString() + ".dbg");
					File.Copy(Path.GetDirectoryName(sLogFile) + @"\" + "PTBS_RobotLogT.dbg", sResultsDirectory + @"\" + "PTBS_RobotLogT_" + i.ToString() + ".dbg");
					File.Copy(sStatusFile, sResultsDirectory + @"\Status_" + i.ToString() + ".txt");
					File.Copy(sLogFile, sResultsDirectory + @"\Log_" + i.ToString() + ".txt");

					// Delete the Logs
					File.Delete(sStatusFile);
					File.Delete(sLogFile);
				}
				tw.Flush();
				tw.Close();
			}
		}

		/// <summary>
		/// Writes the same message file as the Status tab's Abort action, named after the job.
		/// </summary>
		private void SendAbort(string job)
		{
			// The message file uses the job's name without extension plus .ptm, in the same share
			// folder that the jobs are copied to.
			string sFilename = @"\\" + sServer + @"\PTBurnJobs\" + Path.GetFileNameWithoutExtension(job) + ".ptm";
			TextWriter tw;
			if (SampleClient.Properties.Settings.Default.UnicodeEncoding)
				tw = new StreamWriter(sFilename, false, Encoding.Unicode);
			else
				tw = new StreamWriter(sFilename);
			tw.WriteLine("Message=ABORT");
			tw.WriteLine("ClientID=Administrator");
			tw.Close();
		}

		/// <summary>
		/// Returns the number of seconds to wait before aborting, or 0 for no abort. For example,
		/// with nAbortRate 30, a draw of 17 returns 17, so the job is aborted after about 17
		/// seconds, while a draw of 45 returns 0; draws run from 1 to 99.
		/// </summary>
		private int GetAbortTiming()
		{
			Random rand = new Random();
			if (nAbortRate != 0)
			{
				int nState = rand.Next(1, 100);
				if (nState < nAbortRate)
				{
					return nState;
				}
				else
				{
					return 0;	// no abort
				}
			}
			else
			{
				return 0;	// no abort
			}
		}

		/// <summary>
		/// Runs on the UI thread. It finds every row whose first column equals the job name and
		/// updates its status and counters.
		/// </summary>
		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			JobResult jobresult = e.UserState as JobResult;

			uint nValue = 0;

			for (int i=0; i < listView1.Items.Count; i++)
			{
				// sJob is the job file name that the row shows.
				if (listView1.Items[i].SubItems[0].Text == jobresult.sJob)
				{
					listView1.Items[i].SubItems[1].Text = jobresult.sStatus;
					if (jobresult.fStarting == false)
					{
						// Progress is a whole percentage of all job runs. For example, with 3 jobs
						// and 2 iterations, nTotalJobs is 6, so after 4 completions the bar shows
						// 400 / 6 = 66.
						int nProgress = (int) Math.Min(100u, nJobsCompleted * 100 / nTotalJobs);
						progressBar1.Value = nProgress;

						if (jobresult.fPassed == true)
						{
							// Column indices follow the column order set in InitializeComponent: 2
							// Passed, 3 Failed, 4 Good Discs, 5 Bad Discs. The "0" strings written
							// at load make the first parse succeed.
							nValue = Convert.ToUInt32(listView1.Items[i].SubItems[2].Text) + 1;
							listView1.Items[i].SubItems[2].Text = nValue.ToString();
						}
						else
						{
							nValue = Convert.ToUInt32(listView1.Items[i].SubItems[3].Text) + 1;
							listView1.Items[i].SubItems[3].Text = nValue.ToString();
						}
						nValue = Convert.ToUInt32(listView1.Items[i].SubItems[4].Text) + jobresult.nGoodDiscs;
						listView1.Items[i].SubItems[4].Text = nValue.ToString();

						nValue = Convert.ToUInt32(listView1.Items[i].SubItems[5].Text) + jobresult.nBadDiscs;
						listView1.Items[i].SubItems[5].Text = nValue.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Shared by both workers. It closes the report and shows either the error message or a
		/// completion notice together with the report path.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (tw != null)
				tw.Close();
			if (e.Error != null)
				MessageBox.Show("Testing Failed.  " + e.Error.Message + "  See Complete Report for details.\n\n" + sReportFile);
			else
				MessageBox.Show("Testing Complete.  See Complete Report for details.\n\n" + sReportFile);
		}

		private void FormRunTest_Load(object sender, EventArgs e)
		{
			// Clears any status or log left over from an earlier run, so the workers only see jobs
			// from this run.
			if (!string.IsNullOrEmpty(sStatusFile))
				File.Delete(sStatusFile);
			if (!string.IsNullOrEmpty(sLogFile))
				File.Delete(sLogFile);

			if (fRandomizeList)
				ShuffleArrayList(ref JobsToRun);
			foreach( string job in JobsToRun )
			{
				// One row per job: the name, the initial status, then four counters starting at
				// zero.
				string[] list = {job,"Waiting to Run","0","0","0","0"};
				ListViewItem lvi = new ListViewItem(list);
				listView1.Items.Add(lvi);
			}

			// Create the directory which contains the: Status and Log files for history purposes
			nTotalJobs = nIterations * (uint) (listView1.Items.Count);
			nJobsCompleted = 0;
			// The folder name joins month, day, year, hour, minute and second without zero
			// padding.
			sResultsDirectory = sReportDir + @"\" + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Year.ToString() + @"_" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
			Directory.CreateDirectory(sResultsDirectory);
			sReportFile = sResultsDirectory + @"\" + "Report.txt";
			System.Threading.Thread.Sleep(1000);  // Make sure the Status file has been create before we try to access it
			myStatusFile = new StatusFile(sStatusFile);
			myStatusFile.Refresh();
			// RunIndependently selects the one-job-at-a-time worker; otherwise the worker that
			// submits a whole iteration at once runs.
			if (RunIndependently)
				backgroundWorker1.RunWorkerAsync();
			else
				backgroundWorkerRunAll.RunWorkerAsync();
		}

		/// <summary>
		/// Moves a randomly chosen remaining element into a new list until the source is empty,
		/// then points the caller's variable at the new list.
		/// </summary>
		private void ShuffleArrayList(ref ArrayList source)
		{

			ArrayList target = new ArrayList(source.Count);
			Random rand = new Random();
			while (source.Count > 0)
				{
					int nextIndex = rand.Next(source.Count);
					target.Add(source[nextIndex]);
					source.RemoveAt(nextIndex);
				}
			source = target;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// This only signals the worker that runs. The form closes without waiting for it to
			// stop.
			if (RunIndependently)
				backgroundWorker1.CancelAsync();
			else
				backgroundWorkerRunAll.CancelAsync();
			Close();
		}

		/// <summary>
		/// Copies every job of an iteration to the share before waiting, so the server holds them
		/// all at once. The iteration then ends only when each job has been seen completed.
		/// </summary>
		private void backgroundWorkerRunAll_DoWork(object sender, DoWorkEventArgs e)
		{
			JobResult jobresult = new JobResult();
			if (SampleClient.Properties.Settings.Default.UnicodeEncoding)
				tw = new StreamWriter(sReportFile, false, Encoding.Unicode);
			else
				tw = new StreamWriter(sReportFile);

			if (tw == null)
				return;

			tw.WriteLine("Test Report generated " + DateTime.Now.ToString());
			tw.WriteLine("------------------------------------------");
			tw.Flush();

			DirectoryInfo di = new DirectoryInfo(sJobDir);
			FileInfo[] files = di.GetFiles();

			tw.WriteLine("Number of Jobs: " + JobsToRun.Count.ToString());

			// iterate nIteration times through the list of jobs to run
			for (int i = 0; i < nIterations; i++)
			{
				if (backgroundWorkerRunAll.CancellationPending == true)
				{
					tw.Close();
					return;
				}
				tw.WriteLine("Starting Iteration " + i.ToString());

				// Copy the files to the remote machine
				foreach (string job in JobsToRun)
				{
					if (backgroundWorkerRunAll.CancellationPending == true)
					{
						tw.Close();
						return;
					}
					tw.WriteLine("   Starting Job " + job);
					File.Copy(sJobDir + @"\" + job, @"\\" + sServer + @"\PTBurnJobs\" + job);
				}
				bool fNextJob = false;
				DateTime dtStartTime = DateTime.Now;
				int nAbortTiming = GetAbortTiming();
				ArrayList CountedJobs = new ArrayList();

				// All jobs of the iteration are already on the share. Each one is counted once,
				// when the status file first lists it as completed.
				while (true)
				{
					if (backgroundWorkerRunAll.CancellationPending == true)
					{
						tw.Close();
						return;
					}
					myStatusFile.RefreshJobs();
					foreach (Job jobstatus in myStatusFile.Jobs)
					{
						// Maps the status file's name back to a job file name; jobs not in this
						// run give null and are ignored.
						string job = JobsToRun.Cast<string>().FirstOrDefault(j => Path.GetFileNameWithoutExtension(j) == jobstatus.Name);
						if (jobstatus.CompletedJob && job != null && !CountedJobs.Contains(job))
						{
							CountedJobs.Add(job);
							jobresult = new JobResult();
							jobresult.fStarting = false;
							jobresult.sJob = job;
							jobresult.nBadDiscs = jobstatus.BadDiscs;
							jobresult.nGoodDiscs = jobstatus.GoodDiscs;
							if (jobstatus.JobState == JobState.JOB_COMPLETED_SUCCESSFULLY)
							{
								tw.WriteLine("   " + jobstatus.Name + " Completed");
								jobresult.sStatus = "Job Completed";
								jobresult.fPassed = true;
							}
							else if (jobstatus.JobState == JobState.JOB_FAILED)
							{
								tw.WriteLine("   " + jobstatus.Name + " Failed");
								jobresult.sStatus = "Job Failed";
								jobresult.fPassed = false;
							}
							tw.WriteLine("      Good Discs: " + jobstatus.GoodDiscs);
							tw.WriteLine("      Bad Discs: " + jobstatus.BadDiscs);
							// Written but not read in this worker; the loop ends on the
							// CountedJobs count instead.
							fNextJob = true;
							nJobsCompleted++;
							tw.Flush();
							backgroundWorkerRunAll.ReportProgress(0, jobresult);
						}
					}
					if (CountedJobs.Count == JobsToRun.Count)
					{
						tw.WriteLine("All Jobs Completed");
						break;
					}
					System.Threading.Thread.Sleep(1000);
				}
				// Copy the log and status to the results directory
				File.Copy(Path.GetDirectoryName(sLogFile) + @"\" + "PTBS_RobotLogD.dbg", sResultsDirectory + @"\" + "PTBS_RobotLogD_" + i.ToString() + ".dbg");
				File.Copy(Path.GetDirectoryName(sLogFile) + @"\" + "PTBS_RobotLogT.dbg", sResultsDirectory + @"\" + "PTBS_RobotLogT_" + i.ToString() + ".dbg");
				File.Copy(sStatusFile, sResultsDirectory + @"\Status_" + i.ToString() + ".txt");
				File.Copy(sLogFile, sResultsDirectory + @"\Log_" + i.ToString() + ".txt");

				// Delete the Logs
				File.Delete(sStatusFile);
				File.Delete(sLogFile);
			}
			tw.Flush();
			tw.Close();
		}

		/// <summary>
		/// Same row update as backgroundWorker1_ProgressChanged, for the worker that submits whole
		/// iterations.
		/// </summary>
		private void backgroundWorkerRunAll_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			JobResult jobresult = e.UserState as JobResult;

			uint nValue = 0;

			for (int i=0; i < listView1.Items.Count; i++)
			{
				if (listView1.Items[i].SubItems[0].Text == jobresult.sJob)
				{
					listView1.Items[i].SubItems[1].Text = jobresult.sStatus;
					if (jobresult.fStarting == false)
					{
						int nProgress = (int) Math.Min(100u, nJobsCompleted * 100 / nTotalJobs);
						progressBar1.Value = nProgress;

						if (jobresult.fPassed == true)
						{
							nValue = Convert.ToUInt32(listView1.Items[i].SubItems[2].Text) + 1;
							listView1.Items[i].SubItems[2].Text = nValue.ToString();
						}
						else
						{
							nValue = Convert.ToUInt32(listView1.Items[i].SubItems[3].Text) + 1;
							listView1.Items[i].SubItems[3].Text = nValue.ToString();
						}
						nValue = Convert.ToUInt32(listView1.Items[i].SubItems[4].Text) + jobresult.nGoodDiscs;
						listView1.Items[i].SubItems[4].Text = nValue.ToString();

						nValue = Convert.ToUInt32(listView1.Items[i].SubItems[5].Text) + jobresult.nBadDiscs;
						listView1.Items[i].SubItems[5].Text = nValue.ToString();
					}
				}
			}
		}

		private void backgroundWorkerRunAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Both workers finish the same way, so this reuses the other worker's completion
			// handler.
			backgroundWorker1_RunWorkerCompleted(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so here only the base Dispose runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column order set below fixes the sub-item indices the ProgressChanged handlers use.
		/// Both workers enable progress reporting and cancellation, which ReportProgress and
		/// CancelAsync require.
		/// </summary>
		private void InitializeComponent()
		{
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeaderJobName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPass = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFail = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGoodDiscs = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderBadDiscs = new System.Windows.Forms.ColumnHeader();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.backgroundWorkerRunAll = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(53, 39);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(480, 43);
			this.progressBar1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(17, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(51, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "label1";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderJobName,
				this.columnHeaderStatus,
				this.columnHeaderPass,
				this.columnHeaderFail,
				this.columnHeaderGoodDiscs,
				this.columnHeaderBadDiscs});
			this.listView1.Location = new System.Drawing.Point(12, 102);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(568, 92);
			this.listView1.TabIndex = 2;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderJobName
			// 
			this.columnHeaderJobName.Text = "Jobs";
			this.columnHeaderJobName.Width = 105;
			// 
			// columnHeaderStatus
			// 
			this.columnHeaderStatus.Text = "Status";
			this.columnHeaderStatus.Width = 217;
			// 
			// columnHeaderPass
			// 
			this.columnHeaderPass.Text = "Passed";
			this.columnHeaderPass.Width = 52;
			// 
			// columnHeaderFail
			// 
			this.columnHeaderFail.Text = "Failed";
			this.columnHeaderFail.Width = 46;
			// 
			// columnHeaderGoodDiscs
			// 
			this.columnHeaderGoodDiscs.Text = "Good Discs";
			this.columnHeaderGoodDiscs.Width = 72;
			// 
			// columnHeaderBadDiscs
			// 
			this.columnHeaderBadDiscs.Text = "Bad Discs";
			this.columnHeaderBadDiscs.Width = 69;
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(260, 213);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// backgroundWorkerRunAll
			// 
			this.backgroundWorkerRunAll.WorkerReportsProgress = true;
			this.backgroundWorkerRunAll.WorkerSupportsCancellation = true;
			this.backgroundWorkerRunAll.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRunAll_DoWork);
			this.backgroundWorkerRunAll.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRunAll_RunWorkerCompleted);
			this.backgroundWorkerRunAll.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerRunAll_ProgressChanged);
			// 
			// FormRunTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 259);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressBar1);
			this.Name = "FormRunTest";
			this.Text = "FormRunTest";
			this.Load += new System.EventHandler(this.FormRunTest_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
