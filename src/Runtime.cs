/*
 * Keeps mutable state in public static fields that any code may read or overwrite; the strings
 * start empty, sn at zero, and the reference fields null.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using lorranix.Model.User;

namespace lorranix
{
    //运行时共享状态
    public class Runtime
    {
        public static UserInfo user;
        public static ListView workListView;
        public static string rno = "";
        /// <summary>
        /// Starts at -1, which lies outside any valid column index.
        /// </summary>
        public static int currentColumnIndex = -1;
        public static ListViewItem currentLvi;
        public static List<string> AppArgs;
        public static int sn = 0;
        public static string Cookie = "";
        public static string UserAgent = "";
        public static string WorkPath = "";
    }
}
