/*
 * Checks a configured update server for a newer program version, offers to download and run an
 * installer, and retries failed background checks. The constructor reads the server address and
 * the running version; DownloadUpdate or ManualCheckUpdate then sets the download folder and
 * starts an asynchronous request whose callback decrypts and parses the reply into a Version. A
 * newer version leads through DownloadNewVersion to Install, which closes the parent form and
 * starts the downloaded file. The automatic path shares a success flag with a thirty-second retry
 * timer, which keeps calling DownloadUpdate until a reply has been parsed.
 */
using System;




using System.Windows.Forms;

using System.Net;

using System.Threading;

using System.Web.Script.Serialization;

using System.ComponentModel;




namespace VPNKS

{
    public class Update

    {

        /// <summary>
        /// Threshold compared against the server's runtime value in DonationTime; set to 100 in the
        /// constructor.
        /// </summary>
        private int donationLimit;

        /// <summary>
        /// Assigned only by DownloadUpdate and ManualCheckUpdate and read by DownloadNewVersion and
        /// RunInstall, so one of those checks must run before a download.
        /// </summary>
        private string downloadFolder;

        private Regedit RegEditor;

        private bool updateDownloadSuccess;



        private Form1 ParentForm;

        private float currentProgramVersion;

        /// <summary>
        /// Raised just before the form is closed for installation and exposed through
        /// IsUpdateRunning.
        /// </summary>
        private bool isRunningUpdate;

        private string macAddress;

        private string updateServer;



        /// <summary>
        /// RetryUpdate replaces this timer, and RetryDownloadUpdate disposes it once a check has
        /// succeeded.
        /// </summary>
        System.Threading.Timer timer;



        public Update(Regedit RegEditor, Form1 ParentForm)

        {

            this.ParentForm = ParentForm;

            this.donationLimit = 100;

            this.RegEditor = RegEditor;

            this.updateDownloadSuccess = false;

            this.isRunningUpdate = false;

            this.macAddress = MACAddress.Get;

            this.updateServer = System.Configuration.ConfigurationManager.AppSettings["UpdateServer"];

            // The registry editor receives the encrypted MAC address, the same encrypted value
            // DownloadUpdate sends as its id parameter.
            RegEditor.MacAddress = Crypt.EncryptString(macAddress);



            string rawVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion;

            // The product version must parse as a single float, so "1.5" gives 1.5, while a dotted
            // string such as "1.2.3" makes float.Parse throw and the constructor fail.
            currentProgramVersion = float.Parse(rawVersion, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

        }



        public void DownloadUpdate()

        {

            using (WebClient client = new WebClient())

            {

                string localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                downloadFolder = System.IO.Path.Combine(localAppDataFolder, "VPNKS");



                // The id value is the encrypted MAC address, URL-encoded so that any reserved
                // characters in the ciphertext survive the query string.
                Uri url = new Uri(updateServer + "/update/running.php?run=true&id=" + WebUtility.UrlEncode(Crypt.EncryptString(macAddress)));



                client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(DownloadStringCallback);

                // The call returns at once; the reply or the error arrives later in
                // DownloadStringCallback.
                client.DownloadStringAsync(url);

            }

        }



        public void ManualCheckUpdate()

        {

            using (WebClient client = new WebClient())

            {

                string localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                downloadFolder = System.IO.Path.Combine(localAppDataFolder, "VPNKS");



                // Unlike the automatic check, this request carries no run flag or id, and its
                // reply goes to DownloadManualStringCallback.
                Uri url = new Uri(updateServer + "/update/running.php");

                client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(DownloadManualStringCallback);

                client.DownloadStringAsync(url);

            }

        }



        void DownloadManualStringCallback(object sender, DownloadStringCompletedEventArgs e)

        {

            // A transport failure on this path shows the connection dialog and schedules no retry.
            if (e.Error == null)

            {

                string result = Crypt.DecryptString(e.Result);

                JavaScriptSerializer jss = new JavaScriptSerializer();

                // The decrypted reply is JSON whose version and runtime fields fill the Version
                // properties of the same names.
                Version ver = jss.Deserialize<Version>(result);



                // With 1.5 running, a server version of 1.6 offers the update, while 1.5 shows the
                // up-to-date message.
                if (ver.version > currentProgramVersion)

                {

                    DownloadNewVersion(ver);

                }

                else

                {

                    MyMessageBox.Show("Update", "You are all set!", "You already have the latest version :)", "Nice!", "", false);

                }

            }

            else

            {

                DownloadErrorMsg();

            }

        }



        void DownloadStringCallback(object sender, DownloadStringCompletedEventArgs e)

        {

            if (e.Error == null)

            {

                try

                {

                    string result = Crypt.DecryptString(e.Result);

                    JavaScriptSerializer jss = new JavaScriptSerializer();

                    Version ver = jss.Deserialize<Version>(result);



                    // The runtime value is handled before the version check, so it is acted on
                    // even when no update is offered.
                    DonationTime(ver.runtime);

                    // Set as soon as a reply parses, which tells the retry timer to stop and keeps
                    // later transport errors from scheduling retries.
                    UpdateDownloadSuccessful = true;



                    if (ver.version > currentProgramVersion)

                    {

                        // The automatic path offers the download only when RegEditor.Update is
                        // true, whereas the manual check always offers it.
                        if (RegEditor.Update)

                        {

                            DownloadNewVersion(ver);

                        }

                    }

                }

                catch

                {

                    // A reply that cannot be decrypted or parsed, or an exception from the steps
                    // after it, counts as a failed check and schedules a retry.
                    UpdateDownloadSuccessful = false;

                    RetryUpdate();

                }

            }

            else

            {

                // A transport error schedules a retry only while no reply has yet been parsed.
                if (!UpdateDownloadSuccessful)

                {

                    RetryUpdate();

                }

            }

        }



        void DonationTime(int donation)

        {

            // With the limit of 100, a runtime of 100 or more minimizes the form and opens the
            // server's congratulations page; 99 does nothing.
            if (donation >= donationLimit)

            {

                ParentForm.WindowState = FormWindowState.Minimized;

                System.Diagnostics.Process.Start(updateServer + "/congratulations");

            }

        }



        void RetryUpdate()

        {

            // Disposing the previous timer keeps repeated failures from stacking up periodic
            // timers.
            if (timer != null)

            {

                timer.Dispose();

            }



            // wait 30sec before retry to download

            timer = new System.Threading.Timer(RetryDownloadUpdate, null, 30000, 30000);

        }



        /// <summary>
        /// Runs on a thread-pool thread every 30 seconds; each call starts a fresh check, and a
        /// failed one calls RetryUpdate again, replacing this timer.
        /// </summary>
        void RetryDownloadUpdate(object state)

        {

            if (UpdateDownloadSuccessful)

            {

                timer.Dispose();

                return;

            }



            DownloadUpdate();

        }



        void DownloadNewVersion(Version ver)

        {

            // Only after the user confirms is the installer saved as update.exe in the download
            // folder, created first if missing, with Install running when the file download
            // finishes.
            if (MyMessageBox.Show("New update available", "New VPNKS Version!", "VPNKS v" + ver.ToString() + " is available! Download and install?", "Update!", "Not now", true) == DialogResult.Yes)

            {

                Uri url = new Uri(updateServer + "/file/download.php?update=auto");



                using (WebClient client = new WebClient())

                {

                    client.DownloadFileCompleted += new AsyncCompletedEventHandler(Install);

                    System.IO.Directory.CreateDirectory(downloadFolder);

                    client.DownloadFileAsync(url, System.IO.Path.Combine(downloadFolder, "update.exe"));

                }

            }

        }



        void Install(object sender, AsyncCompletedEventArgs e)

        {

            if (e.Error == null)

            {

                MyMessageBox.Show("VPNKS Install", "Download complete!", "VPNKS will now close and install the update.", "Ok", "", false);



                try

                {

                    // The flags are set before Close so that IsUpdateRunning already reads true
                    // while the form closes, and the installer is started only after the close
                    // call.
                    ParentForm.FirstInstance = false;

                    isRunningUpdate = true;

                    ParentForm.Close();



                    RunInstall();

                }

                catch

                {

                    // If closing the form or starting the installer throws, the update is marked
                    // as not running.
                    isRunningUpdate = false;

                }

            }

            else

            {

                DownloadErrorMsg();

            }

        }



        void DownloadErrorMsg()

        {

            // Choosing Yes opens the update server's base address with the system's default
            // handler.
            if (MyMessageBox.Show("Connection problem", "Oops! Connection problem...", "Couldn't connect!\r\nMake sure you have a working connection and that your firewall is not blocking VPNKS.\r\n\r\nUpdate manually?", "Yes", "No", true) == DialogResult.Yes)

            {

                System.Diagnostics.Process.Start(updateServer);

            }

        }



        public bool IsUpdateRunning

        {

            get { return isRunningUpdate; }

        }



        void RunInstall()

        {

            System.Diagnostics.Process.Start(System.IO.Path.Combine(downloadFolder, "update.exe"));

        }



        /// <summary>
        /// Shared between the callbacks and the timer thread: true once an automatic reply has
        /// parsed, false again after a parse failure.
        /// </summary>
        public bool UpdateDownloadSuccessful

        {

            get

            {

                return updateDownloadSuccess;

            }



            set

            {

                updateDownloadSuccess = value;

            }

        }

    }



    /// <summary>
    /// Shape of the decrypted server reply; the lowercase property names match the JSON keys the
    /// serializer fills.
    /// </summary>
    class Version

    {

        public float version { get; set; }

        public int runtime { get; set; }



        public override string ToString()

        {

            // "N1" gives one decimal place with group separators, so 2 shows as "2.0" and 1234.5
            // as "1,234.5".
            return version.ToString("N1", System.Globalization.CultureInfo.InvariantCulture);

        }

    }

}
