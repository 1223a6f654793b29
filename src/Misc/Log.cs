/*
 * Appends a timestamped, tab-separated line to log.txt in the application base directory, opening
 * and closing the file on every Write call.
 */
using System;

namespace lorranix.Misc
{
    public class Log
    {
        private static System.IO.StreamWriter sw = null;
        public static void Write(string s) {
          sw = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory +@"\log.txt",true);
            sw.WriteLine(DateTime.Now.ToString() + "\t" + s);
            sw.Flush();
            sw.Close();
        }
    }
}
