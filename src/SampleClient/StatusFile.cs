using System;
using System.Collections;

namespace SampleClient
{
    public enum JobState
    {
        JOB_COMPLETED_SUCCESSFULLY = 2,
        JOB_FAILED = 3
    }

    public enum DriveState
    {
        RECORDING = 1,
        READING = 2,
        VERIFYING = 3,
        DISC_LOADED = 4,
        VEFIFY_FAILED = 5,
        VERIFY_COMPLETE = 6,
        RECORD_FAILED = 7,
        RECORD_COMPLETE = 8
    }

    public enum CartridgeType
    {
        NO_CARTRIDGE = 0
    }

    public enum SystemError
    {
    }

    /// <summary>
    /// One robot's status file: its [System] section, one Drive per SystemDrives and the jobs of
    /// [JobList] and [CompletedJobs].
    /// </summary>
    public class StatusFile
    {
        private string File;

        public string RobotFW;
        public string SerialNum;
        public string ManfDate;
        public ArrayList Drives = new ArrayList();
        public ArrayList Jobs = new ArrayList();

        public StatusFile(string fileIn)
        {
            File = fileIn;
        }

        public void Refresh()
        {
            RobotFW = Utility.INIGetKeyValue("System", "RoboFWVer", File);
            SerialNum = Utility.INIGetKeyValue("System", "SerialNum", File);
            ManfDate = Utility.INIGetKeyValue("System", "ManfDate", File);

            uint nDrives;
            uint.TryParse(Utility.INIGetKeyValue("System", "SystemDrives", File), out nDrives);
            Drives.Clear();
            for (int i = 0; i < nDrives; i++)
                Drives.Add(new Drive(i, File));

            RefreshJobs();
        }

        public void RefreshJobs()
        {
            Jobs.Clear();
            AddJobs("JobList", false);
            AddJobs("CompletedJobs", true);
        }

        private void AddJobs(string section, bool completed)
        {
            for (int i = 0; ; i++)
            {
                string name = Utility.INIGetKeyValue(section, "Job" + i, File);
                if (string.IsNullOrEmpty(name))
                    break;
                Jobs.Add(new Job(name, File, completed));
            }
        }

        public bool IsJobOnList(string name, ref Job job)
        {
            foreach (Job j in Jobs)
            {
                if (j.Name == name)
                {
                    job = j;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A number from the file; an empty or unreadable value keeps the old one.
        /// </summary>
        internal static uint ReadUInt(string section, string key, string file, uint old)
        {
            uint value;
            return uint.TryParse(Utility.INIGetKeyValue(section, key, file), out value) ? value : old;
        }

        internal static string ReadString(string section, string key, string file, string old)
        {
            string value = Utility.INIGetKeyValue(section, key, file);
            return string.IsNullOrEmpty(value) ? old : value;
        }
    }

    /// <summary>
    /// One job's section of the status file, named after the job.
    /// </summary>
    public class Job
    {
        private string File;

        public string Name;
        public bool CompletedJob;
        public string JobID;
        public string ClientID;
        public uint JobsAhead;
        public uint DiscsAhead;
        public uint DiscsRemaining;
        public uint GoodDiscs;
        public uint BadDiscs;
        public string Status;
        public string TimeStarted;
        public string TimeCompleted;
        public JobState JobState;

        public Job(string nameIn, string fileIn, bool completedIn)
        {
            Name = nameIn;
            File = fileIn;
            CompletedJob = completedIn;
            Refresh();
        }

        public void Refresh()
        {
            JobID = StatusFile.ReadString(Name, "JobID", File, JobID);
            ClientID = StatusFile.ReadString(Name, "ClientID", File, ClientID);
            JobsAhead = StatusFile.ReadUInt(Name, "JobsAhead", File, JobsAhead);
            DiscsAhead = StatusFile.ReadUInt(Name, "DiscsAhead", File, DiscsAhead);
            DiscsRemaining = StatusFile.ReadUInt(Name, "DiscsRemaining", File, DiscsRemaining);
            GoodDiscs = StatusFile.ReadUInt(Name, "GoodDiscs", File, GoodDiscs);
            BadDiscs = StatusFile.ReadUInt(Name, "BadDiscs", File, BadDiscs);
            Status = StatusFile.ReadString(Name, "CurrentStatus", File, Status);
            TimeStarted = StatusFile.ReadString(Name, "TimeStarted", File, TimeStarted);
            TimeCompleted = StatusFile.ReadString(Name, "TimeCompleted", File, TimeCompleted);
            JobState = (JobState)StatusFile.ReadUInt(Name, "JobState", File, (uint)JobState);
        }
    }

    /// <summary>
    /// One drive of the [System] section; its keys end with the drive's 0-based Index.
    /// </summary>
    public class Drive
    {
        private string File;

        public int Index;
        public string Description;
        public string Location;
        public DriveState State;
        public uint Percent;
        public string Job;
        public string Disc;
        public uint GoodDiscs;
        public uint BadDiscs;
        public uint DriveNotReadyErrors;
        public uint RecordingErrors;
        public uint RecordingErrorsMedia;
        public uint VerifyErrors;
        public uint VerifyErrorsMedia;
        public uint ReadErrors;
        public uint ReadErrorsMedia;

        public Drive(int indexIn, string fileIn)
        {
            Index = indexIn;
            File = fileIn;
            Refresh();
        }

        public void Refresh()
        {
            Description = StatusFile.ReadString("System", "DriveDesc" + Index, File, Description);
            Location = StatusFile.ReadString("System", "DriveLocation" + Index, File, Location);
            State = (DriveState)StatusFile.ReadUInt("System", "DriveState" + Index, File, (uint)State);
            Percent = StatusFile.ReadUInt("System", "DrivePercent" + Index, File, Percent);
            Job = StatusFile.ReadString("System", "DriveJob" + Index, File, Job);
            Disc = StatusFile.ReadString("System", "DriveDisc" + Index, File, Disc);
            GoodDiscs = StatusFile.ReadUInt("System", "GoodDiscs" + Index, File, GoodDiscs);
            BadDiscs = StatusFile.ReadUInt("System", "BadDiscs" + Index, File, BadDiscs);
            DriveNotReadyErrors = StatusFile.ReadUInt("System", "DriveNotReadyErrors" + Index, File, DriveNotReadyErrors);
            RecordingErrors = StatusFile.ReadUInt("System", "RecordingErrors" + Index, File, RecordingErrors);
            RecordingErrorsMedia = StatusFile.ReadUInt("System", "RecordingErrorsMedia" + Index, File, RecordingErrorsMedia);
            VerifyErrors = StatusFile.ReadUInt("System", "VerifyErrors" + Index, File, VerifyErrors);
            VerifyErrorsMedia = StatusFile.ReadUInt("System", "VerifyErrorsMedia" + Index, File, VerifyErrorsMedia);
            ReadErrors = StatusFile.ReadUInt("System", "ReadErrors" + Index, File, ReadErrors);
            ReadErrorsMedia = StatusFile.ReadUInt("System", "ReadErrorsMedia" + Index, File, ReadErrorsMedia);
        }
    }
}
