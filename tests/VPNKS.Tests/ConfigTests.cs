/*
 * xUnit tests of the Config window. Each test opens the window with WithConfig, changes its
 * controls, and once that returns checks what was saved: programs.json through a new Protection,
 * registry settings, and the Run entry. Program compiles a C program that only pauses, so the
 * protected processes are real and live until they are killed; the tests therefore need /proc and
 * a C compiler. The last test checks that closing Config after a change starts a new VPNKS
 * process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VPNKS.Tests
{
    public class ConfigTests : Session
    {
        public static string Program(string name) // a program to protect: a native one, running until it is ended
        {
            // The .exe ending is only part of the file name. cc writes a native binary there, and
            // Terminate would match its processes as game.
            string path = Path.Combine(Path.GetTempPath(), "vpnks-tests", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path + ".c", "#include <unistd.h>\nint main() { for (;;) pause(); }\n");
            Process.Start("cc", "-o " + path + " " + path + ".c").WaitForExit();
            return path;
        }

        public static string CommandLine(Process process) // under Mono VPNKS runs as mono-sgen VPNKS.exe
        {
            // cmdline holds the arguments separated by NUL characters, which Contains still
            // searches; an ended process gives an empty string.
            try { return File.ReadAllText("/proc/" + process.Id + "/cmdline"); } catch { return ""; }
        }

        static DataGridView Grid(Config config)
        {
            return Ui.Find<DataGridView>(config, "dataGridView1");
        }

        static void Add(Config config, string path)
        {
            Ui.ChooseFile(path);
            Ui.Find<Button>(config, "button1").PerformClick();
        }

        static void SetKillSwitch(Config config, int row, int index)
        {
            DataGridView grid = Grid(config);
            // Picks the item the way a user would, through the grid's editor and EndEdit, instead
            // of writing the cell Value.
            grid.CurrentCell = grid.Rows[row].Cells["KillSwitch"];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedIndex = index;
            grid.EndEdit();
        }

        [Fact]
        public void AddRefusesVpnksAndDuplicates()
        {
            string game = Program("game.exe");
            Func<string> duplicate = null, itself = null;
            WithConfig(config =>
            {
                Add(config, game);
                duplicate = Ui.Answer("Ok");
                Add(config, game);
                itself = Ui.Answer("Ok");
                Add(config, Program("vpnks.exe"));
                // Only the first add stays. vpnks.exe is just the paused test program, so its
                // refusal comes from the file name.
                Assert.Equal(new[] { "game.exe" }, Grid(config).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ProgramName"].Value));
            });
            Assert.Equal("File already exist", duplicate());
            Assert.Equal("Can't add VPNKS", itself());
            // A new Protection rereads programs.json, so this proves that the program reached the
            // file.
            Assert.Equal(game, new Protection().ProgramData.Single().ExePath);
        }

        [Fact]
        public void KillSwitchRestartAndRemoveAreSaved()
        {
            WithConfig(config =>
            {
                Add(config, Program("game.exe"));
                Add(config, Program("other.exe"));
                SetKillSwitch(config, 1, 1); // Connection Block
                // Connection Block turns the row's restart cell into "-", the text that SaveJson
                // then stores.
                Assert.Equal("-", Grid(config).Rows[1].Cells["Autostart"].Value);
                DataGridViewCell restart = Grid(config).Rows[0].Cells["Autostart"];
                Grid(config).CurrentCell = restart;
                Grid(config).BeginEdit(true);
                ((IDataGridViewEditingCell)restart).EditingCellFormattedValue = true;
                Grid(config).NotifyCurrentCellDirty(true);
                Grid(config).EndEdit();
            });
            // KillSwitch is the combo index and Autostart is the cell value as text, as SaveJson
            // writes them.
            Assert.Equal(new[] { "0 True", "1 -" }, new Protection().ProgramData.Select(p => p.KillSwitch + " " + p.Autostart));
            WithConfig(config =>
            {
                // After reloading, the stored text True comes back as a bool and index 1 as its
                // item text.
                Assert.Equal(true, Grid(config).Rows[0].Cells["Autostart"].Value);
                Assert.Equal("Connection Block", Grid(config).Rows[1].Cells["KillSwitch"].Value);
                Grid(config).Rows[0].Selected = true;
                // button2 drops the selected row, and what is saved then keeps only other.exe.
                Ui.Find<Button>(config, "button2").PerformClick();
            });
            Assert.Equal("other.exe", Path.GetFileName(new Protection().ProgramData.Single().ExePath));
        }

        [Fact]
        public void ProcessProtectionNeedsAProgramThatIsEnded()
        {
            WithConfig(config =>
            {
                CheckBox processProtection = Ui.Find<CheckBox>(config, "checkBoxProcess");
                Add(config, Program("game.exe"));
                Assert.True(processProtection.Enabled);
                processProtection.Checked = true;
                SetKillSwitch(config, 0, 1);
                // Once the program is no longer ended, process protection is disabled, and the
                // saved value ends up false although the box was checked.
                Assert.False(processProtection.Enabled);
            });
            Assert.False(settings.ProcessProtect);
        }

        [Fact]
        public void SettingsAreSavedAndShownAgain()
        {
            Ui.Vpn("up");
            WithConfig(config =>
            {
                ComboBox adapters = Ui.Find<ComboBox>(config, "comboAdapterBox");
                adapters.SelectedIndex = adapters.FindStringExact("vpntap0");
                Ui.Find<CheckBox>(config, "checkBoxUpdate").Checked = false;
                Ui.Find<CheckBox>(config, "checkBoxMinimized").Checked = true;
                Ui.Find<CheckBox>(config, "checkBrowserBox").Checked = true;
                TrackBar volume = Ui.Find<TrackBar>(config, "soundVolumeTrackBar");
                volume.Value = 3;
                // Setting Value from code raises no Scroll event, unlike a drag by the user.
                Ui.Raise(volume, "OnScroll", EventArgs.Empty);
                TextBox hotKeys = config.textBoxHotKeys;
                Ui.Raise(hotKeys, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(form.HotKeysWarning);
                // Keys.K | Control | Alt stands for key 0x4B and, in Regedit's bits, modifier 3,
                // which is later shown as CTRL + ALT + K.
                Ui.Raise(hotKeys, "OnKeyDown", new KeyEventArgs(Keys.K | Keys.Control | Keys.Alt));
                Assert.False(form.HotKeysWarning);
                Assert.Matches("^[01]$", Ui.WebControl());
            });
            Dispose();
            form = null;
            WithConfig(config =>
            {
                Assert.Equal("vpntap0", Ui.Find<ComboBox>(config, "comboAdapterBox").Text);
                Assert.False(Ui.Find<CheckBox>(config, "checkBoxUpdate").Checked);
                Assert.True(Ui.Find<CheckBox>(config, "checkBoxMinimized").Checked);
                Assert.True(Ui.Find<CheckBox>(config, "checkBrowserBox").Checked);
                Assert.Equal("3", Ui.Find<Label>(config, "volumeLevelLabel").Text);
                Assert.Equal("CTRL + ALT + K", config.textBoxHotKeys.Text);
            });
        }

        [Fact]
        public void StartWithWindowsWritesTheRunEntry()
        {
            string runKey = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run";
            WithConfig(config => Ui.Find<CheckBox>(config, "checkBoxStart").Checked = true);
            // The value is the quoted assembly path followed by -minimized, as
            // TaskManager.AutoStart writes it.
            Assert.EndsWith("VPNKS.exe\" " + TaskManager.MinimizedArgument, (string)Registry.GetValue(runKey, "VPNKS", null));
            WithConfig(config => Ui.Find<CheckBox>(config, "checkBoxStart").Checked = false);
            // Unchecking removes the value, and Registry.GetValue gives the null default for a
            // missing one.
            Assert.Null(Registry.GetValue(runKey, "VPNKS", null));
        }

        [Fact]
        public void ClosingAfterAChangeRestartsVpnks()
        {
            Start();
            Ui.WhenShown<Config>(config =>
            {
                Ui.Find<CheckBox>(config, "checkBoxMinimized").Checked = true;
                Add(config, Program("game.exe"));
                Ui.Answer("Restart");
                config.Close();
            });
            form.MainMenuStrip.Items["configToolStripMenuItem"].PerformClick();
            // Closing Config after the change must dispose the main form, and a new process with
            // VPNKS.exe in its command line must appear.
            Assert.True(form.IsDisposed);
            Process restarted = null;
            Ui.Wait(() => (restarted = Process.GetProcesses().FirstOrDefault(p => CommandLine(p).Contains("VPNKS.exe"))) != null);
            Assert.NotNull(restarted);
            // Killed so that the restarted copy does not outlive the test.
            restarted.Kill();
        }
    }
}
