using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VPNKS.Tests
{
    // Drives VPNKS' forms as a user would: modal dialogs are answered from a timer of the test's own message loop.
    static class Ui
    {
        /// <summary>
        /// The repository's stubs folder, five levels above the test binaries.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
        public static readonly string Rules = Path.Combine(Path.GetTempPath(), "vpnks-tests-rules"); // the netsh stand-in's firewall

        public static void Vpn(string state) // the VPN client stand-in brings the tap adapter up or down
        {
            System.Diagnostics.Process.Start(Path.Combine(Stubs, "vpn"), state).WaitForExit();
        }

        /// <summary>
        /// WinForms timers tick on the message loop of this thread, including inside modal dialogs,
        /// which is how dialogs get answered.
        /// </summary>
        static readonly List<Timer> timers = new List<Timer>();

        public static void Reset() // no dialog is answered past here
        {
            timers.ForEach(t => t.Dispose());
            timers.Clear();
        }

        public static void Raise(Control control, string onEvent, object e) // an event of the user's, such as OnScroll
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void WhenShown<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            Timer timer = new Timer { Interval = 200 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                // The newest visible form that matches is taken.
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (which == null || which(f)));
                if (form != null)
                {
                    // Disposed before answering, so the answer runs once even if it opens another
                    // modal loop.
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        // answers the next MyMessageBox that has the button named (none: closes the next one), and keeps its title for the test
        public static Func<string> Answer(string button)
        {
            string title = null;
            WhenShown<MyMessageBox>(box =>
            {
                title = Find<Label>(box, "labelTitle").Text;
                Button choice = box.Controls.OfType<Button>().FirstOrDefault(b => b.Visible && b.Text == button);
                if (choice == null)
                    box.Close();
                else
                    choice.PerformClick();
            }, box => button == null || box.Controls.OfType<Button>().Any(b => b.Visible && b.Text == button));
            // Gives null until a box has been answered.
            return () => title;
        }

        // picks the file in the next Open dialog (Mono's own file dialog)
        public static void ChooseFile(string path)
        {
            WhenShown<Form>(dialog =>
            {
                // Mono's DialogForm: the editable combo is the file name box.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }, f => f.GetType().Name == "DialogForm");
        }

        public static void Wait(Func<bool> done, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Returns at the timeout without failing, so callers assert afterwards. Wait(() =>
            // false, n) just pumps for n seconds.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        public static string WebControl()
        {
            using (WebClient client = new WebClient())
            {
                // Throws if nothing listens on the port.
                return client.DownloadString("http://127.0.0.1:60068/");
            }
        }
    }
}
