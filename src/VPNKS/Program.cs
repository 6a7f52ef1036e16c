/*
 * Starts VPNKS only when no other copy holds the named mutex; a second launch shows a notice and
 * exits, while the first runs Form1 with the command-line arguments.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace VPNKS
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The using block keeps the mutex alive until Application.Run returns.
            using (Mutex instance = new Mutex(true, "VPNKS_Instance", out bool firstInstance))
            {
                if (!firstInstance)
                {
                    MyMessageBox.Show("VPNKS", "Already running!", "VPNKS is already running.\r\nFind it in your system tray.", "Ok");
                    return;
                }
                Application.Run(new Form1(args));
            }
        }
    }
}
