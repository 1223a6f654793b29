/*
 * Keeps a debug switch and a daily log file in a debug subfolder under the user's roaming
 * application-data folder. The static constructor builds the shared folder path and separator
 * once, and the methods build their paths from them. GetStatus and WriteStatus read and write a
 * flag file whose text turns the switch on. append opens one append-mode writer on first use and
 * reuses it for every later line. Failures inside these methods are written to the process console
 * instead of being thrown.
 */
using Guodao;
using Guodao.IO;
using System;
using System.IO;


namespace lorranix.Util
{
    public class Debugger
    {


        static string appRunPath;
        static string sp;

        static string FlagFileLocation;

        static Debugger()
        {
            appRunPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            sp = Path.DirectorySeparatorChar.ToString();

            FlagFileLocation = $"{appRunPath}{sp}res-catcher-2020{sp}debug{sp}flag.txt";
        }


        /// <summary>
        /// Returns true only when the flag file exists and its text, lower-cased and trimmed, is
        /// exactly "open". For example " OPEN\r\n" gives true, while a missing file, any other text
        /// or a read error gives false.
        /// </summary>
        public static bool GetStatus()
        {
            
            try
            {
                System.Console.WriteLine("读取调试状态标识");
                if (System.IO.File.Exists(FlagFileLocation))
                {
                    string text = System.IO.File.ReadAllText(FlagFileLocation);
                    System.Console.WriteLine("status=" + text);
                    return text.ToLower().Trim() == "open";
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("ERROR");
                System.Console.WriteLine(ex.Message);
                System.Console.WriteLine("");
            }
            return false;
        }

        public static void WriteStatus(string status)
        {
            System.Console.WriteLine("写入调试状态标识");
            System.Console.WriteLine("status=" + status);

            try
            {
                // Creates the folder chain first so the write does not fail on a first run; the
                // file is then overwritten with the status text as given.
                Guodao.IO.File.CreateFileDirectory(FlagFileLocation);
                System.IO.File.WriteAllText(FlagFileLocation, status);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("ERROR");
                System.Console.WriteLine(ex.Message);
                System.Console.WriteLine("");
            }

        }

        static StreamWriter sw; //文件内容

        /// <summary>
        /// 在调试文件中添加内容
        /// </summary>
        /// <param name="text"></param>
        public static void append(string text)
        {
            // The writer is opened once per process, and the date in the file name is taken at
            // that first call.
            if (sw == null)
            {
                try
                {
                    string filename = appRunPath + sp + "res-catcher-2020" + sp + "debug" + sp
                        + "log-" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";

                    Guodao.IO.File.CreateFileDirectory(filename);
                    sw = new StreamWriter(filename, true);
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("ERROR");
                    System.Console.WriteLine(e.Message);
                    System.Console.WriteLine("");
                }

            }

            try
            {
                sw.WriteLine(text);
                sw.Flush();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }

        }

        public static string GetLogDirectory()
        {

            return appRunPath + sp + "res-catcher-2020" + sp + "debug" + sp;
        }

    }
}
