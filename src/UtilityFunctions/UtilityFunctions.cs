using System;
using System.IO;
using System.Threading;

namespace UtilityFunctions
{
    internal static class UtilityFunctions
    {
        /// <summary>
        /// Polls for the file; true as soon as it exists, false once timeoutMs has passed.
        /// </summary>
        public static bool WaitUntilExists(string path, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!File.Exists(path))
            {
                if (DateTime.Now >= end)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }
    }
}
