/*
 * Keeps the protected programs in programs.json under ApplicationData\VPNKS and applies their kill
 * switches. The constructor loads the list and SaveJson replaces it from the Config grid.
 * KillSwitchOn ends and blocks programs and records both in two lists; KillSwitchOff removes the
 * blocks and restarts the recorded programs. The lists keep repeated KillSwitchOn calls from
 * adding a rule or a restart twice.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace VPNKS
{
    /// <summary>
    /// The property names are the JSON keys that JavaScriptSerializer writes.
    /// </summary>
    public class ProgramData
    {
        public string ExePath { get; set; }
        public int KillSwitch { get; set; } // index in Config's Kill Switch column
        public string Autostart { get; set; } // restart after the VPN is back: "True"
    }

    public class Protection
    {
        private readonly string jsonFile;
        private readonly List<ProgramData> terminated = new List<ProgramData>(); // to restart when the VPN is back
        private readonly List<string> blocked = new List<string>(); // firewall rules added

        public Protection()
        {
            jsonFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VPNKS", "programs.json");
            // A missing file gives an empty list; invalid JSON makes the constructor throw.
            ProgramData = File.Exists(jsonFile) ? new JavaScriptSerializer().Deserialize<List<ProgramData>>(File.ReadAllText(jsonFile)) : new List<ProgramData>();
        }

        public List<ProgramData> ProgramData { get; private set; }

        public void SaveJson(DataGridView programGrid)
        {
            List<ProgramData> programs = new List<ProgramData>();
            foreach (DataGridViewRow row in programGrid.Rows)
            {
                // KillSwitch is the position of the chosen text in the combo cell's Items (-1 if
                // it is absent), so the item order fixes the saved numbers. Autostart keeps the
                // cell value as text, and a checked box gives "True".
                programs.Add(new ProgramData
                {
                    ExePath = row.Cells["Path"].Value.ToString(),
                    KillSwitch = ((DataGridViewComboBoxCell)row.Cells["KillSwitch"]).Items.IndexOf(row.Cells["KillSwitch"].Value),
                    Autostart = Convert.ToString(row.Cells["Autostart"].Value)
                });
            }
            // The list is replaced before the file is written, and CreateDirectory makes the
            // folder on the first save.
            ProgramData = programs;
            Directory.CreateDirectory(Path.GetDirectoryName(jsonFile));
            File.WriteAllText(jsonFile, new JavaScriptSerializer().Serialize(programs));
        }

        public void KillSwitchOn() // each program by its Kill Switch: 0 ends it, 1 blocks it, 2 does both
        {
            foreach (ProgramData program in ProgramData)
            {
                // Order matters: Terminate runs only for programs that are to be ended. A program
                // is recorded only if a process really was ended and the program wants a restart.
                if (program.KillSwitch != Config.BlockConnection && ProcessMonitor.Terminate(program) && program.Autostart == "True" && !terminated.Contains(program))
                    terminated.Add(program);
                string rule = "VPNKS " + program.ExePath;
                if (program.KillSwitch != 0 && !blocked.Contains(rule))
                {
                    Firewall("add rule name=\"" + rule + "\" dir=out action=block program=\"" + program.ExePath + "\"");
                    blocked.Add(rule);
                }
            }
        }

        public void KillSwitchOff() // the VPN is back
        {
            RemoveBlocks();
            foreach (ProgramData program in terminated)
                Process.Start(program.ExePath);
            terminated.Clear();
        }

        public void RemoveBlocks()
        {
            foreach (string rule in blocked)
                Firewall("delete rule name=\"" + rule + "\"");
            blocked.Clear();
        }

        private static void Firewall(string command)
        {
            ProcessStartInfo netsh = new ProcessStartInfo("netsh", "advfirewall firewall " + command) { UseShellExecute = false, CreateNoWindow = true };
            Process.Start(netsh).WaitForExit();
        }
    }
}
