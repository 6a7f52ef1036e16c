/*
 * Keeps an executable's full path and derives its file name once, when the object is constructed.
 */
using System;







namespace VPNKS

{
    class ProgramList

    {

        private string path;

        private string name;



        public ProgramList(string exePath)

        {

            this.path = exePath;

            name = Name();

        }



        /// <summary>
        /// Splits only on the platform separator, so "C:\Apps\tool.exe" gives "tool.exe"; a
        /// trailing separator gives an empty name.
        /// </summary>
        private string Name()

        {

            string[] split = path.Split(System.IO.Path.DirectorySeparatorChar);

            return split[split.Length - 1];

        }



        public string ExeName

        {

            get { return name; }

        }



        public string ExePath

        {

            get { return path; }

        }

    }

}
