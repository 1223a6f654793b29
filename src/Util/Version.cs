/*
 * Reads the application version from a line starting with version: in version.txt beside the
 * executable, trimmed, with the last such line winning; a missing file or line leaves the default
 * unknown-version text.
 */
namespace lorranix.Util
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class Version
    {
        public static string getVersion()
        {
            var version = "未知版本";
            try
            {
                var file = Application.StartupPath + "\\version.txt";
                var lines = File.ReadAllLines(file).ToList();
                lines.ForEach(line => {
                    if (line.StartsWith("version: "))
                    {
                        version = line.Substring("version: ".Length).Trim();
                    }
                });
            }
            catch (Exception exception)
            {
                Console.WriteLine("读取版本错误-" + exception.Message);
            }
            return version;
        }
    }
}
