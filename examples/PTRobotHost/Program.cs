using System;
using System.Windows.Forms;

namespace PTRobotHost
{
    /// <summary>
    /// The host's part: a Form that shows the robot control.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "PTRobot Host", ClientSize = new System.Drawing.Size(760, 620) };
            form.Controls.Add(new PTRobotUserControl.PTRobotUserControl1 { Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
