// Local web server for manual runs and tests (loopback only): serves a folder and a tiny /search?q= page.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Web
{
    public class LocalWebServer : IDisposable
    {
        readonly string _root;
        readonly HttpListener _listener = new HttpListener();
        readonly Thread _thread;

        public string BaseUrl { get; }

        /// <summary>Starts serving <paramref name="folder"/> on http://127.0.0.1:port/ (port 0 = a free port).</summary>
        public LocalWebServer(string folder, int port = 0)
        {
            _root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Prefixes.Add("http://localhost:" + port + "/");   // a second host name on loopback, for "other site" tests
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "LocalWebServer" };
            _thread.Start();
        }

        void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }   // listener stopped
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            try
            {
                string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
                int status = 200;
                string type;
                byte[] body;
                if (path == "/search")
                {
                    type = "text/html; charset=utf-8";
                    body = Encoding.UTF8.GetBytes(Search(Query(ctx.Request.Url.Query, "q")));
                }
                else
                {
                    string file = Path.GetFullPath(Path.Combine(_root, path.TrimStart('/')));
                    if (file.StartsWith(_root) && File.Exists(file))
                    {
                        type = ContentType(file);
                        body = File.ReadAllBytes(file);
                    }
                    else
                    {
                        status = 404;
                        type = "text/plain";
                        body = Encoding.UTF8.GetBytes("404 Not Found");
                    }
                }
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception) { }
            finally { try { ctx.Response.Close(); } catch (Exception) { } }
        }

        /// <summary>One link per served text file that contains every word of the query (case-insensitive).</summary>
        string Search(string words)
        {
            var terms = words.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(w => w.ToLowerInvariant()).ToArray();
            var sb = new StringBuilder("<html><head><title>Search results for " + WebUtility.HtmlEncode(words) + "</title></head><body>\n");
            foreach (var file in Directory.GetFiles(_root, "*", SearchOption.AllDirectories).Select(Path.GetFullPath).OrderBy(f => f, StringComparer.Ordinal))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (ext != ".html" && ext != ".htm" && ext != ".txt") continue;
                string text = File.ReadAllText(file).ToLowerInvariant();
                if (!terms.All(text.Contains)) continue;
                string rel = string.Join("/", file.Substring(_root.Length).Split(Path.DirectorySeparatorChar).Select(Uri.EscapeDataString));
                sb.Append("<a href=\"" + BaseUrl + rel + "\">" + WebUtility.HtmlEncode(Path.GetFileName(file)) + "</a><br>\n");
            }
            return sb.Append("</body></html>\n").ToString();
        }

        static string Query(string query, string key)
        {
            foreach (var pair in query.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq) == key)
                    return Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return "";
        }

        static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".htm": case ".html": return "text/html; charset=utf-8";
                case ".txt": case ".csv": return "text/plain; charset=utf-8";
                default: return "application/octet-stream";
            }
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch (Exception) { }
        }
    }

    /// <summary>Command line: Stubs.exe &lt;folder&gt; &lt;port&gt; serves the folder on 127.0.0.1 until killed.</summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: mono Stubs.exe <folder> [port]"); return 2; }
            using (var server = new LocalWebServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 0))
            {
                Console.WriteLine("Serving " + Path.GetFullPath(args[0]) + " at " + server.BaseUrl + " (search: " + server.BaseUrl + "search?q=words)");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
