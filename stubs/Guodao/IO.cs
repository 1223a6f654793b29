// Stand-in for the Guodao helper library (no registry serves it): only the members ResCatcher calls.
namespace Guodao.IO
{
    using System.IO;

    public class Dir
    {
        /// 目录下所有文件(含子目录)
        public static string[] GetAllFiles(string dir, string pattern)
        {
            return Directory.GetFiles(dir, pattern, SearchOption.AllDirectories);
        }
    }

    public class File
    {
        /// 创建文件所在的目录
        public static void CreateFileDirectory(string filePath)
        {
            var dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }
    }
}
