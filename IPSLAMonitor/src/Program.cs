/*
 * Runs the main window until it closes, then calls SNMPHelper.Flush before the process exits.
 */
using System;
using System.Windows.Forms;

namespace IPSLAMonitor
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
            SNMPHelper.Flush();
        }
    }
}
