// Stand-in for the Web of Trust API (GET /0.4/public_link_json2), which cannot be reached here.
// Usage: WotApi.exe PORT [DATA_FILE]. Serves on 127.0.0.1:PORT and answers each requested host
// from the reputation data file (reputation.json beside it by default).
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WotApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reputation.json");
            var data = JObject.Parse(File.ReadAllText(dataFile));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            while (true)
            {
                var context = listener.GetContext();
                if (context.Request.Url.AbsolutePath == "/0.4/public_link_json2")
                {
                    var query = context.Request.QueryString;
                    var body = Encoding.UTF8.GetBytes(query["callback"] + "(" + Reply(data, query["hosts"] ?? "").ToString(Formatting.None) + ")");
                    context.Response.ContentType = "application/javascript";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        // One member per requested host, in the order asked: its target, then what the data holds for it.
        private static JObject Reply(JObject data, string hosts)
        {
            var reply = new JObject();
            foreach (var host in hosts.Split('/'))
            {
                if (host.Length == 0)
                {
                    continue;
                }
                var entry = new JObject { ["target"] = host };
                if (data[host] is JObject known)
                {
                    entry.Merge(known);
                }
                reply[host] = entry;
            }
            return reply;
        }
    }
}
