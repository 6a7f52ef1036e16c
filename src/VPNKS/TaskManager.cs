/*
 * Adds or removes the VPNKS value in the current user's Run key, so Windows starts the program at
 * logon with -minimized. The path is quoted so that spaces in it do no harm, and RemoveAutoStart
 * passes false so that a missing value is no error.
 */
using Microsoft.Win32;

namespace VPNKS
{
    public class TaskManager
    {
        const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        public const string MinimizedArgument = "-minimized"; // how Form1 knows the autostart entry started it

        public void AutoStart()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                key.SetValue("VPNKS", "\"" + System.Reflection.Assembly.GetExecutingAssembly().Location + "\" " + MinimizedArgument);
            }
        }

        public void RemoveAutoStart()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                key.DeleteValue("VPNKS", false);
            }
        }
    }
}
