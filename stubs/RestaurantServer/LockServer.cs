// Lock-server stand-in: the restaurant's hardware-key licence server (it counts the clients of a hardware lock) can't be
// had here. This stand-in ALWAYS REFUSES: a POST of a JSON UsersInfo (UserName, UserId, Password, Kind, BranchId,
// Connection, ClientName, IxnovoVersion, Response:[{SystemCheck,SystemId}], Status, Error) is answered with the same
// object, Status = 0 and Error = "no hardware lock found". Nothing in the request, a setting or the date makes it say 1.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace RestaurantServer
{
    public sealed class LockServer : IDisposable
    {
        public const string Refusal = "قفل سخت افزاری پیدا نشد";
        readonly HttpListener listener = new HttpListener();
        public int Port { get; }

        public LockServer(int port)
        {
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "LockServer" }.Start();
        }

        /// <summary>The answer to a request body: the UsersInfo back, refused.</summary>
        public static string Answer(string request)
        {
            JObject o;
            try { o = JObject.Parse(request); } catch { o = null; }
            o = o ?? new JObject { ["UserName"] = null, ["UserId"] = null, ["Password"] = null, ["Kind"] = 0, ["BranchId"] = null,
                ["Connection"] = null, ["ClientName"] = null, ["IxnovoVersion"] = null, ["Response"] = new JArray() };
            o["Status"] = 0;
            o["Error"] = Refusal;
            return o.ToString(Newtonsoft.Json.Formatting.None);
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        string body;
                        using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                        var res = ctx.Response;
                        byte[] bytes;
                        if (ctx.Request.HttpMethod == "POST")
                        {
                            bytes = new UTF8Encoding(false).GetBytes(Answer(body));
                            res.ContentType = "application/json; charset=utf-8";
                        }
                        else
                        {
                            res.StatusCode = 405;
                            bytes = Encoding.UTF8.GetBytes("POST a UsersInfo JSON");
                        }
                        res.ContentLength64 = bytes.Length;
                        res.OutputStream.Write(bytes, 0, bytes.Length);
                        res.Close();
                    }
                    catch { }
                });
            }
        }

        public void Dispose() { try { listener.Close(); } catch { } }
    }
}
