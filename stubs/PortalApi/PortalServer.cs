/*
 * Stands in for the app's content server. An HttpListener on 127.0.0.1 answers the three calls the
 * app makes: GET Pregnancy/Configuration (AppConfiguration from configuration.json), GET of the
 * classes path that AppSettings.ClassApiUrl names (ClassResult from classes.json), and POST
 * Pdf/Generate (a PDF built from the posted Export). Data files are read on each request.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace PortalApi
{
    public class PortalServer : IDisposable
    {
        private readonly HttpListener listener;
        private readonly string dataDirectory;

        private PortalServer(HttpListener listener, int port, string dataDirectory)
        {
            this.listener = listener;
            this.dataDirectory = dataDirectory;
            Port = port;
        }

        public int Port { get; }

        /// <summary>Base address to give AppSettings.ApiUrl, ending in a slash.</summary>
        public string Url => $"http://127.0.0.1:{Port}/";

        /// <summary>Address to give AppSettings.ClassApiUrl.</summary>
        public string ClassesUrl => $"{Url}classes?category=pregnancy";

        public Action<string> Log { get; set; }

        public static string DefaultDataDirectory =>
            Path.Combine(Path.GetDirectoryName(new Uri(typeof(PortalServer).Assembly.CodeBase).LocalPath), "Data");

        /// <summary>Starts listening; port 0 takes a free port, a null folder the Data folder beside the assembly.</summary>
        public static PortalServer Start(int port = 0, string dataDirectory = null)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();

            var server = new PortalServer(listener, port, dataDirectory ?? DefaultDataDirectory);
            new Thread(server.Listen) { IsBackground = true, Name = "PortalApi" }.Start();
            return server;
        }

        public void Dispose()
        {
            if (listener.IsListening)
            {
                listener.Stop();
            }
            listener.Close();
        }

        private void Listen()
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
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Trim('/');
            int status;
            try
            {
                status = Route(request, context.Response, path);
            }
            catch (Exception e)
            {
                status = Write(context.Response, 500, "text/plain", Encoding.UTF8.GetBytes(e.ToString()));
            }
            Log?.Invoke($"{request.HttpMethod} {request.Url.PathAndQuery} {status}");
            context.Response.Close();
        }

        private int Route(HttpListenerRequest request, HttpListenerResponse response, string path)
        {
            if (request.HttpMethod == "GET" && EndsWith(path, "Pregnancy/Configuration"))
            {
                return Write(response, 200, "application/json", File.ReadAllBytes(Path.Combine(dataDirectory, "configuration.json")));
            }

            if (request.HttpMethod == "GET" && EndsWith(path, "classes"))
            {
                return Write(response, 200, "application/json", File.ReadAllBytes(Path.Combine(dataDirectory, "classes.json")));
            }

            if (request.HttpMethod == "POST" && EndsWith(path, "Pdf/Generate"))
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var export = JObject.Parse(body);
                return Write(response, 200, "application/pdf", PdfBuilder.Build(export));
            }

            return Write(response, 404, "text/plain", Encoding.UTF8.GetBytes("Not found: " + path));
        }

        private static bool EndsWith(string path, string route)
        {
            return path.Equals(route, StringComparison.OrdinalIgnoreCase)
                || path.EndsWith("/" + route, StringComparison.OrdinalIgnoreCase);
        }

        private static int Write(HttpListenerResponse response, int status, string contentType, byte[] bytes)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            return status;
        }
    }
}
