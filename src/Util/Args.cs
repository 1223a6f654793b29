/*
 * Keeps the process's command-line arguments in the shared Runtime.AppArgs list and reads them
 * back either as name=value pairs or by position, with an empty string for anything missing.
 */
namespace lorranix.Util
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Args
    {
        public static void initArgs(string[] args)
        {
            // Appends rather than replaces, so calling this twice doubles the list.
            if(Runtime.AppArgs == null)
            {
                Runtime.AppArgs = new List<string>();
            }

            if(args == null)
            {
                return;
            }

            for(var i=0;i<args.Length;i++)
            {
                var arg = args[i];
                Runtime.AppArgs.Add(arg);
            }
        }

        public static string getArgByName(string name)
        {
            if(Runtime.AppArgs != null)
            {
                for (var i = 0; i < Runtime.AppArgs.Count(); i++)
                {
                    var arg = Runtime.AppArgs[i];
                    // First match wins; for rno=abc-1 the part after the equals sign, abc-1, is
                    // returned.
                    if(arg.StartsWith(name + "="))
                    {
                        return arg.Substring(name.Length + 1);
                    }
                }
            }

            return "";
        }

        public static string getArgByPosition(int index)
        {
            if(Runtime.AppArgs != null && Runtime.AppArgs.Count() > index)
            {
                return Runtime.AppArgs[index];
            }
            return "";
        }

        public static string getRno()
        {
            var rno = getArgByName("rno");
            if(rno == "")
            {
                // Falls back to the bare first argument, so both rno=X and a plain X work.
                rno = getArgByPosition(0);
            }
            return rno;
        }

        public static string getRunMode()
        {
            var mode = getArgByName("mode");
            Console.WriteLine("Run Mode=" + mode);
            return mode;
        }
    }
}
