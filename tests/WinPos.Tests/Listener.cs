using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace WinPos.Tests
{
    /// <summary>
    /// A local HTTP answerer on 127.0.0.1, for the client calls whose answer the back-end stand-in does not
    /// give (an error reply, a SOAP service): answers each request with reply(request) and keeps what it got.
    /// On a free port unless one is given.
    /// </summary>
    internal sealed class Listener : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly List<(string Method, string Url, NameValueCollection Headers, string Body)> Requests = new List<(string, string, NameValueCollection, string)>();
        public readonly string Url;

        public Listener(string reply, int port = 0) : this(r => (200, reply), port) { }

        public Listener(Func<(string Method, string Url, NameValueCollection Headers, string Body), (int, string)> reply, int port = 0)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port;
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext c;
                    try { c = _listener.GetContext(); } catch { return; }
                    var request = (c.Request.HttpMethod, c.Request.Url.PathAndQuery, c.Request.Headers, new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd());
                    lock (Requests) Requests.Add(request);
                    (int status, string body) = reply(request);
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    c.Response.StatusCode = status;
                    c.Response.ContentType = body.StartsWith("<") ? "text/xml; charset=utf-8" : "application/json";
                    c.Response.KeepAlive = false; // no pooled connection left to a closed listener
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
            });
        }

        public void Dispose() => _listener.Close();
    }
}
