// Stand-in for the Guodao helper library (no registry serves it): only the members ResCatcher calls.
namespace Guodao.Windows
{
    using System.Windows.Forms;

    public class Clipboard
    {
        public static string GetStringObject(IDataObject data)
        {
            return GetFormat(data, DataFormats.StringFormat);
        }

        public static string GetHtmlObject(IDataObject data)
        {
            return GetFormat(data, DataFormats.Html);
        }

        private static string GetFormat(IDataObject data, string format)
        {
            if (data == null || !data.GetDataPresent(format))
            {
                return "";
            }
            return data.GetData(format)?.ToString() ?? "";
        }
    }
}

namespace Guodao.UI
{
    using System;
    using System.IO;
    using System.Linq;

    /// 每个项目一个 key=value 配置文件, 在用户的应用数据目录下
    public class ConfigData
    {
        private static string GetFile(string project)
        {
            var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), project);
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, "config.txt");
        }

        public static string ReadConfigValue(string project, string key)
        {
            var file = GetFile(project);
            if (!File.Exists(file))
            {
                return "";
            }
            var line = File.ReadAllLines(file).LastOrDefault(l => l.StartsWith(key + "="));
            return line == null ? "" : line.Substring(key.Length + 1);
        }

        public static void SaveConfigValue(string project, string key, string value)
        {
            var file = GetFile(project);
            var lines = File.Exists(file) ? File.ReadAllLines(file).Where(l => !l.StartsWith(key + "=")).ToList() : new System.Collections.Generic.List<string>();
            lines.Add(key + "=" + value);
            File.WriteAllLines(file, lines);
        }
    }
}
