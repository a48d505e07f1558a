// Stand-in for the provider's web API server (*.ashx): HttpListener on 127.0.0.1 that answers the client's requests like the real server.
// Usage: mono WebApiServer.exe [--port 8770] [--data WebApiServer.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WebApiServer
{
    // What goes back: the client reads a 3-character body (or, for downloads, a 3-character Content-Type) as a result code.
    class Reply
    {
        public string Type;
        public byte[] Body;
        public string Log;

        public static Reply Code(int code) { return Text(code.ToString()); }
        public static Reply Text(string s) { return new Reply { Type = "text/plain; charset=utf-8", Body = Encoding.UTF8.GetBytes(s), Log = s.Length > 60 ? s.Substring(0, 60) + "..." : s }; }
        public static Reply Bin(byte[] b, string type) { return new Reply { Type = type, Body = b, Log = b.Length + " bytes " + type }; }
        public static Reply BinCode(int code) { return new Reply { Type = code.ToString(), Body = new byte[0], Log = "Content-Type " + code }; }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            int port = 8770;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebApiServer.json");
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--data") data = args[++i];
            }
            var api = new Api(Data.Load(data));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("WebApiServer on http://127.0.0.1:{0}/ data {1}", port, Path.GetFullPath(data));
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(api, ctx));
            }
        }

        static void Serve(Api api, HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string name = Path.GetFileName(req.Url.AbsolutePath).ToLowerInvariant();
            Reply r;
            try
            {
                var body = new MemoryStream();
                req.InputStream.CopyTo(body);
                var f = new Dictionary<string, string>();
                Parse(req.Url.Query.TrimStart('?'), f, true);
                if (!(req.ContentType ?? "").StartsWith("multipart/")) Parse(Encoding.UTF8.GetString(body.ToArray()), f, false);
                r = api.Handle(name, f, body.ToArray(), req);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                r = Reply.Code(e is Newtonsoft.Json.JsonException ? 420 : 500);
            }
            Console.WriteLine("{0} {1} -> {2}", req.HttpMethod, name, r.Log);
            try
            {
                // Mono's HttpWebRequest frees a connection only when the response is closed or read to its end, or has status 204;
                // the client never closes them, so: chunked bodies (read to the end) and 204 for empty answers (never read)
                ctx.Response.StatusCode = r.Body.Length == 0 ? 204 : 200;
                ctx.Response.ContentType = r.Type;
                ctx.Response.SendChunked = r.Body.Length > 0;
                ctx.Response.OutputStream.Write(r.Body, 0, r.Body.Length);
                ctx.Response.Close();
            }
            catch (Exception e) { Console.WriteLine(e.Message); }
        }

        // The client joins "key=value" with '&' without URL-encoding, so split only before "&key=".
        static void Parse(string s, Dictionary<string, string> into, bool unescape)
        {
            foreach (string part in Regex.Split(s, "&(?=[A-Za-z]+=)"))
            {
                int i = part.IndexOf('=');
                if (i <= 0) continue;
                string v = part.Substring(i + 1);
                into[part.Substring(0, i)] = unescape ? Uri.UnescapeDataString(v) : v;
            }
        }
    }
}
