/*
 * While started, ends the protected programs over and over: the timer calls CheckProcesses at once
 * and then every 250 ms on pool threads, until StopProcessMonitor disposes it. Each pass ends
 * every program in Protection's list whose KillSwitch is not Config.BlockConnection;
 * Protection.KillSwitchOn also calls Terminate.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace VPNKS
{
    public class ProcessMonitor
    {
        const int CheckInterval = 250; // ms between two looks at the process list

        private readonly Protection protectedPrograms;
        private Timer timer;

        public ProcessMonitor(Protection protectedPrograms)
        {
            this.protectedPrograms = protectedPrograms;
        }

        public bool IsMonitorRunning
        {
            get { return timer != null; }
        }

        public void StartProcessMonitor()
        {
            // A second start while running is ignored, so only one timer exists.
            if (timer == null)
                timer = new Timer(CheckProcesses, null, 0, CheckInterval);
        }

        public void StopProcessMonitor()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        private void CheckProcesses(object state)
        {
            foreach (ProgramData program in protectedPrograms.ProgramData)
            {
                if (program.KillSwitch != Config.BlockConnection) // all but Connection Block end the program
                    Terminate(program);
            }
        }

        public static bool Terminate(ProgramData program) // ends every running process of the program, true if there was one
        {
            bool terminated = false;
            // Processes are matched by file name without extension: for C:\Games\game.exe every
            // process named game is killed, wherever its file lives.
            foreach (Process process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(program.ExePath)))
            {
                try
                {
                    process.Kill();
                    terminated = true;
                }
                catch { } // it has ended already
            }
            return terminated;
        }
    }
}
