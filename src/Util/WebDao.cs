/*
 * Sends a GET or a JSON POST through the Guodao RESTful helper and deserializes the response text
 * into T with Json.NET, logging the request and up to 255 characters of the reply to the console.
 */
namespace lorranix.Util
{
    using System;
    using Guodao.Net;
    using Guodao.UI;
    using Newtonsoft.Json;

    public class WebDao
    {
        public static T Get<T>(string url)
        {
            try
            {
                Console.WriteLine("GET " + url);
                var resp = RESTful.Get(url);
                var obj = JsonConvert.DeserializeObject<T>(resp);

                // The reply is logged only after deserializing succeeds, so a parse error shows
                // just the ERROR lines.
                var result = resp.Length > 255 ? resp.Substring(0, 255) : resp;
                Console.WriteLine("RESULT " + result);

                return obj;
            }
            catch (Exception exception)
            {
                Console.WriteLine("ERROR");
                Console.WriteLine(exception.Message ?? "");
                Console.WriteLine("");
            }
            // Any failure, network or JSON, returns default(T), which is null for reference types,
            // so callers must check for it.
            return default(T);
        }



        public static T Post<T>(string url,string jsonStr)
        {
            try
            {
                Console.WriteLine("POST " + url);
                Console.WriteLine("BODY " + jsonStr);

                var resp = RESTful.PostJson(url, jsonStr);
                var obj = JsonConvert.DeserializeObject<T>(resp);

                var result = resp.Length > 255 ? resp.Substring(0,255) : resp;
                Console.WriteLine("RESULT " + result);

                return obj;
            }
            catch (Exception exception)
            {
                Console.WriteLine("ERROR");
                Console.WriteLine(exception.Message??"");
                Console.WriteLine("");
            }
            return default(T);
        }
    }
}
