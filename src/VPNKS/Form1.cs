/*
 * Polls one network adapter and, whenever its state flips, either lifts protection or turns the
 * kill switch on. Turning it on plays an alert, calls Protection.KillSwitchOn and, when the
 * setting asks for it, starts the process monitor. The registered hotkey runs the same kill switch
 * by hand. Regedit supplies every setting read here, and the Protection and ProcessMonitor objects
 * are handed to Config, which sets the public flags while editing hotkeys or restarting.
 * Minimizing hides the window into the tray.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VPNKS
{
    public partial class Form1 : Form
    {
        Regedit regEdit;
        Protection protection;
        ProcessMonitor processMonitor;
        Update update;
        bool startMinimized;
        bool? vpnUp; // the chosen adapter's state at the last look
        bool closeAfterConfig; // Config restarts VPNKS

        const int WM_HOTKEY = 0x0312;

        [DllImport("user32.dll")]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        public Form1(string[] args)
        {
            InitializeComponent();
            FirstInstance = true;
            regEdit = new Regedit();
            protection = new Protection();
            processMonitor = new ProcessMonitor(protection);
            update = new Update(regEdit, this);
            SoundAlert.SetVolume(regEdit.SoundLevel);
            notifyIcon1.Icon = Icon;
            startMinimized = regEdit.ManualStart || Array.IndexOf(args, TaskManager.MinimizedArgument) >= 0;
        }

        public bool HotKeysWarning { get; set; } // true while Config waits for new hotkeys

        public bool IsConfigEdited { get; set; } // Config closes VPNKS to restart it

        public bool FirstInstance { get; set; } // false when Update closes VPNKS to install

        private void Form1_Load(object sender, EventArgs e)
        {
            update.DownloadUpdate();
            if (regEdit.BrowserControl)
                WebBrowserControl.Start();
            // A false return from a failed registration is ignored, so the Panic Switch is then
            // simply unavailable.
            try { RegisterHotKey(Handle, 1, regEdit.HotKeyModifier, regEdit.HotKey); } catch { } // Mono has no user32
            // Runs the first check at once; since vpnUp is still null it always acts, so an
            // adapter that is down at launch sets off the kill switch straight away.
            vpnTimer_Tick(null, null);
            vpnTimer.Start();
        }

        private void vpnTimer_Tick(object sender, EventArgs e) // watches the TAP adapter chosen in Config
        {
            bool up = EthernetAdapter.Status(regEdit.NetAdapterId);
            // Acts only on changes, so a steady state neither repeats the alert nor re-applies the
            // blocks on each tick.
            if (up == vpnUp)
                return;
            vpnUp = up;
            WebBrowserControl.VPNStatus = up ? 1 : 0;
            labelVPNStatus.Text = up ? "Connected" : "Disconnected";
            if (up)
            {
                processMonitor.StopProcessMonitor();
                protection.KillSwitchOff();
            }
            else
                KillSwitch();
        }

        /// <summary>
        /// Shared by the timer and the hotkey; the hotkey path leaves vpnUp alone, so with the VPN
        /// up, protection stays on until the adapter has gone down and come back up.
        /// </summary>
        private void KillSwitch()
        {
            SoundAlert.Play();
            protection.KillSwitchOn();
            if (regEdit.ProcessProtect)
                processMonitor.StartProcessMonitor();
        }

        protected override void WndProc(ref Message m)
        {
            // HotKeysWarning suppresses it while Config captures new keys; every message still
            // goes on to base.WndProc.
            if (m.Msg == WM_HOTKEY && !HotKeysWarning) // the Panic Switch
                KillSwitch();
            base.WndProc(ref m);
        }

        /// <summary>
        /// Hides rather than overrides the base property, so only calls made through Form1 get the
        /// tray behaviour; code holding the form as a Form reaches the plain base.WindowState.
        /// </summary>
        public new FormWindowState WindowState // minimized is hidden into the tray
        {
            get { return Visible ? base.WindowState : FormWindowState.Minimized; }
            set
            {
                // The tray icon is shown only while the window is hidden, so one of the two is
                // always there to reach VPNKS by.
                notifyIcon1.Visible = value == FormWindowState.Minimized;
                if (notifyIcon1.Visible)
                    Hide();
                else
                {
                    Show();
                    base.WindowState = value;
                }
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            if (startMinimized)
                WindowState = FormWindowState.Minimized;
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // The title-bar minimize changes only base.WindowState; this turns it into hiding in
            // the tray.
            if (base.WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Minimized;
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Normal;
        }

        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Config config = new Config(protection, regEdit, processMonitor, this))
            {
                config.ShowDialog(this);
            }
            // closeAfterConfig may have been set during ShowDialog by the cancelled close in
            // Form1_FormClosing; Close runs only after the dialog is disposed.
            if (closeAfterConfig)
                Close();
        }

        private void readMeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://docs.example/readme");
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            update.ManualCheckUpdate();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An exit requested while Config is open and edited is cancelled once and remembered;
            // the later Close from configToolStripMenuItem_Click finds closeAfterConfig set and
            // passes through.
            if (e.CloseReason == CloseReason.ApplicationExitCall && IsConfigEdited && !closeAfterConfig)
            {
                e.Cancel = closeAfterConfig = true; // Mono loses the quit of an exit from inside a dialog: close once Config is gone
                return;
            }
            // Asks only on a user exit, not when Update closes to install or Config restarts
            // VPNKS; any answer but Yes keeps the window open.
            if (FirstInstance && !IsConfigEdited && MyMessageBox.Show("Exit", "Exit VPNKS?", "Your programs will no longer be protected when your VPN goes down.", "Exit", "Cancel", true) != DialogResult.Yes)
                e.Cancel = true;
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hides the tray icon first so it does not linger after exit, then stops monitoring
            // and removes the blocks so none outlive VPNKS.
            notifyIcon1.Visible = false;
            processMonitor.StopProcessMonitor();
            protection.RemoveBlocks();
            if (WebBrowserControl.IsRunning)
                WebBrowserControl.Stop();
        }
    }
}
