// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: the HTTP side (System.Net.HttpListener), sessions by JSESSIONID cookie, the log, and
// the class NUnit tests start in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace MerlinServer
{
    /// <summary>
    /// Paths: POST /merlin/merlinServlet (lrq/prq messages), GET /merlin/heartbeat.xml
    /// (&lt;prs&gt;OK&lt;/prs&gt;), GET /merlin/state (the data as XML), POST/GET
    /// /inventory/VehicleInventoryService.svc (SOAP 1.1). Requests are handled one at a time.
    /// </summary>
    public class ReplacementServer : IDisposable
    {
        public const string ServletPath = "/merlin/merlinServlet";
        public const string HeartbeatPath = "/merlin/heartbeat.xml";
        public const string StatePath = "/merlin/state";
        public const string InventoryPath = "/inventory/VehicleInventoryService.svc";

        static readonly Encoding Utf8 = new UTF8Encoding(false);

        readonly object sync = new object();
        readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        readonly Random random = new Random();
        HttpListener listener;
        Thread loop;
        Handlers handlers;

        public MerlinData Data { get; private set; }
        public int Port { get; private set; }
        public string Prefix { get; private set; }
        /// <summary>Where log lines go; Console.Out by default.</summary>
        public TextWriter Log = Console.Out;

        public string BaseUrl { get { return "http://127.0.0.1:" + Port; } }
        public string ServletUrl { get { return BaseUrl + ServletPath; } }
        public string HeartbeatUrl { get { return BaseUrl + HeartbeatPath; } }
        public string StateUrl { get { return BaseUrl + StatePath; } }
        public string InventoryUrl { get { return BaseUrl + InventoryPath; } }

        /// <summary>seed.xml beside MerlinServer.exe.</summary>
        public static string DefaultSeedFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(ReplacementServer).Assembly.Location), "seed.xml"); }
        }

        /// <summary>
        /// Loads the seed (null: seed.xml beside the assembly) and starts listening on
        /// 127.0.0.1:port; port 0 picks a free port (see Port).
        /// </summary>
        public void Start(int port, string seedFile)
        {
            Load(seedFile);
            if (port == 0) port = FreePort();
            Port = port;
            listener = new HttpListener();
            Prefix = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Prefix);
            try
            {
                listener.Start();
            }
            catch (HttpListenerException)
            {
                // Fallback for hosts where the loopback prefix is refused.
                try { listener.Close(); } catch (Exception) { }
                listener = new HttpListener();
                Prefix = "http://+:" + port + "/";
                listener.Prefixes.Add(Prefix);
                listener.Start();
            }
            loop = new Thread(Serve) { IsBackground = true, Name = "MerlinServer" };
            loop.Start();
        }

        static int FreePort()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Loads (or reloads) the data without listening; sessions are dropped.</summary>
        public void Load(string seedFile)
        {
            lock (sync)
            {
                Data = MerlinData.Load(seedFile ?? DefaultSeedFile);
                sessions.Clear();
                handlers = new Handlers(this);
            }
        }

        public void Stop()
        {
            var l = listener;
            listener = null;
            if (l != null)
            {
                try { l.Stop(); l.Close(); } catch (Exception) { }
            }
            if (loop != null && loop != Thread.CurrentThread) loop.Join(2000);
            loop = null;
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>Lock held while a request is handled; take it to read or change Data from a test while the server runs.</summary>
        public object SyncRoot { get { return sync; } }

        public IList<Session> Sessions
        {
            get { lock (sync) return sessions.Values.ToList(); }
        }

        /// <summary>The data as served at /merlin/state (seed format plus the sessions).</summary>
        public string StateXml()
        {
            lock (sync)
            {
                var x = Data.ToXml();
                x.Add(new XElement("sessions", sessions.Values.Select(s => new XElement("session",
                    Attr("id", s.Id), Attr("user", s.User == null ? null : s.User.Id), Attr("device", s.Device == null ? null : s.Device.Id),
                    Attr("location", s.Location), Attr("brand", s.Brand), Attr("current", s.Current == null ? null : s.Current.Doc),
                    Attr("pending", s.PendingAgreement == null ? null : s.PendingAgreement.Doc),
                    Attr("pendingCash", s.Pending == null ? null : Text.Money(s.Pending.CashPaid)),
                    Attr("vehicle", s.CurrentVehicle == null ? null : s.CurrentVehicle.Mva)))));
                return x.ToString();
            }
        }

        static XAttribute Attr(string name, string value)
        {
            return value == null ? null : new XAttribute(name, value);
        }

        internal Session NewSession(User u, Device d, Location l)
        {
            string id;
            lock (random) id = string.Concat(Enumerable.Range(0, 16).Select(_ => random.Next(16).ToString("X")));
            var s = new Session { Id = id, User = u, Device = d, Location = l == null ? null : l.Code, Brand = l == null ? null : l.Brand };
            sessions[id] = s;
            return s;
        }

        /// <summary>
        /// Answers one servlet body as if posted with the given session id (null: none). Returns the
        /// reply XML; newSessionId is set when LGN/EPC started a session. Usable without HTTP.
        /// </summary>
        public string Servlet(string body, string sessionId, out string newSessionId, out string logLine)
        {
            lock (sync)
            {
                newSessionId = null;
                Session s = null;
                if (sessionId != null) sessions.TryGetValue(sessionId, out s);
                XElement x;
                try
                {
                    x = XElement.Parse(body);
                }
                catch (Exception e)
                {
                    logLine = "? user=- -> bad request: " + e.Message;
                    return Reply.Error("prs", "", "INVALID REQUEST: " + e.Message).X.ToString(SaveOptions.DisableFormatting);
                }
                var m = new Msg(x) { S = s };
                Reply r;
                try
                {
                    r = handlers.Handle(m);
                }
                catch (Exception e)
                {
                    r = Reply.Error(m.Req == "LGN" || m.Req == "EPC" ? "lrs" : "prs", m.Req, "SERVER ERROR: " + e.Message);
                }
                if (m.S != null && m.S != s) newSessionId = m.S.Id;
                string user = m.S != null && m.S.User != null ? m.S.User.Id : (m["j_username"] ?? m["uid"] ?? "-");
                logLine = m.Req + " user=" + user + " -> " + r.Result;
                return r.X.ToString(SaveOptions.DisableFormatting);
            }
        }

        /// <summary>Answers one inventory SOAP body; always a reply, an unreadable request is recorded as rejected.</summary>
        public string Inventory(string body, string soapAction, out string logLine)
        {
            lock (sync)
            {
                try
                {
                    return InventoryService.Handle(Data, body, out logLine);
                }
                catch (Exception e)
                {
                    Data.Inventory.Add(new InventoryRecord { Kind = "unreadable", At = Text.Now(), Rejected = true, Reason = e.Message });
                    logLine = "INVENTORY -> rejected: " + e.Message;
                    string op = (soapAction ?? "").Trim('"');
                    op = op.Substring(op.LastIndexOf('/') + 1);
                    return InventoryService.EmptyResponse(op.Length == 0 ? "ManageReadyline" : op);
                }
            }
        }

        void WriteLog(string line)
        {
            var w = Log;
            if (w == null) return;
            lock (w) { w.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + line); w.Flush(); }
        }

        // ---- HTTP --------------------------------------------------------------------------------

        void Serve()
        {
            while (true)
            {
                var l = listener;
                if (l == null || !l.IsListening) return;
                HttpListenerContext ctx;
                try
                {
                    ctx = l.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(ctx);
                }
                catch (Exception e)
                {
                    WriteLog("HTTP error: " + e.Message);
                    try { ctx.Response.Abort(); } catch (Exception) { }
                }
            }
        }

        static readonly Regex SessionCookie = new Regex(@"JSESSIONID=([^;,\s]+)");

        void Answer(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string path = req.Url.AbsolutePath.TrimEnd('/');
            string method = req.HttpMethod.ToUpperInvariant();
            string body;
            using (var reader = new StreamReader(req.InputStream, Utf8)) body = reader.ReadToEnd();

            if (Text.Same(path, ServletPath) && method == "POST")
            {
                var cookie = SessionCookie.Match(req.Headers["Cookie"] ?? "");
                string newId, line;
                string reply = Servlet(body, cookie.Success ? cookie.Groups[1].Value : null, out newId, out line);
                if (newId != null) ctx.Response.Headers.Add("Set-Cookie", "JSESSIONID=" + newId + "; Path=/");
                WriteLog(line);
                Send(ctx, 200, "text/xml; charset=utf-8", reply);
            }
            else if (Text.Same(path, HeartbeatPath) && method == "GET")
            {
                WriteLog("HEARTBEAT -> OK");
                Send(ctx, 200, "text/xml; charset=utf-8", "<prs>OK</prs>");
            }
            else if (Text.Same(path, StatePath) && method == "GET")
            {
                WriteLog("STATE");
                Send(ctx, 200, "text/xml; charset=utf-8", StateXml());
            }
            else if (Text.Same(path, InventoryPath) && method == "POST")
            {
                string line;
                string reply = Inventory(body, req.Headers["SOAPAction"], out line);
                WriteLog(line);
                Send(ctx, 200, "text/xml; charset=utf-8", reply);
            }
            else if (Text.Same(path, InventoryPath) && method == "GET")
            {
                WriteLog("INVENTORY GET -> OK");
                Send(ctx, 200, "text/plain; charset=utf-8", "VehicleInventoryService (MerlinServer stand-in): POST SOAP 1.1 ManageReadyline / ManageInventory here.");
            }
            else
            {
                WriteLog(method + " " + path + " -> 404");
                Send(ctx, 404, "text/plain; charset=utf-8", "Not found: " + path);
            }
        }

        static void Send(HttpListenerContext ctx, int status, string contentType, string text)
        {
            var bytes = Utf8.GetBytes(text);
            var resp = ctx.Response;
            resp.StatusCode = status;
            resp.ContentType = contentType;
            resp.ContentLength64 = bytes.Length;
            resp.OutputStream.Write(bytes, 0, bytes.Length);
            resp.OutputStream.Close();
            resp.Close();
        }
    }
}
