// Replacement of the maker's lock-server client library (SignalRClient): sends the app's request to the lock server
// at the address it is given ("host" or "host:port", port 8090 by default) and returns the server's reply.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace SignalRClient
{
    public static class ClientApi
    {
        public const int DefaultPort = 8090;
        static string connectedTo;

        /// <summary>Sends the JSON request to the lock server and returns its JSON reply; fails when no server answers.</summary>
        public static string ClientConnectionAsync(string json, string lockIp)
        {
            var address = lockIp.Contains(":") ? lockIp : lockIp + ":" + DefaultPort;
            var request = (HttpWebRequest)WebRequest.Create("http://" + address + "/");
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            request.Timeout = 15000;
            var body = Encoding.UTF8.GetBytes(json);
            using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                connectedTo = address;
                return reader.ReadToEnd();
            }
        }

        /// <summary>Closes the connection to the lock server, if one is open.</summary>
        public static Task CloseAsync()
        {
            if (connectedTo != null) ServicePointManager.FindServicePoint(new Uri("http://" + connectedTo + "/")).CloseConnectionGroup(null);
            connectedTo = null;
            return Task.FromResult(0);
        }
    }
}
