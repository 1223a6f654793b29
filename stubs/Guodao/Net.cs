// Stand-in for the Guodao helper library (no registry serves it): only the members ResCatcher calls.
namespace Guodao.Net
{
    using System.Net;
    using System.Text;

    public class RESTful
    {
        public static string Get(string url)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(url);
            }
        }

        public static string PostJson(string url, string json)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                return client.UploadString(url, "POST", json);
            }
        }
    }
}

namespace Guodao.Hardware
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;

    public class NetCardInfo
    {
        public string mac { get; set; }
        public string ip { get; set; }
    }

    public class NetCard
    {
        /// 本机网卡: mac (AA-BB-CC-DD-EE-FF) 与 IPv4 地址
        public static List<NetCardInfo> GetMacAndIP()
        {
            var list = new List<NetCardInfo>();
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                var bytes = nic.GetPhysicalAddress().GetAddressBytes();
                if (bytes.Length == 0)
                {
                    continue;
                }
                var ip = nic.GetIPProperties().UnicastAddresses
                    .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                list.Add(new NetCardInfo
                {
                    mac = string.Join("-", bytes.Select(b => b.ToString("X2"))),
                    ip = ip == null ? "" : ip.Address.ToString()
                });
            }
            return list;
        }
    }
}
