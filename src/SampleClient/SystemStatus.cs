using System.Collections;

namespace SampleClient
{
    class SystemStatus
    {
        public ArrayList Robots;

        private string path;
        private string file;

        /// <summary>
        /// fileIn is a folder prefix that must end with a separator, since the file name is
        /// appended directly.
        /// </summary>
        public SystemStatus(string fileIn)
        {
            Robots = new ArrayList();
            path = fileIn;
            file = path + "SystemStatus.txt";
        }

        /// <summary>
        /// This reads Robot0, Robot1, … and stops at the first missing entry, so a gap hides later
        /// robots. The list is emptied first, so each call lists every robot once.
        /// </summary>
        public void Refresh()
        {
            int nRobotIndex = 0;
            Robots.Clear();

            if (System.IO.File.Exists(file))
            {
                while (true)
                {
                    string strRobot = "Robot" + nRobotIndex.ToString();
                    string strRetValue = Utility.INIGetKeyValue("RobotList", strRobot, file);

                    if (string.IsNullOrEmpty(strRetValue))
                        break;

                    Robots.Add(new Robot(strRetValue, path, file));

                    nRobotIndex++;
                }
            }
        }
    }
}
