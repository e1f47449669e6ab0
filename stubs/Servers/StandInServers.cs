// Stands in for the servers the game talks to but that can't be had here: the manifest service, the
// analytics collector, the game server, the CDN and the receipt validator. This file holds the one
// HttpListener on 127.0.0.1, the routing by path prefix, the CDN (files under cdn/) and the receipt
// validator (invalid unless the billing stand-in's receipt says "valid", which only a test's call
// makes it do). Written from the game's own calls, not from any published server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace StandIn.Servers
{
    public sealed class StandInServers : IDisposable
    {
        /// <summary>The setting that names the port; 0 or unset picks a free one.</summary>
        public const string PortVariable = "STANDIN_SERVERS_PORT";

        private readonly HttpListener _listener;
        private readonly List<string> _receipts = new List<string>();
        internal readonly object Gate = new object();

        public int Port { get; }
        public string BaseUrl => "http://127.0.0.1:" + Port;

        /// <summary>Folder that holds data/ and cdn/: the folder of this assembly.</summary>
        public string ContentRoot { get; }

        public ManifestService Manifest { get; }
        public AnalyticsService Analytics { get; }
        public GameServer Game { get; }

        /// <summary>Raised for each request answered, with the status it got (called on the listener's thread).</summary>
        public event Action<Request, int> Served;

        /// <summary>Raw bodies of the analytics batches received, in order.</summary>
        public IReadOnlyList<string> AnalyticsBatches => Analytics.Batches;

        /// <summary>Raw bodies posted to the receipt validator, in order.</summary>
        public IReadOnlyList<string> ReceiptRequests { get { lock (Gate) return _receipts.ToArray(); } }

        private StandInServers(HttpListener listener, int port)
        {
            _listener = listener;
            Port = port;
            ContentRoot = Path.GetDirectoryName(typeof(StandInServers).Assembly.Location);
            Manifest = new ManifestService(this);
            Analytics = new AnalyticsService(this);
            Game = new GameServer(this);
        }

        /// <summary>
        /// Starts the servers. A port above 0 is used as given; 0 takes the STANDIN_SERVERS_PORT
        /// setting, and when that is 0 or unset a free port is picked.
        /// </summary>
        public static StandInServers Start(int port = 0)
        {
            if (port <= 0) port = PortFromSetting();
            for (int attempt = 0; ; attempt++)
            {
                int tryPort = port > 0 ? port : FreePort();
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + tryPort + "/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException) when (port == 0 && attempt < 5)
                {
                    listener.Close();
                    continue;
                }
                var servers = new StandInServers(listener, tryPort);
                Task.Run(servers.Loop);
                return servers;
            }
        }

        public static int PortFromSetting()
        {
            string value = Environment.GetEnvironmentVariable(PortVariable);
            return int.TryParse(value, out int port) && port > 0 ? port : 0;
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Stop()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }

        public void Dispose() => Stop();

        private async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            Reply reply;
            Request request = null;
            try
            {
                request = new Request(context.Request);
                reply = Route(request);
            }
            catch (Exception ex)
            {
                reply = Reply.Error(500, ex.GetType().Name + ": " + ex.Message);
            }
            if (request != null) Served?.Invoke(request, reply.Status);
            try
            {
                var response = context.Response;
                response.StatusCode = reply.Status;
                response.ContentType = reply.ContentType;
                foreach (var header in reply.Headers) response.Headers[header.Key] = header.Value;
                response.ContentLength64 = reply.Body.Length;
                response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                response.Close();
            }
            catch (Exception)
            {
                // The client went away; nothing to do.
            }
        }

        private Reply Route(Request request)
        {
            string path = request.Path;
            if (path == "/v4/manifests" && request.Method == "POST") return Manifest.Handle(request);
            if (path == "/v2/magic.php" && request.Method == "POST") return Analytics.Handle(request);
            if (path == "/v2/tags.php" && request.Method == "GET") return Analytics.Tags(request);
            if (path == "/v2/userTypeCategories.py" && request.Method == "GET") return Analytics.Categories(request);
            if (path == "/v2/userType.py" && request.Method == "POST") return Analytics.DetectType(request);
            if (path == "/purchase/validate" && request.Method == "POST") return ValidateReceipt(request);
            if (path.StartsWith("/cdn/") && request.Method == "GET") return ServeCdn(path.Substring(5));
            if (path == "/ts" || path.StartsWith("/users/") || path.StartsWith("/custom/") || path.StartsWith("/leaders/"))
                return Game.Handle(request);
            return Reply.Error(404, "no such endpoint: " + request.Method + " " + path);
        }

        // Receipt validator (IAP.cs posts {"version","receipt"}): a receipt is valid only when its Payload is "valid".
        private Reply ValidateReceipt(Request request)
        {
            lock (Gate) _receipts.Add(request.Body);
            JsonNode receipt = null;
            try { receipt = JsonNode.Parse((string)request.Fields["receipt"] ?? ""); }
            catch (Exception) { }
            return Reply.Json(new JsonObject { ["isValid"] = (string)receipt?["Payload"] == "valid" });
        }

        // CDN: files under cdn/ beside this assembly, by the path after /cdn/. The stand-in bundles hold
        // no art, so one set serves every platform's asset bundle folder (".../assetBundles/iOS/...").
        private Reply ServeCdn(string relative)
        {
            relative = System.Text.RegularExpressions.Regex.Replace(relative, "/assetBundles/(Android|iOS|Tizen)/", "/assetBundles/");
            string root = Path.GetFullPath(Path.Combine(ContentRoot, "cdn"));
            string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(relative)));
            if (!file.StartsWith(root + Path.DirectorySeparatorChar) || !File.Exists(file))
                return Reply.Error(404, "no such file: " + relative);
            string type = Path.GetExtension(file).ToLowerInvariant() switch
            {
                ".json" => "application/json",
                ".txt" => "text/plain",
                ".png" => "image/png",
                ".jpg" => "image/jpeg",
                _ => "application/octet-stream",
            };
            return new Reply(200, type, File.ReadAllBytes(file));
        }
    }

    /// <summary>One request as the handlers see it: method, path, query, headers and body.</summary>
    public sealed class Request
    {
        public string Method { get; }
        public string Path { get; }
        public string[] Segments { get; }
        public Dictionary<string, string> Query { get; } = new Dictionary<string, string>();
        public string Body { get; }
        private readonly System.Collections.Specialized.NameValueCollection _headers;
        private JsonNode _json;
        private bool _parsed;

        internal Request(HttpListenerRequest raw)
        {
            Method = raw.HttpMethod.ToUpperInvariant();
            Path = raw.Url.AbsolutePath;
            Segments = Array.ConvertAll(Path.Split('/', StringSplitOptions.RemoveEmptyEntries), Uri.UnescapeDataString);
            string query = raw.Url.Query.TrimStart('?');
            foreach (string pair in query.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                Query[key] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            _headers = raw.Headers;
            using (var reader = new StreamReader(raw.InputStream, Encoding.UTF8)) Body = reader.ReadToEnd();
        }

        public string Header(string name) => _headers[name];

        /// <summary>The body as JSON, or null when it is empty or not JSON.</summary>
        public JsonNode Json
        {
            get
            {
                if (!_parsed)
                {
                    _parsed = true;
                    try { _json = string.IsNullOrWhiteSpace(Body) ? null : JsonNode.Parse(Body); }
                    catch (System.Text.Json.JsonException) { _json = null; }
                }
                return _json;
            }
        }

        /// <summary>The body's top-level object, empty when there is none.</summary>
        public JsonObject Fields => Json as JsonObject ?? new JsonObject();
    }

    /// <summary>One answer: status, content type, extra headers and body bytes.</summary>
    public sealed class Reply
    {
        public int Status { get; }
        public string ContentType { get; }
        public byte[] Body { get; }
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public Reply(int status, string contentType, byte[] body)
        {
            Status = status;
            ContentType = contentType;
            Body = body;
        }

        public static Reply Json(JsonNode body, int status = 200) =>
            new Reply(status, "application/json", Encoding.UTF8.GetBytes(body.ToJsonString()));

        public static Reply Error(int status, string message) =>
            Json(new JsonObject { ["success"] = false, ["error"] = message }, status);
    }
}
