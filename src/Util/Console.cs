/*
 * Timestamps each message with the local HH:mm:ss time, then appends it to the debug log.
 */
using Guodao;
using Guodao.IO;
using System;

namespace lorranix.Util
{
    public class Console
    {
        public static void WriteLine(string text)
        {
            Debugger.append(DateTime.Now.ToString("HH:mm:ss") + " " + text);
        }
    }
}
