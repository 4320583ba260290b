/*
 * Checks, one fact per reader, how the client parses the server's INI-style status files and reads
 * back its own job files. Each fact writes its input files into its own folder with Write, builds
 * the reader on them and asserts the parsed properties. Several facts then rewrite a file and call
 * Refresh to show which values survive a second read. xUnit builds a new instance for each fact,
 * so the constructor and Dispose give every fact an empty folder and remove it afterwards.
 */
using System;
using System.IO;
using System.Text;
using MPTRobot;
using SampleClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules by which the client reads the server's status files and its own job files.
    /// </summary>
    public class ReadingRulesTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps the folders of different facts apart, and Dispose
        /// deletes the folder recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ptburn-rules-" + Guid.NewGuid().ToString("N"));

        public ReadingRulesTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Joins the lines with CRLF and writes them in the chosen encoding, so a fact can feed
        /// either UTF-8 or UTF-16 input; it returns the full path for the reader under test.
        /// </summary>
        string Write(string name, Encoding encoding, params string[] lines)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, string.Join("\r\n", lines), encoding);
            return file;
        }

        /// <summary>
        /// The robot reads its own section of the system file and follows StatusFile to a second
        /// file in the same folder to get Status.
        /// </summary>
        [Fact]
        public void RobotKeepsValuesOfMissingKeysAndMarksTheBinCases()
        {
            Write("r.txt", Encoding.UTF8, "[System]", "SystemStatus=Busy");
            string sys = Write("SystemStatus.txt", Encoding.UTF8, "[R]", "SystemDrives=2", "RobotType=5", "NumJobs=3", "StatusFile=r.txt", "DiscsInLeftBin=lots");
            // The folder is passed with a trailing slash, and the file named by StatusFile is
            // found relative to it.
            Robot robot = new Robot("R", dir + "/", sys);
            Assert.Equal(RobotType.ROBOT_DISCPUBLISHER_XRP, robot.RobotType);
            // A non-numeric left-bin value and an absent right-bin key leave the two bin counters
            // at the marker values asserted here instead of at zero.
            Assert.Equal(0xFFu, robot.DiscsInBin0);
            Assert.Equal(9999u, robot.DiscsInBin1);
            Assert.Equal("Busy", robot.Status);

            // The rewrite drops SystemDrives and NumJobs, so after Refresh those properties must
            // still hold 2 and 3 from the first read, while DiscsInRightBin=7 replaces the marker
            // in DiscsInBin1.
            Write("SystemStatus.txt", Encoding.UTF8, "[R]", "StatusFile=r.txt", "DiscsInRightBin=7");
            robot.Refresh();
            Assert.Equal(3u, robot.NumJobs);
            Assert.Equal(2u, robot.NumDrives);
            Assert.Equal(7u, robot.DiscsInBin1);
        }

        [Fact]
        public void CartridgesFourAndFiveShiftTheTypes()
        {
            // With only slots 0 and 1 written, types and fills map index for index, and the
            // missing slot 2 reads as NO_CARTRIDGE.
            string sys = Write("SystemStatus.txt", Encoding.UTF8, "[R]", "CartridgeType0=1", "CartridgeFill0=10", "CartridgeType1=2", "CartridgeFill1=20");
            Robot four = new Robot("R", dir + "/", sys);
            Assert.Equal(1, (int)four.CartType0);
            Assert.Equal(2, (int)four.CartType1);
            Assert.Equal(20u, four.CartFill1);
            Assert.Equal(CartridgeType.NO_CARTRIDGE, four.CartType2);

            // Once CartridgeType4 is present, file slots 2, 3 and 4 land in CartType1 to
            // CartType3: CartridgeType2=3 becomes CartType1, and CartridgeFill4=50 becomes
            // CartFill3.
            Write("SystemStatus.txt", Encoding.UTF8, "[R]", "CartridgeType0=1", "CartridgeType1=2", "CartridgeFill1=20", "CartridgeType2=3", "CartridgeFill2=30",
                "CartridgeType3=4", "CartridgeFill3=40", "CartridgeType4=5", "CartridgeFill4=50");
            Robot five = new Robot("R", dir + "/", sys);
            Assert.Equal(new[] { 3, 4, 5 }, new[] { (int)five.CartType1, (int)five.CartType2, (int)five.CartType3 });
            Assert.Equal(new[] { 30u, 40u, 50u }, new[] { five.CartFill1, five.CartFill2, five.CartFill3 });
        }

        [Fact]
        public void IniValuesComeFromUtf16FilesAndMissingOnesAreEmpty()
        {
            // Encoding.Unicode writes UTF-16 with a byte-order mark, and the INI reader must still
            // find the section and key.
            string file = Write("u.txt", Encoding.Unicode, "[RobotList]", "Robot0=Wide Robot");
            Assert.Equal("Wide Robot", Utility.INIGetKeyValue("RobotList", "Robot0", file));
            // A missing key, a missing section and a missing file each yield the empty string
            // rather than null or an exception.
            Assert.Equal("", Utility.INIGetKeyValue("RobotList", "Robot1", file));
            Assert.Equal("", Utility.INIGetKeyValue("Other", "Robot0", file));
            Assert.Equal("", Utility.INIGetKeyValue("RobotList", "Robot0", Path.Combine(dir, "none.txt")));

            // The status object is built before its file exists, so only Refresh reads it.
            SystemStatus status = new SystemStatus(dir + "/");
            Write("SystemStatus.txt", Encoding.Unicode, "[RobotList]", "Robot0=A", "Robot1=B", "[A]", "NumJobs=1");
            // Refreshing twice must rebuild the robot list, not append to it: two names in
            // RobotList give exactly two robots, and robot A takes NumJobs from the [A] section of
            // the same file.
            status.Refresh();
            status.Refresh();
            Assert.Equal(2, status.Robots.Count);
            Assert.Equal(1u, ((Robot)status.Robots[0]).NumJobs);
        }

        [Fact]
        public void StatusFileListsRunningAndCompletedJobsAndItsDrives()
        {
            // Running jobs come from JobList and finished ones from CompletedJobs, and each name
            // points at its own section; drives come from the System section, numbered by the N in
            // DriveLocationN.
            string file = Write("s.txt", Encoding.UTF8, "[JobList]", "Job0=run", "[CompletedJobs]", "Job0=done", "Job1=failed",
                "[run]", "DiscsRemaining=4", "GoodDiscs=1", "JobState=1", "[done]", "GoodDiscs=5", "JobState=2", "[failed]", "JobState=3", "CurrentStatus=Aborted",
                "[System]", "RoboFWVer=2.1", "SystemDrives=2", "DriveLocation1=Bottom Recorder", "DriveState1=1", "DrivePercent1=40");
            StatusFile status = new StatusFile(file);
            status.Refresh();
            Assert.Equal("2.1", status.RobotFW);
            // One running name plus two completed names give three jobs.
            Assert.Equal(3, status.Jobs.Count);
            Job job = null;
            Assert.True(status.IsJobOnList("run", ref job));
            Assert.False(job.CompletedJob);
            Assert.Equal(4u, job.DiscsRemaining);
            Assert.True(status.IsJobOnList("failed", ref job));
            Assert.True(job.CompletedJob);
            Assert.Equal(JobState.JOB_FAILED, job.JobState);
            Assert.Equal("Aborted", job.Status);
            Assert.False(status.IsJobOnList("other", ref job));
            // The drive number in the key names gives the index, so DriveLocation1 lands at
            // Drives[1].
            Drive drive = (Drive)status.Drives[1];
            Assert.Equal(DriveState.RECORDING, drive.State);
            Assert.Equal(40u, drive.Percent);
            Assert.Equal("Bottom Recorder", drive.Location);

            // The job moves from the running list to the completed list, and its section loses
            // GoodDiscs.
            Write("s.txt", Encoding.UTF8, "[JobList]", "[CompletedJobs]", "Job0=run", "[run]", "JobState=2");
            status.IsJobOnList("run", ref job);
            // Job.Refresh rereads the job's own section: GoodDiscs keeps 1 because its key is
            // gone, while JobState takes the new value 2.
            job.Refresh();
            Assert.Equal(1u, job.GoodDiscs);
            Assert.Equal(JobState.JOB_COMPLETED_SUCCESSFULLY, job.JobState);
            // RefreshJobs rebuilds the list from both sections, so the moved job appears once and
            // is flagged completed.
            status.RefreshJobs();
            Assert.True(((Job)status.Jobs[0]).CompletedJob);
            Assert.Single(status.Jobs);
        }

        [Fact]
        public void JobFileReadsBackWhatItWrites()
        {
            // Every scalar field gets a value other than its default, so any field the writer
            // skips or the reader ignores fails the comparison below.
            JobFile sent = new JobFile
            {
                JobID = "rt", ClientID = "PC", Importance = 4, Copies = 3, VolumeName = "VOL", Robot = "R1", UseAnyDrive = false, DriveID = 1, BinID = 2,
                PrintLabel = @"x\Print\l.std", MergeTitle = "Title", MergePicture = @"x\Print\p.jpg", CloseDisc = false, VerifyDisc = true, RejectIfNotBlank = true
            };
            sent.Data.Add(new DataEntry { File = @"x\Data\a.txt", FileTo = @"\dir\a.txt", Session = 2, DataType = DataFileType.DATA });
            // The second entry leaves FileTo and Session unset, and after the round trip only its
            // type is checked.
            sent.Data.Add(new DataEntry { File = @"x\Data\t.wav", DataType = DataFileType.AUDIO });
            string path = Path.Combine(dir, "rt.jrq");
            sent.SendJobFile(path);

            JobFile read = new JobFile();
            Assert.True(read.LoadJobFile(path));
            Assert.Equal(new object[] { "rt", "PC", 4u, 3u, "VOL", "R1", false, 1u, 2u, @"x\Print\l.std", "Title", @"x\Print\p.jpg", false, true, true },
                new object[] { read.JobID, read.ClientID, read.Importance, read.Copies, read.VolumeName, read.Robot, read.UseAnyDrive, read.DriveID, read.BinID,
                    read.PrintLabel, read.MergeTitle, read.MergePicture, read.CloseDisc, read.VerifyDisc, read.RejectIfNotBlank });
            DataEntry a = (DataEntry)read.Data[0];
            Assert.Equal(new object[] { @"x\Data\a.txt", @"\dir\a.txt", 2u, DataFileType.DATA }, new object[] { a.File, a.FileTo, a.Session, a.DataType });
            Assert.Equal(DataFileType.AUDIO, ((DataEntry)read.Data[1]).DataType);

            // LoadJobFile returns false both for a file without job content and for a path that
            // does not exist.
            Assert.False(read.LoadJobFile(Write("notes.txt", Encoding.UTF8, "just text")));
            Assert.False(read.LoadJobFile(Path.Combine(dir, "missing.jrq")));
        }
    }
}
