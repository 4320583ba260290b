using System;
using System.Windows.Forms;

namespace SampleClient
{
    static class Program
    {
        /// <summary>
        /// The first argument names the burn server; without one, this machine is the server.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new FormMain(args.Length > 0 ? args[0] : Environment.MachineName));
        }
    }
}
