// Stand-in for the manufacturers' warranty sites and the HP warranty API, which no run may reach: a web server on
// 127.0.0.1 that answers from a data file, and the redirection that sends a program's requests for those hosts to it.
// Data file: blocks "== METHOD host/path?query [request body]" followed by the answer's body; a request is answered
// by the block whose key is the longest that its "METHOD host/path?query body" starts with, else 404.
// Run: mono Stubs.exe web PORT FILE
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace WebStandIn
{
    public sealed class WebServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<KeyValuePair<string, string>> answers = new List<KeyValuePair<string, string>>();

        public WebServer(int port, string dataFile)
        {
            string key = null;
            var body = new StringBuilder();
            foreach (string line in File.ReadAllLines(dataFile).Concat(new[] { "== " }))
            {
                if (line.StartsWith("== "))
                {
                    if (key != null) answers.Add(new KeyValuePair<string, string>(key, body.ToString()));
                    key = line.Substring(3).Trim();
                    body.Clear();
                }
                else if (key != null)
                {
                    body.AppendLine(line);
                }
            }
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "WebStandIn" }.Start();
        }

        public int Port { get; }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string request = context.Request.HttpMethod + " " + context.Request.RawUrl.TrimStart('/') + (body == "" ? "" : " " + body);
                var answer = answers.Where(a => request.StartsWith(a.Key, StringComparison.OrdinalIgnoreCase)).OrderByDescending(a => a.Key.Length).FirstOrDefault();
                byte[] bytes = Encoding.UTF8.GetBytes(answer.Key == null ? "not found: " + request : answer.Value);
                context.Response.StatusCode = answer.Key == null ? 404 : 200;
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }

    /// <summary>Sends this program's web requests for the given hosts (https or http) to the stand-in server: the
    /// request for https://host/path?query goes to {standIn}host/path?query.</summary>
    public sealed class Redirect : IWebRequestCreate
    {
        private readonly string standIn;

        private Redirect(string standIn)
        {
            this.standIn = standIn.EndsWith("/") ? standIn : standIn + "/";
        }

        public static void Register(string standIn, IEnumerable<string> hosts)
        {
            var redirect = new Redirect(standIn);
            foreach (string host in hosts)
            {
                WebRequest.RegisterPrefix("https://" + host + "/", redirect);
                WebRequest.RegisterPrefix("http://" + host + "/", redirect);
            }
        }

        public WebRequest Create(Uri uri) => WebRequest.CreateDefault(new Uri(standIn + uri.Host + uri.PathAndQuery));
    }
}
