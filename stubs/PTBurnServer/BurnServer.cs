// Stand-in of the burn server (a program that drives disc robots, which can't be had here). It
// serves one PTBurnJobs folder on this machine with one robot of two drives: once a second it
// picks up *.jrq requests, burns one disc per tick, handles *.ptm messages, rewrites the status
// files and appends each event to the logs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;

namespace PTBurnServer
{
    public class BurnServer
    {
        const string RobotName = "SimRobot";
        const string RobotFileName = "SimRobot.txt";

        class ServerJob
        {
            public string Name, File, JobID, ClientID, Status = "Waiting", TimeStarted = "", TimeCompleted = "";
            public uint Copies, Done, State;
        }

        readonly string Share, StatusDir, LogDir;
        readonly List<ServerJob> Queue = new List<ServerJob>();
        readonly List<ServerJob> Completed = new List<ServerJob>();
        readonly uint[] DriveGood = new uint[2];

        public static void Main(string[] args)
        {
            BurnServer server = new BurnServer(args.Length > 0 ? args[0] : "/tmp/ptburn");
            Console.WriteLine("Serving " + server.Share);
            while (true)
            {
                server.Tick();
                Thread.Sleep(1000);
            }
        }

        public BurnServer(string root)
        {
            Share = Path.Combine(root, "PTBurnJobs");
            StatusDir = Path.Combine(Share, "Status");
            LogDir = Path.Combine(Share, "Log");
            Directory.CreateDirectory(StatusDir);
            Directory.CreateDirectory(LogDir);
        }

        public void Tick()
        {
            // The job lists live in the robot status file: a client that deletes it starts them anew.
            if (!File.Exists(Path.Combine(StatusDir, RobotFileName)))
                Completed.Clear();
            foreach (string ptm in Directory.GetFiles(Share, "*.ptm"))
                HandleMessage(ptm);
            foreach (string jrq in Directory.GetFiles(Share, "*.jrq"))
                PickUp(jrq);
            if (Queue.Count > 0)
                Burn(Queue[0]);
            WriteStatus();
        }

        static Dictionary<string, string> ReadKeys(string file)
        {
            Dictionary<string, string> keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !keys.ContainsKey(line.Substring(0, eq).Trim()))
                    keys[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return keys;
        }

        static string Get(Dictionary<string, string> keys, string key)
        {
            string value;
            return keys.TryGetValue(key, out value) ? value : "";
        }

        void PickUp(string jrq)
        {
            Dictionary<string, string> keys = ReadKeys(jrq);
            if (Get(keys, "Copies") == "")
                return;     // still being written: taken at the next tick
            ServerJob job = new ServerJob
            {
                Name = Path.GetFileNameWithoutExtension(jrq),
                JobID = Get(keys, "JobID"),
                ClientID = Get(keys, "ClientID"),
                Copies = Convert.ToUInt32(Get(keys, "Copies"))
            };
            job.File = Rename(jrq, ".QRJ");
            Queue.Add(job);
            Log("Found job " + job.Name + " (" + job.Copies + " copies)");
        }

        void Burn(ServerJob job)
        {
            if (job.State == 0)
            {
                job.File = Rename(job.File, ".INP");
                job.State = 1;
                job.TimeStarted = DateTime.Now.ToString();
                Log("Started job " + job.Name);
            }
            if (job.Done < job.Copies)
            {
                job.Done++;
                DriveGood[0]++;
                job.Status = "Recording disc " + job.Done;
                Log("Recorded disc " + job.Done + " of job " + job.Name);
            }
            else
                Finish(job, 2, ".DON", "Completed");
        }

        void Finish(ServerJob job, uint state, string extension, string status)
        {
            job.State = state;
            job.Status = status;
            job.TimeCompleted = DateTime.Now.ToString();
            job.File = Rename(job.File, extension);
            Queue.Remove(job);
            Completed.RemoveAll(j => j.Name == job.Name);
            Completed.Add(job);
            Log(status + " job " + job.Name);
        }

        void HandleMessage(string ptm)
        {
            Dictionary<string, string> keys = ReadKeys(ptm);
            string message = Get(keys, "Message");
            if (message == "ABORT")
            {
                string name = Path.GetFileNameWithoutExtension(ptm);
                ServerJob job = Queue.Find(j => j.Name == name);
                if (job != null)
                    Finish(job, 3, ".ERR", "Aborted");
            }
            else if (message == "GENERATE_PREVIEW")
            {
                uint dpi = Get(keys, "DPI") == "" ? 72 : Convert.ToUInt32(Get(keys, "DPI"));
                string to = Get(keys, "PathTo");
                int side = (int)(dpi * 4.72);
                using (Bitmap bmp = new Bitmap(side, side))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        g.Clear(Color.White);
                    using (FileStream fs = File.Create(to + ".tmp"))
                        bmp.Save(fs, ImageFormat.Jpeg);
                }
                // Moved into place whole, so a client that waits for the file never reads half of it.
                File.Delete(to);
                File.Move(to + ".tmp", to);
            }
            Log("Message " + message + " " + Path.GetFileName(ptm) + " DiscID=" + Get(keys, "DiscID"));
            File.Delete(ptm);
        }

        string Rename(string file, string extension)
        {
            string to = Path.ChangeExtension(file, extension);
            File.Delete(to);
            File.Move(file, to);
            return to;
        }

        void Log(string line)
        {
            line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line + Environment.NewLine;
            foreach (string log in new[] { "PTLog.txt", "PTBS_RobotLogD.dbg", "PTBS_RobotLogT.dbg" })
                File.AppendAllText(Path.Combine(LogDir, log), line);
        }

        void WriteStatus()
        {
            ServerJob current = Queue.Count > 0 && Queue[0].State == 1 ? Queue[0] : null;
            StringBuilder sys = new StringBuilder();
            sys.AppendLine("[RobotList]").AppendLine("Robot0=" + RobotName);
            sys.AppendLine("[" + RobotName + "]").AppendLine("SystemDrives=2").AppendLine("RobotType=2");
            sys.AppendLine("NumJobs=" + Queue.Count).AppendLine("Status=" + (current == null ? "Idle" : "Recording"));
            sys.AppendLine("StatusFile=" + RobotFileName).AppendLine("DiscsInLeftBin=100").AppendLine("DiscsInRightBin=0");
            sys.AppendLine("CartridgeType0=1").AppendLine("CartridgeFill0=80").AppendLine("CartridgeType1=2").AppendLine("CartridgeFill1=90");
            sys.AppendLine("SysErrorNumber=0");
            WriteWhole(Path.Combine(StatusDir, "SystemStatus.txt"), sys.ToString());

            StringBuilder robot = new StringBuilder();
            robot.AppendLine("[JobList]");
            for (int i = 0; i < Queue.Count; i++)
                robot.AppendLine("Job" + i + "=" + Queue[i].Name);
            robot.AppendLine("[CompletedJobs]");
            for (int i = 0; i < Completed.Count; i++)
                robot.AppendLine("Job" + i + "=" + Completed[i].Name);
            uint discsAhead = 0;
            for (int i = 0; i < Queue.Count + Completed.Count; i++)
            {
                ServerJob job = i < Queue.Count ? Queue[i] : Completed[i - Queue.Count];
                robot.AppendLine("[" + job.Name + "]").AppendLine("JobID=" + job.JobID).AppendLine("ClientID=" + job.ClientID);
                robot.AppendLine("JobsAhead=" + (i < Queue.Count ? i : 0)).AppendLine("DiscsAhead=" + (i < Queue.Count ? discsAhead : 0));
                robot.AppendLine("DiscsRemaining=" + (job.State < 2 ? job.Copies - job.Done : 0));
                robot.AppendLine("GoodDiscs=" + (job.State == 2 ? job.Copies : job.Done)).AppendLine("BadDiscs=0");
                robot.AppendLine("CurrentStatus=" + job.Status).AppendLine("TimeStarted=" + job.TimeStarted);
                robot.AppendLine("TimeCompleted=" + job.TimeCompleted).AppendLine("JobState=" + job.State);
                if (i < Queue.Count)
                    discsAhead += job.Copies - job.Done;
            }
            robot.AppendLine("[System]").AppendLine("SystemDesc=Simulated Robot").AppendLine("SystemStatus=" + (current == null ? "Idle" : "Recording"));
            robot.AppendLine("SystemDrives=2").AppendLine("SysErrorNumber=0").AppendLine("RoboFWVer=1.00");
            robot.AppendLine("SerialNum=SN-0001").AppendLine("ManfDate=01/02/2020");
            for (int d = 0; d < 2; d++)
            {
                bool recording = d == 0 && current != null;
                robot.AppendLine("DriveDesc" + d + "=Simulated Recorder " + d).AppendLine("DriveLocation" + d + "=" + (d == 0 ? "Top Recorder" : "Bottom Recorder"));
                robot.AppendLine("DriveState" + d + "=" + (recording ? 1 : 0)).AppendLine("DrivePercent" + d + "=" + (recording ? current.Done * 100 / Math.Max(1, current.Copies) : 0));
                robot.AppendLine("DriveJob" + d + "=" + (recording ? current.Name : "")).AppendLine("DriveDisc" + d + "=" + (recording ? current.Done.ToString() : ""));
                robot.AppendLine("GoodDiscs" + d + "=" + DriveGood[d]).AppendLine("BadDiscs" + d + "=0");
                foreach (string counter in new[] { "DriveNotReadyErrors", "RecordingErrors", "RecordingErrorsMedia", "VerifyErrors", "VerifyErrorsMedia", "ReadErrors", "ReadErrorsMedia" })
                    robot.AppendLine(counter + d + "=0");
            }
            WriteWhole(Path.Combine(StatusDir, RobotFileName), robot.ToString());
        }

        /// <summary>Writes beside the file, then moves it into place, so readers see it whole.</summary>
        static void WriteWhole(string file, string text)
        {
            File.WriteAllText(file + ".tmp", text);
            if (File.Exists(file))
                File.Replace(file + ".tmp", file, null);
            else
                File.Move(file + ".tmp", file);
        }
    }
}
