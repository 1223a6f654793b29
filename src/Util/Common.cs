/*
 * Turns drag-and-drop data into lists of three-string tuples, and reads or writes a few
 * per-project settings through the Guodao config store. Web drops yield a title, a link and the
 * page the HTML came from. File drops yield a file name, a full path and a fixed localhost file
 * origin, with folders expanded into their files. Log appends timestamped text to log.txt beside
 * the executable.
 */
using Guodao;
using Guodao.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace lorranix.Util
{
    public class Common
    {
        //title, link
        public static List<Tuple<string, string, string>> GetTitleSourceRefpageByWebPage(DragEventArgs e)
        {
            List<Tuple<string, string, string>> ret = new List<Tuple<string, string, string>>();

            string text = Guodao.Windows.Clipboard.GetStringObject(e.Data);
            string html = Guodao.Windows.Clipboard.GetHtmlObject(e.Data);
            // Captures each anchor's href, quoted with either double or single quotes, as Link,
            // and its inner markup, lazily up to the first closing tag, as Comment.
            Regex aRegex = new Regex(@"href=[\x22\x27](?<Link>.*?)[\x22\x27][^>]*>(?<Comment>(\w|\W)*?)</a>", RegexOptions.IgnoreCase);
            // Reads the value after sourceURL: up to the line end, as found in the header of the
            // Windows HTML clipboard format; without that header the third tuple item is empty.
            Regex sourceUrlRegex = new Regex(@"sourceURL\x3A(?<source>[^\r\n]*)[\r\n]", RegexOptions.IgnoreCase);
            var sourceURL = sourceUrlRegex.Match(html).Groups["source"].Value.Trim();

            //清除尖括号带起来的文本
            Regex removeTag = new Regex("<[^>]*>");

            //text 直接生成
            if (text != "" && html == "")
            {
                // Plain text on its own becomes both the link and the source, with an empty title.
                var tuple = new Tuple<string, string, string>("", text, text);
                ret.Add(tuple);
            }
            else if (aRegex.IsMatch(html))
            {
                var aList = aRegex.Matches(html);
                if (aList.Count == 1)
                {
                    // With one anchor and a full HTML document, the title is all visible text from
                    // <html onward with tags stripped; otherwise it is the anchor's own text.
                    var htmlStart = html.ToLower().IndexOf("<html");
                    var comment = removeTag.Replace(htmlStart < 0 ? aList[0].Groups["Comment"].Value : html.Substring(htmlStart),"").Trim().Replace("&amp;","&");
                    var tuple = new Tuple<string, string, string>(comment, aList[0].Groups["Link"].Value.Replace("&amp;", "&"), sourceURL);
                    ret.Add(tuple);
                }
                else if (aList.Count > 1)
                {
                    // Several anchors give one tuple each, all sharing the same sourceURL; HTML
                    // with no anchor at all yields an empty list.
                    foreach (Match s in aList)
                    {
                        var link = s.Groups["Link"].Value.Replace("&amp;", "&");
                        var comment = s.Groups["Comment"].Value.Replace("&amp;", "&");
                        comment = removeTag.Replace(comment, "");
                        var tuple = new Tuple<string, string, string>(comment, link, sourceURL);
                        ret.Add(tuple);
                    }
                }
            }
            return ret;
        }

        //title, path
        public static List<Tuple<string, string, string>> GetNamePathByDrop(DragEventArgs e)
        {
            List<Tuple<string, string, string>> ret = new List<Tuple<string, string, string>>();
            // Any failure, such as a drop with no file list, is swallowed and returns whatever was
            // collected before it.
            try
            {
                var filelist = e.Data.GetData(DataFormats.FileDrop, false) as string[];
                var insideFileList = new List<string>();
                // Folder contents are gathered separately and appended after every directly
                // dropped file.
                foreach (var p in filelist)
                {
                    var fileinfo = new FileInfo(p);
                    if ((fileinfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        var list = Dir.GetAllFiles(p, "*.*");
                        insideFileList.AddRange(list);
                    }
                    else
                    {
                        var name = fileinfo.Name;
                        var title = p;
                        var site = "file://localhost";
                        ret.Add(new Tuple<string, string, string>(name, title, site));
                    }
                }
                insideFileList.ForEach(f => ret.Add(new Tuple<string, string, string>(new FileInfo(f).Name, f, "file://localhost")));
            }
            catch
            {
                ;
            }
            return ret;
        }

        public static bool GetUseProxy(string project)
        {
            var value = Guodao.UI.ConfigData.ReadConfigValue(project, "useproxy");
            if(value.IsNotEmpty())
            {
                var result = false;
                // bool.TryParse accepts only true or false, in any case; anything else, or a
                // missing value, means no proxy.
                if(bool.TryParse(value,out result))
                {
                    return result;
                }
            }
            return false;
        }

        public static void SaveProxyConfig(string project,string value)
        {
            // Stored as given; GetUseProxy reads it back as true only when it parses as a boolean.
            Guodao.UI.ConfigData.SaveConfigValue(project, "useproxy", value);
        }

        public static void SaveFieldConfig()
        {
        }


        public static void SaveFontConfig(string project, string fontsize)
        {
            Guodao.UI.ConfigData.SaveConfigValue(project, "fontsize", fontsize);
        }

        public static float ReadFontConfig(string project)
        {
            var value = Guodao.UI.ConfigData.ReadConfigValue(project, "fontsize");
            float fontsize = 9.0F;
            // An unparsable or empty value falls back to a 9-point size.
            if (float.TryParse(value, out fontsize))
            {
                return fontsize;
            }
            return 9.0F;
        }


        public static void Log(string s)
        {
            try
            {
                // The file is opened in append mode and closed on each call; no newline is added,
                // so any line break must come in s.
                StreamWriter writer = new StreamWriter(Application.StartupPath + "\\log.txt", true);
                writer.Write(DateTime.Now.ToString() + "\t" + s);
                writer.Flush();
                writer.Close();
            }
            catch(Exception ex)
            {
                // A write failure is shown to the user instead of being thrown.
                MessageBox.Show("写入日志错误," + ex.Message);
            }
        }


        public static StreamWriter logger = null;

        public static void SaveWorkSpace(string path)
        {
            return;
        }

        public static string ReadWorkSpace()
        {
            return "";
        }
    }
}
