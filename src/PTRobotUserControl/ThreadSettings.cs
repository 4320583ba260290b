using PrimeraTechnology;

namespace PTRobotUserControl
{
    /// <summary>
    /// What buttonGo hands to FormRunTest's worker: the robot, its drives and the move to make.
    /// </summary>
    public class ThreadSettings
    {
        public uint RobotID;
        public uint Copies;
        // Holds the NumDrives (2) IDs that buttonGo copies.
        public uint[] DriveArray = new uint[2];
        public bool UseRecorders;
        public bool UsePrinter;
        public DiscLocation FromLocation;
        public DiscLocation ToLocation;
        public string PrintFile;
    }
}
