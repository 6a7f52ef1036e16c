using System;



using System.Text;

using System.Net;

using System.IO;

using System.Windows.Forms;



namespace VPNKS

{
    public class WebBrowserControl

    {

        private static HttpListener listener;

        private static int vpnStatus;

        private static bool isRunning;



        public static void Start()

        {

            try

            {

                // The flag is raised before the listener exists so the first callback finds it
                // set.
                IsRunning = true;

                listener = new HttpListener();

                listener.Prefixes.Add("http://127.0.0.1:60068/");

                listener.Start();

                listener.BeginGetContext(ProcessRequest, null);

            }

            catch

            {

                // Any failure while creating, binding or starting the listener lands here and is
                // reported as the port being in use.
                MessageBox.Show("Couldn't start the Web Browser Control! Port 60068 already in use!\r\n\r\nTry to close your browser then restart VPNKS.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }

        }



        public static void Stop()

        {

            // Cleared first, so a pending ProcessRequest returns early instead of re-arming the
            // listener.
            IsRunning = false;



            try

            {

                if (listener != null)

                {

                    listener.Stop();

                    listener.Prefixes.Clear();

                    listener.Close();

                }

            }

            catch

            {

                MessageBox.Show("An error occurred when stopping the Web Browser Control!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }

            

        }



        private static void ProcessRequest(IAsyncResult result)

        {

            if (!isRunning)

            {

                return;

            }



            HttpListenerContext context = listener.EndGetContext(result);



            // The status is sent as decimal text, so a value of 1 becomes the one-byte body "1"
            // with a ContentLength64 of 1.
            string responseString = vpnStatus.ToString();



            HttpListenerResponse response = context.Response;

            response.ContentType = "text/html";

            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(responseString);



            response.ContentLength64 = buffer.Length;

            Stream output = response.OutputStream;

            output.Write(buffer, 0, buffer.Length);

            output.Close();



            // Each handled request queues exactly one new accept, so requests are served one after
            // another in a chain.
            listener.BeginGetContext(ProcessRequest, null);

        }



        public static int VPNStatus

        {

            get { return vpnStatus; }

            set { vpnStatus = value; }

        }



        public static bool IsRunning

        {

            get { return isRunning; }

            set { isRunning = value; }

        }

    }

}
