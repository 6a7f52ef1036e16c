/*
 * Tests update checks against a local server that reports a chosen version. With 1.1 the tests
 * expect an offer at start, which is then downloaded or declined. With 1.0 nothing is offered at
 * start, and a check from the Help menu reports all set. With no server, the check reports a
 * connection problem. The last test posts run reports before starting and expects the window to
 * minimize.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace VPNKS.Tests
{
    public class UpdateTests : Session
    {
        static readonly string Installer = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VPNKS", "update.exe");

        void CheckForUpdates()
        {
            ((ToolStripMenuItem)form.MainMenuStrip.Items["helpToolStripMenuItem"]).DropDownItems["checkForUpdatesToolStripMenuItem"].PerformClick();
        }

        [Fact]
        public void NewVersionIsDownloadedAndInstalled()
        {
            // Deleting it first means any update.exe process found later comes from this download.
            File.Delete(Installer);
            Serve(1.1f);
            // Both answers are armed before Start because the offer can appear during Start's
            // pump. Each one matches only a box with its own button, so "Ok" never closes the
            // offer box.
            Func<string> offer = Ui.Answer("Update!"), done = Ui.Answer("Ok");
            Start();
            Ui.Wait(() => done() != null);
            Assert.Equal("New VPNKS Version!", offer());
            Assert.Equal("Download complete!", done());
            Assert.True(form.IsDisposed);
            Process installer = null;
            // Polls the running processes for one whose command line contains update.exe, and
            // kills it so it does not outlive the test.
            Ui.Wait(() => (installer = Process.GetProcesses().FirstOrDefault(p => ConfigTests.CommandLine(p).Contains("update.exe"))) != null);
            Assert.NotNull(installer);
            installer.Kill();
        }

        [Fact]
        public void NotNowKeepsVpnksRunning()
        {
            Serve(1.1f);
            Func<string> offer = Ui.Answer("Not now");
            Start();
            Ui.Wait(() => offer() != null);
            Ui.Wait(() => false, 1);
            Assert.Equal("New VPNKS Version!", offer());
            Assert.True(form.Visible);
        }

        [Fact]
        public void SameVersionOffersNothingAndCheckSaysAllSet()
        {
            // No box at start has a "Nice!" button, so a null title after two seconds shows that
            // nothing was offered.
            Func<string> atStart = Ui.Answer("Nice!");
            Start();
            Ui.Wait(() => false, 2);
            Assert.Null(atStart());
            CheckForUpdates();
            Ui.Wait(() => atStart() != null);
            Assert.Equal("You are all set!", atStart());
        }

        [Fact]
        public void CheckWithoutServerSaysConnectionProblem()
        {
            Start();
            // The server is stopped after Start, so the check at start still reached version 1.0
            // and only the manual check fails.
            Serve(0);
            Func<string> problem = Ui.Answer("No");
            CheckForUpdates();
            Ui.Wait(() => problem() != null);
            Assert.Equal("Oops! Connection problem...", problem());
        }

        [Fact]
        public void HundredthRunMinimizes()
        {
            // The id is the encrypted MAC address, URL-encoded for the query string.
            string id = WebUtility.UrlEncode(Crypt.EncryptString(MACAddress.Get));
            using (WebClient client = new WebClient())
            {
                // Runs 1 through 99 are posted here, so Start makes the hundredth.
                for (int run = 1; run < 100; run++)
                    client.DownloadString("http://127.0.0.1:60070/update/running.php?run=true&id=" + id);
            }
            Start();
            Ui.Wait(() => !form.Visible);
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
        }
    }
}
