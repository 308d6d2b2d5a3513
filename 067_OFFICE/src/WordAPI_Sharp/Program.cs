/*
 * Starts the Windows Forms program and runs frmMain until it closes.
 */
using System;
using System.Windows.Forms;

namespace WordAPI_Sharp
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
