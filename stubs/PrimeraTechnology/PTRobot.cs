// Stand-in of the robot API library (a device driver that can't be had here): one simulated
// robot with two drives. Only the members that PTRobotUserControl calls. Each command makes the
// robot busy for a moment, then Idle; a loaded drive reports media, an empty one PTRobotEmpty.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PrimeraTechnology
{
    public enum PTRobotReturn { PTRobotSuccess = 0, OK = 0, PTRobotInvalidMedia, PTRobotEmpty, PTRobotInvalidID, PTRobotBufferTooSmall }
    public enum SystemState { Idle, Busy, Error }
    public enum SeverityLevel { SevInfo }
    public enum DriveAction { ToggleDrive }
    public enum ClearDrive { ClearExistingDisc }
    public enum DiscLocation { LeftBin, RightBin, RejectBin }
    public enum PrintQuality { Standard, Low, Economy, High, Best }
    public enum CartridgeType { Color = 1, Black }

    public delegate void OpenCloseCallback(uint nDriveID, DriveAction action);

    public class RobotInfo
    {
        public string RobotDesc;
        public string RobotType;
        public uint NumDrives;
        public uint NumBins;
        public string RobotFirmware;
        public uint SupportedOptions;
        public uint SupportedActions;
        public string DriveBusType;
    }

    public class RobotInfo2
    {
        public uint Firmware2Code;
        public uint PGA;
        public string USBSerialNum;
        public uint NumCartridges;
        public CartridgeType[] CartridgeType;
    }

    public class ManufactureInfo
    {
        public string ManufactureDate;
        public string SerialNum;
    }

    public class DriveInfo
    {
        public string DriveName;
        public string FirmwareVer;
        public string SerialNum;
    }

    public class MediaInfo
    {
        public string MediaType;
        public string MediaID;
    }

    public class RobotStatus
    {
        public SystemState SystemState;
    }

    public static class PTRobot
    {
        const uint RobotID = 1;
        static uint[] DriveIDs = { 101, 102 };
        static readonly bool[] DriveLoaded = new bool[2];
        static DateTime BusyUntil = DateTime.MinValue;
        static OpenCloseCallback Callback;

        public static PTRobotReturn SetupDebugging(string file, uint severity, string traceFile)
        {
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn Initialize()
        {
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn SetOpenCloseCallback(OpenCloseCallback callback)
        {
            Callback = callback;
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn EnumRobots(ref uint robotIDs, ref uint num)
        {
            if (num < 1)
                return PTRobotReturn.PTRobotBufferTooSmall;
            robotIDs = RobotID;
            num = 1;
            return PTRobotReturn.OK;
        }

        public static unsafe PTRobotReturn EnumDrives(uint robotID, ref uint driveIDs, ref uint num)
        {
            if (robotID != RobotID)
                return PTRobotReturn.PTRobotInvalidID;
            if (num < DriveIDs.Length)
                return PTRobotReturn.PTRobotBufferTooSmall;
            // The caller hands in the first element of its ID array, as to the native library.
            fixed (uint* p = &driveIDs)
            {
                for (int i = 0; i < DriveIDs.Length; i++)
                    p[i] = DriveIDs[i];
            }
            num = (uint)DriveIDs.Length;
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn GetRobotInfo(uint robotID, ref RobotInfo info)
        {
            if (robotID != RobotID)
                return PTRobotReturn.PTRobotInvalidID;
            info = new RobotInfo
            {
                RobotDesc = "Simulated Robot",
                RobotType = "Simulated",
                NumDrives = (uint)DriveIDs.Length,
                NumBins = 2,
                RobotFirmware = "1.00",
                SupportedOptions = 0x3,
                SupportedActions = 0x7,
                DriveBusType = "USB"
            };
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn GetRobotInfo2(uint robotID, ref RobotInfo2 info)
        {
            if (robotID != RobotID)
                return PTRobotReturn.PTRobotInvalidID;
            info = new RobotInfo2
            {
                Firmware2Code = 2,
                PGA = 3,
                USBSerialNum = "SIM0001",
                NumCartridges = 2,
                CartridgeType = new[] { CartridgeType.Color, CartridgeType.Black }
            };
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn GetManufactureInfo(uint robotID, ref ManufactureInfo info)
        {
            if (robotID != RobotID)
                return PTRobotReturn.PTRobotInvalidID;
            info = new ManufactureInfo { ManufactureDate = "01/02/2020", SerialNum = "SN-0001" };
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn GetDriveInfo(uint driveID, ref DriveInfo info)
        {
            int i = Array.IndexOf(DriveIDs, driveID);
            if (i < 0)
                return PTRobotReturn.PTRobotInvalidID;
            info = new DriveInfo { DriveName = "Drive " + i, FirmwareVer = "1.0" + i, SerialNum = "DRV000" + i };
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn GetMediaInfo(uint driveID, ref MediaInfo info)
        {
            int i = Array.IndexOf(DriveIDs, driveID);
            if (i < 0)
                return PTRobotReturn.PTRobotInvalidID;
            if (!DriveLoaded[i])
                return PTRobotReturn.PTRobotEmpty;
            info = new MediaInfo { MediaType = "CD-R", MediaID = "SIMCDR" + i };
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn GetRobotStatus(uint robotID, ref RobotStatus status)
        {
            if (robotID != RobotID)
                return PTRobotReturn.PTRobotInvalidID;
            status = new RobotStatus { SystemState = DateTime.Now < BusyUntil ? SystemState.Busy : SystemState.Idle };
            return PTRobotReturn.OK;
        }

        public static PTRobotReturn OpenCloseDrive(uint driveID, DriveAction action)
        {
            int i = Array.IndexOf(DriveIDs, driveID);
            if (i < 0)
                return PTRobotReturn.PTRobotInvalidID;
            if (Callback != null)
                Callback(driveID, action);
            return Command();
        }

        public static PTRobotReturn LoadDrive(uint robotID, uint driveID, DiscLocation from, ClearDrive clear)
        {
            return SetDisc(driveID, true);
        }

        public static PTRobotReturn UnLoadDrive(uint robotID, uint driveID, DiscLocation to)
        {
            return SetDisc(driveID, false);
        }

        public static PTRobotReturn LoadPrinterFromDrive(uint robotID, uint driveID)
        {
            return SetDisc(driveID, false);
        }

        public static PTRobotReturn LoadPrinter(uint robotID, DiscLocation from)
        {
            return Command();
        }

        public static PTRobotReturn UnLoadPrinter(uint robotID, DiscLocation to)
        {
            return Command();
        }

        public static PTRobotReturn PrintFile(uint robotID, string file, uint index)
        {
            return Command();
        }

        public static PTRobotReturn MoveDiscBetweenLocations(uint robotID, DiscLocation from, DiscLocation to)
        {
            return Command();
        }

        /// <summary>Writes a blank disc-sized image at the DPI, in the format the file name ends with.</summary>
        public static PTRobotReturn GetSureThingPreview(string labelFile, string outFile, uint dpi)
        {
            int side = (int)(dpi * 4.72);
            string ext = Path.GetExtension(outFile).ToUpperInvariant();
            if (ext == ".PNM")
            {
                using (FileStream fs = File.Create(outFile))
                {
                    byte[] header = System.Text.Encoding.ASCII.GetBytes("P6\n" + side + " " + side + "\n255\n");
                    fs.Write(header, 0, header.Length);
                    byte[] white = new byte[side * side * 3];
                    for (int i = 0; i < white.Length; i++)
                        white[i] = 255;
                    fs.Write(white, 0, white.Length);
                }
                return PTRobotReturn.OK;
            }
            using (Bitmap bmp = new Bitmap(side, side))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.White);
                bmp.SetResolution(dpi, dpi);
                bmp.Save(outFile, ext == ".BMP" ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
            return PTRobotReturn.OK;
        }

        static PTRobotReturn SetDisc(uint driveID, bool loaded)
        {
            int i = Array.IndexOf(DriveIDs, driveID);
            if (i < 0)
                return PTRobotReturn.PTRobotInvalidID;
            DriveLoaded[i] = loaded;
            return Command();
        }

        static PTRobotReturn Command()
        {
            BusyUntil = DateTime.Now.AddMilliseconds(300);
            return PTRobotReturn.OK;
        }
    }
}
