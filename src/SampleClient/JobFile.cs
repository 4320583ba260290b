using System;
using System.Collections;
using System.IO;
using System.Text;

namespace SampleClient
{
    public enum DataFileType
    {
        DATA,
        AUDIO,
        IMAGE
    }

    /// <summary>
    /// One file of a job: File is its place in the job folder, FileTo its place on the disc, and
    /// Session 1 or 2 names a session (0 leaves it out).
    /// </summary>
    public class DataEntry
    {
        public string File;
        public string FileTo;
        public uint Session;
        public DataFileType DataType;
        public bool SetPreGap;
    }

    /// <summary>
    /// A job request file: plain Key=Value lines that the burn server picks up.
    /// </summary>
    public class JobFile
    {
        public string JobID;
        public string ClientID;
        public uint Importance;
        public uint Copies;
        public string VolumeName;
        public string Robot;
        public bool UseAnyDrive = true;
        public uint DriveID;
        public uint BinID;
        public string PrintLabel;
        public string MergeTitle;
        public string MergePicture;
        public bool CloseDisc = true;
        public bool VerifyDisc;
        public bool RejectIfNotBlank;
        public string ReadDataTo;
        public string ReadDataFormat;
        public bool CreateSubFolders;
        public ArrayList Data = new ArrayList();

        public void SendJobFile(string path)
        {
            using (TextWriter tw = OpenWriter(path))
            {
                WriteCommon(tw);
                if (!string.IsNullOrEmpty(VolumeName))
                    tw.WriteLine("VolumeName=" + VolumeName);
                tw.WriteLine("CloseDisc=" + YesNo(CloseDisc));
                tw.WriteLine("VerifyDisc=" + YesNo(VerifyDisc));
                tw.WriteLine("RejectIfNotBlank=" + YesNo(RejectIfNotBlank));
                foreach (DataEntry entry in Data)
                {
                    string session = entry.Session == 1 || entry.Session == 2 ? ", Session" + entry.Session : "";
                    if (entry.DataType == DataFileType.AUDIO)
                        tw.WriteLine("AudioFile=" + entry.File + session);
                    else if (entry.DataType == DataFileType.IMAGE)
                        tw.WriteLine("ImageFile=" + entry.File + session);
                    else
                        tw.WriteLine("Data=" + entry.File + ">" + entry.FileTo + session);
                }
                if (!string.IsNullOrEmpty(PrintLabel))
                {
                    tw.WriteLine("PrintLabel=" + PrintLabel);
                    if (!string.IsNullOrEmpty(MergeTitle))
                        tw.WriteLine("MergeField=" + MergeTitle);
                    if (!string.IsNullOrEmpty(MergePicture))
                        tw.WriteLine("MergeField=" + MergePicture);
                }
            }
        }

        public void SendReadJob(string path)
        {
            using (TextWriter tw = OpenWriter(path))
            {
                WriteCommon(tw);
                tw.WriteLine("ReadDataTo=" + ReadDataTo);
                tw.WriteLine("ReadDataFormat=" + ReadDataFormat);
                tw.WriteLine("CreateSubFolders=" + YesNo(CreateSubFolders));
            }
        }

        /// <summary>
        /// Reads a request file back; false when it can't be read or holds no JobID.
        /// </summary>
        public bool LoadJobFile(string path)
        {
            string[] lines;
            try
            {
                lines = System.IO.File.ReadAllLines(path);
            }
            catch (Exception)
            {
                return false;
            }

            bool fJob = false;
            UseAnyDrive = true;
            Robot = "";
            Data.Clear();
            MergeTitle = MergePicture = null;
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                if (eq <= 0)
                    continue;
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                uint number;
                uint.TryParse(value, out number);
                switch (key)
                {
                    case "JobID": JobID = value; fJob = true; break;
                    case "ClientID": ClientID = value; break;
                    case "Importance": Importance = number; break;
                    case "Copies": Copies = number; break;
                    case "VolumeName": VolumeName = value; break;
                    case "RobotName": Robot = value; break;
                    case "DriveID": DriveID = number; UseAnyDrive = false; break;
                    case "BinID": BinID = number; break;
                    case "PrintLabel": PrintLabel = value; break;
                    case "MergeField":
                        if (MergeTitle == null)
                            MergeTitle = value;
                        else
                            MergePicture = value;
                        break;
                    case "CloseDisc": CloseDisc = value == "YES"; break;
                    case "VerifyDisc": VerifyDisc = value == "YES"; break;
                    case "RejectIfNotBlank": RejectIfNotBlank = value == "YES"; break;
                    case "ReadDataTo": ReadDataTo = value; break;
                    case "ReadDataFormat": ReadDataFormat = value; break;
                    case "CreateSubFolders": CreateSubFolders = value == "YES"; break;
                    case "Data": Data.Add(ReadEntry(value, DataFileType.DATA)); break;
                    case "AudioFile": Data.Add(ReadEntry(value, DataFileType.AUDIO)); break;
                    case "ImageFile": Data.Add(ReadEntry(value, DataFileType.IMAGE)); break;
                }
            }
            return fJob;
        }

        private static DataEntry ReadEntry(string value, DataFileType type)
        {
            DataEntry entry = new DataEntry { DataType = type };
            int comma = value.LastIndexOf(", Session");
            if (comma >= 0)
            {
                entry.Session = Convert.ToUInt32(value.Substring(comma + 9));
                value = value.Substring(0, comma);
            }
            int gt = value.IndexOf('>');
            entry.File = gt >= 0 ? value.Substring(0, gt) : value;
            if (gt >= 0)
                entry.FileTo = value.Substring(gt + 1);
            return entry;
        }

        private void WriteCommon(TextWriter tw)
        {
            tw.WriteLine("JobID=" + JobID);
            tw.WriteLine("ClientID=" + ClientID);
            tw.WriteLine("Importance=" + Importance);
            tw.WriteLine("Copies=" + Copies);
            if (!string.IsNullOrEmpty(Robot))
                tw.WriteLine("RobotName=" + Robot);
            if (!UseAnyDrive)
                tw.WriteLine("DriveID=" + DriveID);
            tw.WriteLine("BinID=" + BinID);
        }

        private static TextWriter OpenWriter(string path)
        {
            if (Properties.Settings.Default.UnicodeEncoding)
                return new StreamWriter(path, false, Encoding.Unicode);
            return new StreamWriter(path);
        }

        private static string YesNo(bool value)
        {
            return value ? "YES" : "NO";
        }
    }
}
