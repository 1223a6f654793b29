/*
 * Guesses a lowercase file type either from the last path segment of a link or from the content
 * type of a GET response, returning an empty string when unsure. Guessing from a link needs a
 * non-empty name and an extension of at most four characters or one listed in FileExtNames. The
 * web check recognizes only HTML and PDF.
 */
namespace lorranix.Util
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Windows.Forms;
    using Guodao;

    public class FileType
    {
        public static string GuessFileTypeFromLink(string url)
        {
            if (url.IsEmpty())
            {
                return "";
            }
            // Backslashes become slashes so Windows paths split the same way as URLs; only the
            // last segment is kept.
            var furl = url.Replace("\\", "/");
            furl = furl.Substring(furl.LastIndexOf("/") + 1);
            if (furl.IsNotEmpty())
            {
                if (furl.Contains("."))
                {
                    var purename = furl.Substring(0, furl.LastIndexOf("."));
                    var efilename = furl.Substring(furl.LastIndexOf(".") + 1);

                    // docs/Report.PDF gives pdf; notes.markdown gives nothing, since its
                    // eight-letter extension is not listed; .bashrc gives nothing, having no name
                    // before the dot; a.pdf?x=1 gives nothing, because the query becomes part of
                    // the extension.
                    if (purename != "" && efilename != "" && (efilename.Length <= 4 || FileExtNames.Contains(efilename.ToLower())))
                    {
                        return efilename.ToLower();
                    }
                }
            }
            return "";
        }

        public static string TranslateFileType(string type)
        {
            return type;
        }

        public static string TranslateFileTypeByMime(string mime)
        {
            // Matching is by substring, so parameters such as charset=utf-8 do not matter, and
            // application/pdf gives pdf.
            var typeString = mime.Trim().ToLower();
            if (typeString.Contains("text/html"))
            {
                return "html";
            }

            if (typeString.Contains("/pdf"))
            {
                return "pdf";
            }

            Debug.WriteLine("mime=" + mime);
            return "";
        }


        public static string GuessFileTypeFromWeb(string url, string cookie = "", string userAgent = "")
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return "";
                }

                var agent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                if (userAgent.IsNotEmpty())
                {
                    agent = userAgent;
                }

                var request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "GET";
                request.UserAgent = agent;
                // Ten-second timeout; the default agent string is replaced only by a non-empty
                // userAgent.
                request.Timeout = 10 * 1000;

                if (cookie.IsNotEmpty())
                {
                    CookieCollection cc = new CookieCollection();
                    // A header-style string such as a=1; b=2 is split on semicolons and then at
                    // the first equals sign; the value is trimmed, and pairs with an empty key or
                    // value are skipped.
                    var cookieList = cookie.Split(';');
                    foreach (var s in cookieList)
                    {
                        if (s.Contains("="))
                        {
                            var key = s.Substring(0, s.IndexOf("="));
                            var value = s.Substring(s.IndexOf("=") + 1).Trim();
                            if (key.IsNotEmpty() && value.IsNotEmpty())
                            {
                                cc.Add(new Cookie(key, value));
                            }
                        }
                    }
                    request.CookieContainer = new CookieContainer();
                    request.CookieContainer.Add(cc);
                }

                // Only a 200 response is read; every failure, including timeouts and errors thrown
                // by the request, ends in an empty string.
                using (var response = request.GetResponse() as HttpWebResponse)
                if (response != null && response.StatusCode == HttpStatusCode.OK)
                {
                    var mime = response.ContentType;
                    return TranslateFileTypeByMime(mime);
                }
            }
            catch (Exception)
            {
            }

            return "";
        }

        /// <summary>
        /// Lowercase entries that let extensions longer than four letters, such as docx or tiff,
        /// count as file types.
        /// </summary>
        private static List<string> FileExtNames = new List<string>() { "pdf", "rtf", "doc", "ppt", "xls", "docx", "pptx", "xlsx", "zip", "rar", "iso", "tgz", "gz", "bz2", "tar", "jpg", "bmp", "png", "gif", "tif", "tiff", "jpeg", "mp3", "wav", "mp4", "avi", "mkv", "flv", "txt", "c", "cpp", "cs", "java" ,"srt"};
    }
}
