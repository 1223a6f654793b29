/*
 * Swaps a name's extension: ("a.b.mp4","srt") gives "a.b.srt", while a name with no dot just gains
 * "." plus ext.
 */
using System;

namespace lorranix.Misc
{
    public class FileName
    {
        public static string ChangeFileExtName(string name,string ext) {
            
            int dot = name.LastIndexOf(".");
            string n = dot < 0 ? name : name.Substring(0, dot);
            

            return n + "." + ext;

        }
    }
}
