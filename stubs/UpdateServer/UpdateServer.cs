// Stand-in for the maker's update server (https://updates.example), which can't be had here.
// It speaks VPNKS' own Crypt, and answers what Update asks:
//   /update/running.php                  Crypt.EncryptString of {"version": V, "runtime": N}, N being the
//                                        number of run=true calls it has had from that id
//   /file/download.php?update=auto       the installer file it was started with
//   /congratulations                     a plain page
// Usage: mono UpdateServer.exe http://127.0.0.1:8080/ VERSION INSTALLER
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace VPNKS.Stubs
{
    public class UpdateServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, int> runs = new Dictionary<string, int>();
        private readonly float version;
        private readonly string installer;

        public UpdateServer(string prefix, float version, string installer)
        {
            this.version = version;
            this.installer = installer;
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch { return; } // stopped
                byte[] answer;
                switch (context.Request.Url.AbsolutePath)
                {
                    case "/update/running.php":
                        string id = context.Request.QueryString["id"];
                        int runtime = 0;
                        lock (runs)
                        {
                            if (id != null && context.Request.QueryString["run"] == "true")
                                runs[id] = runtime = (runs.TryGetValue(id, out runtime) ? runtime : 0) + 1;
                        }
                        answer = Encoding.UTF8.GetBytes(Crypt.EncryptString(string.Format(CultureInfo.InvariantCulture, "{{\"version\": {0}, \"runtime\": {1}}}", version, runtime)));
                        break;
                    case "/file/download.php":
                        answer = File.ReadAllBytes(installer);
                        break;
                    case "/congratulations":
                        answer = Encoding.UTF8.GetBytes("<html><body><h1>Congratulations!</h1><p>VPNKS has protected you 100 times.</p></body></html>");
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        answer = new byte[0];
                        break;
                }
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        static void Main(string[] args)
        {
            new UpdateServer(args[0], float.Parse(args[1], CultureInfo.InvariantCulture), args[2]);
            Console.WriteLine("Update server on " + args[0] + ", version " + args[1] + ". Ctrl+C ends it.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
