// Replacement of the restaurant's SOAP web service (IRestrurantDB, http://IP:PORT/ResturantSaopWSDll.dll/soap/IRestrurantDB):
// the host (HttpListener on 127.0.0.1), the SOAP document/literal wrapped form of the app's proxy, the SQLite data
// made from seed.sql, and the command line. The web methods themselves are in RestaurantService.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using Mono.Data.Sqlite;

namespace RestaurantServer
{
    public static class Program
    {
        // RestaurantServer.exe [--port N] [--data PATH] [--lock-port N]
        public static int Main(string[] args)
        {
            int port = 8070, lockPort = 8090;
            string data = "restaurant-server.db3";
            for (int i = 0; i < args.Length; i += 2)
            {
                string v = i + 1 < args.Length ? args[i + 1] : null;
                if (v != null && args[i] == "--port" && int.TryParse(v, out var p)) port = p;
                else if (v != null && args[i] == "--lock-port" && int.TryParse(v, out var lp)) lockPort = lp;
                else if (v != null && args[i] == "--data") data = v;
                else { Console.Error.WriteLine("usage: RestaurantServer.exe [--port N] [--data PATH] [--lock-port N]"); return 2; }
            }
            var host = RestaurantServerHost.Start(port, data, lockPort);
            Console.WriteLine("RestaurantServer: SOAP " + host.Url + " , lock server http://127.0.0.1:" + host.LockPort + "/ , data " + host.DataFile);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>The server in a process: SOAP service on Port, lock-server stand-in on LockPort, data in DataFile.</summary>
    public sealed class RestaurantServerHost : IDisposable
    {
        public const string SoapPath = "/ResturantSaopWSDll.dll/soap/IRestrurantDB";
        const string NS = "urn:RestrurantDBIntf-IRestrurantDB", SoapNS = "http://schemas.xmlsoap.org/soap/envelope/",
            XsiNS = "http://www.w3.org/2001/XMLSchema-instance";

        public int Port { get; private set; }
        public int LockPort { get; private set; }
        public string DataFile { get; private set; }
        public string Url => "http://127.0.0.1:" + Port + SoapPath;
        /// <summary>Optional log of each call (method name or error).</summary>
        public Action<string> Log;

        readonly Db db;
        readonly RestaurantService service;
        readonly HttpListener listener = new HttpListener();
        LockServer lockServer;

        RestaurantServerHost(int port, string dataFile)
        {
            Port = port;
            DataFile = Path.GetFullPath(dataFile);
            db = new Db(DataFile);
            service = new RestaurantService(db);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/"); // the proxy's default URL
            listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "RestaurantServer" }.Start();
        }

        /// <summary>Starts the server. port 0 = a free port; dataFile null = a new file in the temp folder;
        /// lockPort 0 = a free port, negative = no lock-server stand-in.</summary>
        public static RestaurantServerHost Start(int port = 0, string dataFile = null, int lockPort = 0)
        {
            var h = new RestaurantServerHost(port == 0 ? FreePort() : port,
                dataFile ?? Path.Combine(Path.GetTempPath(), "restaurant-server-" + Guid.NewGuid().ToString("N") + ".db3"));
            if (lockPort >= 0)
            {
                h.lockServer = new LockServer(lockPort == 0 ? FreePort() : lockPort);
                h.LockPort = h.lockServer.Port;
            }
            else h.LockPort = -1;
            return h;
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        /// <summary>Runs SQL on the server's data (for tests): the rows of a query.</summary>
        public List<object[]> Query(string sql, params object[] args) { lock (db) return db.Rows(sql, args); }
        public int Execute(string sql, params object[] args) { lock (db) return db.Exec(sql, args); }

        public void Dispose()
        {
            try { listener.Close(); } catch { }
            lockServer?.Dispose();
            lock (db) db.Dispose();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            var res = ctx.Response;
            int status = 200;
            string body;
            try
            {
                if (!string.Equals(ctx.Request.Url.AbsolutePath, SoapPath, StringComparison.OrdinalIgnoreCase)) { status = 404; body = "not found"; }
                else if (ctx.Request.HttpMethod != "POST") body = "IRestrurantDB SOAP service (POST SOAP 1.1 requests here)";
                else
                {
                    string req;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) req = r.ReadToEnd();
                    body = Dispatch(req);
                }
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Log?.Invoke("error: " + e.Message);
                status = 500;
                body = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNS);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", e.Message);
                    w.WriteEndElement();
                });
            }
            try
            {
                var bytes = new UTF8Encoding(false).GetBytes(body);
                res.StatusCode = status;
                res.ContentType = body.StartsWith("<") ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8";
                res.ContentLength64 = bytes.Length;
                res.OutputStream.Write(bytes, 0, bytes.Length);
                res.Close();
            }
            catch { }
        }

        // One call: the element in Body names the method of RestaurantService; its children are the parameters by name.
        // The reply holds {method}Result (when not void), then every ref parameter in declaration order.
        string Dispatch(string request)
        {
            var doc = new XmlDocument();
            doc.LoadXml(request);
            var bodyEl = doc.GetElementsByTagName("Body", SoapNS).OfType<XmlElement>().FirstOrDefault()
                ?? throw new Exception("no SOAP Body");
            var call = bodyEl.ChildNodes.OfType<XmlElement>().FirstOrDefault() ?? throw new Exception("empty SOAP Body");
            var m = typeof(RestaurantService).GetMethod(call.LocalName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                ?? throw new Exception("unknown method " + call.LocalName);
            Log?.Invoke(m.Name);
            var ps = m.GetParameters();
            var args = ps.Select(p => Read(call.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == p.Name),
                p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType)).ToArray();
            object result;
            lock (db) result = m.Invoke(service, args);
            return Envelope(w =>
            {
                w.WriteStartElement(m.Name + "Response", NS);
                if (m.ReturnType != typeof(void)) Write(w, m.Name + "Result", result);
                for (int i = 0; i < ps.Length; i++)
                    if (ps[i].ParameterType.IsByRef) Write(w, ps[i].Name, args[i]);
                w.WriteEndElement();
            });
        }

        static string Envelope(Action<XmlWriter> content)
        {
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNS);
                w.WriteAttributeString("xmlns", "xsi", null, XsiNS);
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNS);
                content(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        static object Read(XmlElement e, Type t)
        {
            if (e == null || e.GetAttribute("nil", XsiNS) == "true") return t.IsValueType ? Activator.CreateInstance(t) : null;
            string s = e.InnerText;
            if (t == typeof(string)) return s;
            if (t == typeof(int)) return XmlConvert.ToInt32(s.Trim());
            if (t == typeof(bool)) return XmlConvert.ToBoolean(s.Trim());
            if (t == typeof(byte[])) return Convert.FromBase64String(s.Trim());
            if (t.IsArray)
            {
                var items = e.ChildNodes.OfType<XmlElement>().ToList();
                var a = Array.CreateInstance(t.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(Read(items[i], t.GetElementType()), i);
                return a;
            }
            throw new NotSupportedException("parameter type " + t.Name);
        }

        static void Write(XmlWriter w, string name, object v)
        {
            if (v == null) return;
            w.WriteStartElement(name, NS);
            if (v is byte[] bytes) w.WriteBase64(bytes, 0, bytes.Length);
            else if (v is Array a)
            {
                string item = a.GetType().GetElementType() == typeof(int) ? "int" : "string";
                foreach (var x in a)
                {
                    if (x != null) { Write(w, item, x); continue; }
                    w.WriteStartElement(item, NS);
                    w.WriteAttributeString("nil", XsiNS, "true");
                    w.WriteEndElement();
                }
            }
            else if (v is bool b) w.WriteString(b ? "true" : "false");
            else w.WriteString(Convert.ToString(v, CultureInfo.InvariantCulture));
            w.WriteEndElement();
        }
    }

    /// <summary>The SQLite data file, made from seed.sql when it does not exist. Parameters are @0, @1, ….</summary>
    public sealed class Db : IDisposable
    {
        readonly SqliteConnection conn;

        public Db(string file)
        {
            bool fresh = !File.Exists(file);
            conn = new SqliteConnection("Data Source=" + file);
            conn.Open();
            if (fresh) Exec(Seed());
        }

        static string Seed()
        {
            string beside = Path.Combine(Path.GetDirectoryName(typeof(Db).Assembly.Location), "seed.sql");
            if (File.Exists(beside)) return File.ReadAllText(beside);
            using (var s = typeof(Db).Assembly.GetManifestResourceStream("seed.sql"))
            using (var r = new StreamReader(s, Encoding.UTF8)) return r.ReadToEnd();
        }

        SqliteCommand Cmd(string sql, object[] args)
        {
            var c = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++) c.Parameters.AddWithValue("@" + i, args[i] ?? DBNull.Value);
            return c;
        }

        public int Exec(string sql, params object[] args) { using (var c = Cmd(sql, args)) return c.ExecuteNonQuery(); }

        public object Scalar(string sql, params object[] args)
        {
            using (var c = Cmd(sql, args)) { var o = c.ExecuteScalar(); return o is DBNull ? null : o; }
        }

        public List<object[]> Rows(string sql, params object[] args)
        {
            var list = new List<object[]>();
            using (var c = Cmd(sql, args))
            using (var r = c.ExecuteReader())
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    list.Add(row);
                }
            return list;
        }

        public object[] Row(string sql, params object[] args) => Rows(sql, args).FirstOrDefault();

        public void Dispose() => conn.Dispose();
    }
}
