/*
 * Holds a settable documents-folder path, defaulting to the user's Personal folder. It also builds
 * temporary file names from the system tick count plus a static counter.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SyteVia.Services
{
    public class SystemPathHelper
    {
        private static string myDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private static int Index = 0;
        [DllImport("kernel32")]
        static extern uint GetTickCount();
        public static String MyDocumentsPath
        {
            set 
            {
                myDocumentsPath = value;
            }

            get
            {
                return myDocumentsPath;
            }
        }

        public static string GetTempImagePath(string strFormat = ".jpg")
        {
            string tempPath = Path.GetTempPath();
            string fileName;
            uint tickCount;
            tickCount = GetTickCount();
            // The tick count and the counter are joined without a separator. For a tick of 123456,
            // counter 7 and the default format, the name ends in "1234567.jpg".
            fileName = tempPath + tickCount.ToString() + Index.ToString() + strFormat;
            // Incrementing gives two calls within the same tick different names.
            Index++;
            return fileName;
        }
    }
}
