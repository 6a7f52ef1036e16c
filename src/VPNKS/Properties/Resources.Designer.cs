namespace VPNKS.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("VPNKS.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add"); }
        }

        internal static System.Drawing.Bitmap add_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add_1"); }
        }

        internal static System.Drawing.Bitmap del
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("del"); }
        }

        internal static System.Drawing.Bitmap del_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("del_1"); }
        }

        internal static byte[] alert
        {
            get { return (byte[])ResourceManager.GetObject("alert"); }
        }
    }
}
