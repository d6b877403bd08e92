// Stand-in for the vendor's licence server and the shop's suggest service, which can't be had
// here: a small HTTP server on this machine. /login always refuses (level 0) and tells the latest
// version from LastSoftVer.txt; /suggest?q= answers in the suggest service's JSON shape with the
// entries of suggest.txt whose keyword contains the query.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace Stubs
{
    public static class StubServer
    {
        static void Main(string[] args)
        {
            // args: the prefix to listen on (http://127.0.0.1:port/) and the folder of the data files.
            Start(args[0], args[1]);
            Console.WriteLine("Stand-in server listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string prefix, string dataDir)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(() => Serve(listener, dataDir));
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Serve(HttpListener listener, string dataDir)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                object answer = null;
                if (context.Request.Url.AbsolutePath == "/login")
                {
                    string form = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    answer = Login(Field(form, "name"), dataDir);
                }
                else if (context.Request.Url.AbsolutePath == "/suggest")
                {
                    answer = Suggest(Field(context.Request.Url.Query.TrimStart('?'), "q") ?? "", dataDir);
                }

                if (answer == null) context.Response.StatusCode = 404;
                byte[] body = Encoding.UTF8.GetBytes(answer == null ? "" : new JavaScriptSerializer().Serialize(answer));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        // The value of one name=value pair of a form body or query string.
        private static string Field(string pairs, string name)
        {
            foreach (string pair in pairs.Split('&'))
            {
                string[] parts = pair.Split(new char[] { '=' }, 2);
                if (parts.Length == 2 && parts[0] == name) return Uri.UnescapeDataString(parts[1].Replace('+', ' '));
            }
            return null;
        }

        // Every user is refused, whatever the name and password: level 0 and a tip that says so.
        private static object Login(string name, string dataDir)
        {
            string[] lastSoftVer = File.ReadAllLines(Path.Combine(dataDir, "LastSoftVer.txt"));
            Dictionary<string, object> user = new Dictionary<string, object>();
            user["UserName"] = name;
            user["Level"] = 0;
            user["Tips"] = "该用户未获得授权";
            user["SoftVersionChar"] = lastSoftVer[0].Trim();
            user["UrlAddress"] = lastSoftVer[1].Trim();
            return user;
        }

        // suggest.txt holds one "keyword<TAB>count" a line.
        private static object Suggest(string query, string dataDir)
        {
            List<string[]> result = File.ReadAllLines(Path.Combine(dataDir, "suggest.txt"), Encoding.UTF8)
                .Select(line => line.Split('\t'))
                .Where(entry => entry.Length == 2 && entry[0].Contains(query))
                .Take(10)
                .ToList();
            return new Dictionary<string, object> { { "result", result } };
        }
    }
}
