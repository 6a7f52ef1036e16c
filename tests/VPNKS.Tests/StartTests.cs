/*
 * Gives each test a fresh VPNKS session, and tests the ways it can start. Session's constructor
 * puts the test tools first on PATH so netsh resolves there, points the rule file and ALSA at
 * them, deletes the registry key and the program list, and serves version 1.0 on the update port.
 * Start then builds and shows Form1 and pumps messages for a second. Dispose cancels pending
 * dialog answers, closes the form and kills every game and other process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VPNKS.Tests
{
    // one VPNKS session a test, from fresh settings and an empty list
    public abstract class Session : IDisposable
    {
        /// <summary>
        /// Created only after the Software\VPNKS tree is deleted, so every value a test sets here
        /// starts from a fresh key.
        /// </summary>
        protected readonly Regedit settings;
        protected Form1 form;
        /// <summary>
        /// Static so that it can outlive a test; Serve stops the old server before it makes a new
        /// one, so at most one of them holds port 60070.
        /// </summary>
        static Stubs.UpdateServer updateServer;
        protected static readonly string ProgramList = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VPNKS", "programs.json");

        // the update server stand-in (App.config points VPNKS at it) answers this version; 0 stops it
        protected static void Serve(float version)
        {
            updateServer?.Stop();
            // With version 0, nothing listens, so later update checks fail to connect.
            updateServer = version == 0 ? null : new Stubs.UpdateServer("http://127.0.0.1:60070/", version, typeof(Form1).Assembly.Location);
        }

        protected Session()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext()); // as Application.Run has it
            Environment.SetEnvironmentVariable("PATH", Ui.Stubs + ":" + Environment.GetEnvironmentVariable("PATH")); // netsh
            Environment.SetEnvironmentVariable("NETSH_RULES", Ui.Rules);
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", "/usr/share/alsa/alsa.conf:" + Ui.Stubs + "/asound.conf");
            // Passing false means a missing key does not throw.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\VPNKS", false);
            File.Delete(ProgramList);
            settings = new Regedit();
            Serve(1.0f); // the version VPNKS has: no offer
        }

        protected Form1 Start(params string[] args)
        {
            form = new Form1(args);
            form.Show();
            // The one-second pump lets the form's load handlers, timers and any dialog answers run
            // before the test asserts.
            Ui.Wait(() => false, 1);
            return form;
        }

        public void Dispose()
        {
            // Disposing the timers first stops an answer armed by this test from acting on a later
            // one.
            Ui.Reset();
            if (form != null)
            {
                form.FirstInstance = false;
                form.Close();
            }
            // Every process with either name is killed, including ones VPNKS restarted, so the
            // next test's constructor starts them fresh.
            foreach (Process program in Process.GetProcessesByName("game").Concat(Process.GetProcessesByName("other")))
                program.Kill();
        }

        protected void WithConfig(Action<Config> use) // opens Config from the main window's menu
        {
            if (form == null)
                Start();
            // The timer is armed before the click, so it can find Config while the menu click is
            // still being handled.
            Ui.WhenShown<Config>(config =>
            {
                use(config);
                Ui.Answer(null); // "VPNKS will now restart" after a change
                config.Close();
            });
            form.MainMenuStrip.Items["configToolStripMenuItem"].PerformClick();
            // Cancels the restart answer when no box appeared.
            Ui.Reset();
        }
    }

    public class StartTests : Session
    {
        [Fact]
        public void StartsMinimizedIntoTrayWithWebControl()
        {
            settings.ManualStart = true;
            settings.BrowserControl = true;
            Start();
            // Even with BrowserControl set, ManualStart should leave the form hidden and
            // minimized, with web control at "0".
            Assert.False(form.Visible);
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
            Assert.Equal("0", Ui.WebControl());
        }

        [Fact]
        public void AutostartEntryStartsMinimized()
        {
            Start(TaskManager.MinimizedArgument);
            Assert.False(form.Visible);
        }

        [Fact]
        public void SecondInstanceSaysAlreadyRunning()
        {
            // Holding the named mutex makes the program's entry point find another instance.
            using (new Mutex(true, "VPNKS_Instance"))
            {
                // Armed before Main is invoked, since the message box blocks inside Main until the
                // timer clicks Ok.
                Func<string> title = Ui.Answer("Ok");
                typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                Assert.Equal("Already running!", title());
            }
        }

        [Fact]
        public void UserCloseAsksFirst()
        {
            Start();
            Ui.Answer("Cancel");
            // Answering Cancel keeps the form open; Exit lets it close and be disposed.
            form.Close();
            Assert.True(form.Visible);
            Ui.Answer("Exit");
            form.Close();
            Assert.True(form.IsDisposed);
        }
    }
}
