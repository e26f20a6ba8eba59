// A stand-in for the company's back end, for running and testing WinPos here:
// an HttpListener on 127.0.0.1 that routes each request to a small handler and logs it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Backend
{
    public class LoggedRequest
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public string Query { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public string Body { get; set; }
        public int StatusCode { get; set; }
    }

    public class Server
    {
        public const int DefaultPort = 18080;
        private const int KeptRequests = 500;

        private HttpListener _listener;
        private Thread _thread;
        private readonly List<LoggedRequest> _requests = new List<LoggedRequest>();

        public Store Store { get; private set; }
        public Router Router { get; private set; }
        public int Port { get; private set; }
        public string BaseUrl => "http://127.0.0.1:" + Port;

        /// <summary>The last requests received, oldest first (a copy).</summary>
        public List<LoggedRequest> Requests
        {
            get { lock (_requests) return _requests.ToList(); }
        }

        /// <summary>Starts listening on 127.0.0.1:port; dataFolder holds the seed files (default: data/ beside Backend.exe).</summary>
        public void Start(int port = DefaultPort, string dataFolder = null)
        {
            Port = port;
            Store = new Store(Seed.Load(dataFolder));
            Router = Routes.Build(Store);
            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "Backend" };
            _thread.Start();
        }

        public void Stop()
        {
            if (_listener == null) return;
            _listener.Stop();
            _listener.Close();
            _listener = null;
        }

        private void Listen()
        {
            var listener = _listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var raw = new MemoryStream();
            request.InputStream.CopyTo(raw);
            var body = Encoding.UTF8.GetString(raw.ToArray());
            var call = new Call(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query, body)
            {
                RawBody = raw.ToArray(), ContentType = request.ContentType, BaseUrl = BaseUrl,
            };
            var logged = new LoggedRequest
            {
                Method = call.Method,
                Path = call.Path,
                Query = request.Url.Query,
                Headers = request.Headers.AllKeys.ToDictionary(k => k, k => request.Headers[k]),
                Body = body,
            };

            Reply reply;
            try
            {
                reply = Router.Dispatch(call) ?? Reply.NotFound(call);
            }
            catch (Exception ex)
            {
                reply = new Reply(500, Json.Write(new { status = new { statusCode = "500", statusDesc = ex.Message } }));
            }
            logged.StatusCode = reply.StatusCode;
            lock (_requests)
            {
                _requests.Add(logged);
                if (_requests.Count > KeptRequests) _requests.RemoveAt(0);
            }
            Console.WriteLine("{0:HH:mm:ss} {1} {2}{3} {4}{5}", DateTime.Now, call.Method, call.Path, request.Url.Query,
                reply.StatusCode, body.Length == 0 ? "" : (request.ContentType ?? "").StartsWith("multipart/") ? " [" + request.ContentType + ", " + raw.Length + " bytes]" : " " + body);
            if (reply.StatusCode == 404) Console.WriteLine("  no answer for " + call.Method + " " + call.Path);

            try
            {
                var bytes = Encoding.UTF8.GetBytes(reply.Body ?? "");
                context.Response.StatusCode = reply.StatusCode;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception) { }
        }
    }
}
