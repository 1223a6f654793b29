/*
 * Pulls a course number out of a request path using a regex kept in config.txt, and reads the HTTP
 * port from the same file, logging each step to the console.
 */
namespace lorranix.Util
{
    using System;
    using System.Text.RegularExpressions;

    public class HttpHandle
    {
        /// <summary>
        /// Matches paths such as /gaozhi/course/ followed by hex digits and hyphens, capturing them
        /// as rno.
        /// </summary>
        private static Regex GaozhiRnoPattern = new Regex(@"^\/gaozhi\/course\/(?<rno>[a-f0-9\-]+)$", RegexOptions.IgnoreCase);
        public static string getGaozhiRno(string rawUrl)
        {
            try
            {
                Console.WriteLine("http监听获取高职RNO");

                if (rawUrl != null)
                {
                    // The configured pattern must define a group named rno; without it the match
                    // still succeeds but returns an empty string.
                    var gaozhiRnoPatternString = Config.getValue("app.open.course.reg.pattern");
                    if (gaozhiRnoPatternString != "")
                    {
                        Regex gaozhiRnoPattern = new Regex(gaozhiRnoPatternString, RegexOptions.IgnoreCase);
                        if (gaozhiRnoPattern.IsMatch(rawUrl))
                        {
                            var rno = gaozhiRnoPattern.Match(rawUrl).Groups["rno"].Value;

                            Console.WriteLine("RNO " + rno);

                            return rno;
                        }
                    }
                }
            }
            catch(Exception exception)
            {
                Console.WriteLine("ERROR");
                Console.WriteLine(exception.Message);
                Console.WriteLine("");
                // An invalid configured pattern throws here and is logged and rethrown; a null
                // rawUrl, an empty setting or no match return an empty string instead.
                throw;
            }


            return "";
        }

        public static int getPort()
        {
            try {
                Console.WriteLine("从配置获取端口号 http.port");

                var httpPortValue = 0;
                var httpPortString = Config.getValue("http.port");
                int.TryParse(httpPortString, out httpPortValue);
                // Only 1025 through 65535 are accepted; an unparsable or out-of-range value
                // returns 0.
                if (httpPortValue > 1024 && httpPortValue < 65536)
                {
                    Console.WriteLine($"PORT {httpPortValue}");
                    return httpPortValue;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("ERROR");
                Console.WriteLine(exception.Message);
                Console.WriteLine("");
            }
            return 0;
        }
    }
}
