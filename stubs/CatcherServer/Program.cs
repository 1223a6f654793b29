// Replacement for the catcher API server and plain stand-in for the sign-in service, which can't be had here.
// Usage: mono CatcherServer.exe [port=18089] [username=metel] [password=metel2020]
// Keeps the resources and the course fields in memory and answers from them; prints each request it serves.
namespace CatcherServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    // 与 lorranix.Model.Ixneren.Resource 相同的字段与类型
    public class Resource
    {
        public int id { get; set; }
        public string rno { get; set; }
        public string title { get; set; }
        public string sectitle { get; set; }
        public string paratitle { get; set; }
        public string author { get; set; }
        public string resourceno { get; set; }
        public int lessonnumber { get; set; }
        public string source { get; set; }
        public string sourcemd5 { get; set; }
        public string refpage { get; set; }
        public string filename { get; set; }
        public string doctype { get; set; }
        public string filetype { get; set; }
        public int subtitle { get; set; }
        public string description { get; set; }
        public int haspublished { get; set; }
        public string cb_user { get; set; }
        public string edit_user { get; set; }
        public string xunlei { get; set; }
    }

    class Program
    {
        static string username = "metel";
        static string password = "metel2020";
        static readonly HashSet<string> tokens = new HashSet<string>();
        static readonly List<Resource> resources = new List<Resource>();
        static readonly Dictionary<string, Dictionary<string, string>> courses = new Dictionary<string, Dictionary<string, string>>();
        static int nextId = 1;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18089;
            if (args.Length > 2)
            {
                username = args[1];
                password = args[2];
            }

            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            listener.Start();
            Console.WriteLine("CatcherServer listening on port {0}, account {1}", port, username);

            while (true)
            {
                var context = listener.GetContext();
                string answer;
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    Console.WriteLine("{0} {1} {2}", context.Request.HttpMethod, context.Request.RawUrl, body);
                    answer = Handle(context.Request.Url.AbsolutePath, context.Request.QueryString["rno"], body);
                }
                catch (Exception ex)
                {
                    answer = Result(false, ex.Message);
                }
                Console.WriteLine("  => " + answer);
                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Result(bool success, string message)
        {
            return JsonConvert.SerializeObject(new { success, message });
        }

        static string Handle(string path, string rno, string body)
        {
            var json = body == "" ? new JObject() : JObject.Parse(body);

            if (path.EndsWith("/password"))
            {
                if ((string)json["username"] != username || (string)json["password"] != password)
                    return JsonConvert.SerializeObject(new { message = "用户名或密码错误" });
                var token = Guid.NewGuid().ToString("N");
                tokens.Add(token);
                return JsonConvert.SerializeObject(new { access_token = token, expires_in = "7200", refresh_token = Guid.NewGuid().ToString("N") });
            }
            if (path.EndsWith("/token"))
            {
                if (!tokens.Contains((string)json["OAUTH_TOKEN"] ?? ""))
                    return JsonConvert.SerializeObject(new { message = "令牌无效" });
                return JsonConvert.SerializeObject(new { user_id = "u-" + username, nickname = username, username, fullname = username, role = 1 });
            }
            if (path.EndsWith("/resource/list"))
            {
                return JsonConvert.SerializeObject(resources.Where(r => r.rno == rno).ToList());
            }
            if (path.EndsWith("/resource/save"))
            {
                var res = json.ToObject<Resource>();
                if (res.id == 0)
                {
                    res.id = nextId++;
                    resources.Add(res);
                    return Result(true, "id=" + res.id);
                }
                int i = resources.FindIndex(r => r.id == res.id);
                if (i < 0) return Result(false, "没有记录 id=" + res.id);
                resources[i] = res;
                return Result(true, "id=" + res.id);
            }
            if (path.EndsWith("/resource/delete"))
            {
                int removed = resources.RemoveAll(r => r.id == (int)json["id"]);
                return Result(removed > 0, removed > 0 ? "" : "没有记录 id=" + json["id"]);
            }
            if (path.EndsWith("/resource/edit"))
            {
                var res = resources.FirstOrDefault(r => r.id == (int)json["id"]);
                if (res == null) return Result(false, "没有记录 id=" + json["id"]);
                var field = (string)json["field"] ?? "";
                var prop = typeof(Resource).GetProperties().FirstOrDefault(p => p.Name.ToLower() == field.ToLower());
                if (prop == null) return Result(false, "没有字段 " + field);
                try
                {
                    prop.SetValue(res, Convert.ChangeType((string)json["value"], prop.PropertyType));
                }
                catch (Exception ex)
                {
                    return Result(false, "字段 " + field + " 的值不对: " + ex.Message);
                }
                res.edit_user = (string)json["user"];
                return Result(true, "");
            }
            if (path.EndsWith("/course/edit"))
            {
                var course = (string)json["rno"] ?? "";
                if (course == "") return Result(false, "没有课程 rno");
                if (!courses.ContainsKey(course)) courses[course] = new Dictionary<string, string>();
                courses[course][(string)json["field"]] = (string)json["value"];
                Console.WriteLine("  COURSE " + course + " " + JsonConvert.SerializeObject(courses[course]));
                return Result(true, "");
            }
            return Result(false, "未知的请求 " + path);
        }
    }
}
