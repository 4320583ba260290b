/*
 * Holds one robot's settings and live state, read as INI-style keys through Utility.INIGetKeyValue
 * under the robot's name in the file passed as fileIn. The constructor stores the name and file
 * paths and calls Refresh at once. SystemStatus creates one Robot per RobotN entry, passing its
 * folder and its SystemStatus.txt path. Refresh changes a field only when its key has a value, so
 * a key that goes missing leaves the earlier value in place; the two disc-bin counts are the
 * exception. The last step reads SystemStatus from the robot's own status file, so StatusFile must
 * be read earlier in the same call.
 */
using System;
using MPTRobot;

namespace SampleClient
{
    public class Robot
    {
        private string RobotName;
        private string File;
        private string Path;

        public uint NumDrives;
        public RobotType RobotType;
        public string StatusFile;
        public uint NumJobs;
        public string Status;
        public SystemError Error;

        public uint DiscsInBin0;
        public uint DiscsInBin1;

        public CartridgeType CartType0;
        public CartridgeType CartType1;
        public CartridgeType CartType2;
        public CartridgeType CartType3;

        public uint CartFill0;
        public uint CartFill1;
        public uint CartFill2;
        public uint CartFill3;

        public string Name;

        public Robot(string robotIn, string pathIn, string fileIn)
        {
            RobotName = Name = robotIn;
            Path = pathIn;
            File = fileIn;
            Refresh();
        }

        /// <summary>
        /// Convert.ToUInt32 throws on a non-numeric or negative value. Only the CartridgeType0,
        /// CartridgeType1 and disc-bin reads catch that, so a bad value in any other key ends
        /// Refresh with the exception and leaves the later fields unread.
        /// </summary>
        public void Refresh()
        {
            string strRetValue = Utility.INIGetKeyValue(RobotName, "SystemDrives", File);

            if (!string.IsNullOrEmpty(strRetValue))
                NumDrives = Convert.ToUInt32(strRetValue);

            strRetValue = Utility.INIGetKeyValue(RobotName, "RobotType", File);
            if (!string.IsNullOrEmpty(strRetValue))
                RobotType = (RobotType)Convert.ToUInt32(strRetValue);

            strRetValue = Utility.INIGetKeyValue(RobotName, "StatusFile", File);

            if (!string.IsNullOrEmpty(strRetValue))
                StatusFile = strRetValue;

            strRetValue = Utility.INIGetKeyValue(RobotName, "NumJobs", File);

            if (!string.IsNullOrEmpty(strRetValue))
                NumJobs = Convert.ToUInt32(strRetValue);

            strRetValue = Utility.INIGetKeyValue(RobotName, "SysErrorNumber", File);
            if (!string.IsNullOrEmpty(strRetValue))
                Error = (SystemError)Convert.ToUInt32(strRetValue);

            strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeType0", File);
            if (!string.IsNullOrEmpty(strRetValue))
            {
                // An unparsable type becomes NO_CARTRIDGE instead of failing.
                try { CartType0 = (CartridgeType)Convert.ToUInt32(strRetValue); }
                catch { CartType0 = CartridgeType.NO_CARTRIDGE; }
            }

            strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeFill0", File);
            if (!string.IsNullOrEmpty(strRetValue))
                CartFill0 = Convert.ToUInt32(strRetValue);

            // A CartridgeType4 key switches to a second layout: keys 4, 3 and 2 fill CartType3,
            // CartType2 and CartType1 with their fills, and CartridgeType1 is not read. For
            // example, CartridgeType4=2 and CartridgeType3=1 with no CartridgeType2 give
            // CartType3=(CartridgeType)2 and CartType2=(CartridgeType)1, and CartType1 stays
            // unchanged.
            bool UseType4 = false;
            strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeType4", File);
            if (!string.IsNullOrEmpty(strRetValue))
            {
                UseType4 = true;
                CartType3 = (CartridgeType)Convert.ToUInt32(strRetValue);

                strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeFill4", File);
                if (!string.IsNullOrEmpty(strRetValue))
                    CartFill3 = Convert.ToUInt32(strRetValue);
            }

            if (UseType4)
            {
                strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeType3", File);
                if (!string.IsNullOrEmpty(strRetValue))
                {
                    UseType4 = true;
                    CartType2 = (CartridgeType)Convert.ToUInt32(strRetValue);

                    strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeFill3", File);
                    if (!string.IsNullOrEmpty(strRetValue))
                        CartFill2 = Convert.ToUInt32(strRetValue);
                }

                strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeType2", File);
                if (!string.IsNullOrEmpty(strRetValue))
                {
                    UseType4 = true;
                    CartType1 = (CartridgeType)Convert.ToUInt32(strRetValue);

                    strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeFill2", File);
                    if (!string.IsNullOrEmpty(strRetValue))
                        CartFill1 = Convert.ToUInt32(strRetValue);
                }
            }
            else
            {
                // Without CartridgeType4, CartType2, CartType3 and their fills are never set, so
                // they keep earlier or default values.
                strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeType1", File);
                if (!string.IsNullOrEmpty(strRetValue))
                {
                    try { CartType1 = (CartridgeType)Convert.ToUInt32(strRetValue); }
                    catch { CartType1 = CartridgeType.NO_CARTRIDGE; }
                }

                strRetValue = Utility.INIGetKeyValue(RobotName, "CartridgeFill1", File);
                if (!string.IsNullOrEmpty(strRetValue))
                    CartFill1 = Convert.ToUInt32(strRetValue);
            }

            // A missing key sets 9999 and an unparsable value sets 0xFF (255), so callers can tell
            // the two cases apart.
            if (!string.IsNullOrEmpty(strRetValue = Utility.INIGetKeyValue(RobotName, "DiscsInLeftBin", File)))
            {
                try
                {
                    DiscsInBin0 = Convert.ToUInt32(strRetValue);
                }
                catch
                {
                    DiscsInBin0 = 0xFF;
                }
            }
            else
                DiscsInBin0 = 9999;

            if (!string.IsNullOrEmpty(strRetValue = Utility.INIGetKeyValue(RobotName, "DiscsInRightBin", File)))
            {
                try
                {
                    DiscsInBin1 = Convert.ToUInt32(strRetValue);
                }
                catch
                {
                    DiscsInBin1 = 0xFF;
                }
            }
            else
                DiscsInBin1 = 9999;

            // Path and StatusFile are joined with no separator, so pathIn must end with one, just
            // as SystemStatus builds its own file path.
            if (!string.IsNullOrEmpty(strRetValue = Utility.INIGetKeyValue("System", "SystemStatus", Path + StatusFile)))
                Status = strRetValue;
        }
    }
}
