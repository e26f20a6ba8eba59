// A stand-in for the company's back end, for running and testing WinPos here.
// Usage: mono Backend.exe [PORT]   (default 18080, listens on 127.0.0.1 only)
using System;
using System.Threading;

namespace Backend
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : Server.DefaultPort;
            var server = new Server();
            server.Start(port);
            Console.WriteLine("Back-end stand-in listening on http://127.0.0.1:" + port + "/ (Ctrl+C to stop)");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
