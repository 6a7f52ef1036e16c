using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace VPNKS
{
    public class ProgramData
    {
        public string ExePath { get; set; }
        public int KillSwitch { get; set; } // index in Config's Kill Switch column
        public string Autostart { get; set; } // restart after the VPN is back: "True"
    }

    public class Protection
    {
        private readonly string jsonFile;

        public Protection()
        {
            jsonFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VPNKS", "programs.json");
            ProgramData = File.Exists(jsonFile) ? new JavaScriptSerializer().Deserialize<List<ProgramData>>(File.ReadAllText(jsonFile)) : new List<ProgramData>();
        }

        public List<ProgramData> ProgramData { get; private set; }

        public void SaveJson(DataGridView programGrid)
        {
            List<ProgramData> programs = new List<ProgramData>();
            foreach (DataGridViewRow row in programGrid.Rows)
            {
                programs.Add(new ProgramData
                {
                    ExePath = row.Cells["Path"].Value.ToString(),
                    KillSwitch = ((DataGridViewComboBoxCell)row.Cells["KillSwitch"]).Items.IndexOf(row.Cells["KillSwitch"].Value),
                    Autostart = Convert.ToString(row.Cells["Autostart"].Value)
                });
            }
            ProgramData = programs;
            Directory.CreateDirectory(Path.GetDirectoryName(jsonFile));
            File.WriteAllText(jsonFile, new JavaScriptSerializer().Serialize(programs));
        }
    }
}
