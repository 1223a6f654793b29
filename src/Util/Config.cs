/*
 * Looks up a key in config.txt beside the executable, where lines take the form key=value; the
 * last matching line wins and the value is trimmed, so http.port= 8080 gives 8080.
 */
namespace lorranix.Util
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class Config
    {
        public static string getValue(string key)
        {
            var value = "";
            try
            {
                var file = Application.StartupPath + "\\config.txt";
                var lines = File.ReadAllLines(file).ToList();
                lines.ForEach(line => {
                    if (line.StartsWith(key + "="))
                    {
                        value = line.Substring(key.Length + 1).Trim();
                    }
                });
            }
            catch(Exception exception)
            {
                // A missing or unreadable file yields an empty string.
                Console.WriteLine("读取配置错误-" + exception.Message);
            }
            return value;
        }
    }
}
