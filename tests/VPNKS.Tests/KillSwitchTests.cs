/*
 * Checks the kill switch against a VPN tap adapter that a script brings up or down. game.exe is
 * listed with KillSwitch 0 and other.exe with KillSwitch 1. When the VPN goes down, the tests
 * expect game to be ended and other to keep running behind a firewall rule that names it. When the
 * VPN comes back up, game should restart and the rules should be gone. Each test starts both
 * programs with the VPN up, then calls Start with its own settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Xunit;

namespace VPNKS.Tests
{
    public class KillSwitchTests : Session
    {
        const string AlertFile = "/tmp/vpnks-alert.raw"; // where the sound device stand-in writes
        readonly string game = ConfigTests.Program("game.exe"), other = ConfigTests.Program("other.exe");

        /// <summary>
        /// The base Session constructor runs first and clears the registry and the program list, so
        /// the list written here is the only one VPNKS sees.
        /// </summary>
        public KillSwitchTests()
        {
            // Deleting the rules file makes Rules() return "" until VPNKS writes a rule.
            File.Delete(Ui.Rules);
            // Deleting the alert file means a file found later was written during this test.
            File.Delete(AlertFile);
            settings.NetAdapterId = "vpntap0";
            settings.BrowserControl = true;
            Directory.CreateDirectory(Path.GetDirectoryName(ProgramList));
            File.WriteAllText(ProgramList, new JavaScriptSerializer().Serialize(new List<ProgramData> {
                new ProgramData { ExePath = game, KillSwitch = 0, Autostart = "True" },
                new ProgramData { ExePath = other, KillSwitch = 1, Autostart = "-" } }));
            Ui.Vpn("up");
            Process.Start(game);
            Process.Start(other);
        }

        /// <summary>
        /// Matches on the name alone, so any process named game counts, such as one VPNKS
        /// restarted.
        /// </summary>
        static bool Running(string path)
        {
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(path)).Length > 0;
        }

        static string Rules()
        {
            // A missing file and an empty file both read as "", so the equality checks pass either
            // way.
            return File.Exists(Ui.Rules) ? File.ReadAllText(Ui.Rules) : "";
        }

        [Fact]
        public void VpnDownEndsAndBlocksThenUpRestores()
        {
            Start();
            Assert.Equal("1", Ui.WebControl());
            Ui.Vpn("down");
            // Wait returns silently when its 10 seconds run out, so the asserts below repeat its
            // conditions to make a timeout fail the test.
            Ui.Wait(() => Ui.WebControl() == "0" && File.Exists(AlertFile) && new FileInfo(AlertFile).Length > 0);
            Assert.Equal("0", Ui.WebControl());
            Assert.False(Running(game));
            Assert.True(Running(other));
            Assert.Contains("program=" + other, Rules());
            Assert.True(new FileInfo(AlertFile).Length > 0);
            Ui.Vpn("up");
            Ui.Wait(() => Ui.WebControl() == "1" && Running(game));
            Assert.True(Running(game));
            Assert.Equal("", Rules());
        }

        [Fact]
        public void NoAlertAtVolumeOff()
        {
            settings.SoundLevel = 0;
            Start();
            Ui.Vpn("down");
            Ui.Wait(() => Ui.WebControl() == "0" && !Running(game));
            // A condition that is never true only pumps messages for one second, which gives a
            // late alert time to show up before its absence is asserted.
            Ui.Wait(() => false, 1);
            Assert.False(File.Exists(AlertFile));
        }

        [Fact]
        public void ProcessProtectionEndsAStartWhileDown()
        {
            settings.ProcessProtect = true;
            Start();
            Ui.Vpn("down");
            Ui.Wait(() => !Running(game));
            Process.Start(game);
            // Wait returns as soon as game is gone, so the assert proves it was ended within 2
            // seconds.
            Ui.Wait(() => !Running(game), 2);
            Assert.False(Running(game));
            Ui.Vpn("up");
            Ui.Wait(() => Running(game));
            // After game restarts, one more second checks that protection leaves it running once
            // the VPN is up.
            Ui.Wait(() => false, 1);
            Assert.True(Running(game));
        }

        [Fact]
        public void PanicHotkeysActAtOnceAndExitRemovesBlocks()
        {
            Start();
            Message hotkey = Message.Create(form.Handle, 0x0312, IntPtr.Zero, IntPtr.Zero);
            // With HotKeysWarning set, the same message is expected to do nothing.
            form.HotKeysWarning = true; // Config waits for new hotkeys
            // WndProc is non-public, so Raise calls it through reflection.
            Ui.Raise(form, "WndProc", hotkey);
            Assert.True(Running(game));
            form.HotKeysWarning = false;
            Ui.Raise(form, "WndProc", hotkey);
            Ui.Wait(() => !Running(game), 2);
            Assert.False(Running(game));
            Assert.Contains("program=" + other, Rules());
            // Dispose closes the form, and once it is closed the rules file should be empty.
            Dispose();
            Assert.Equal("", Rules());
        }
    }
}
