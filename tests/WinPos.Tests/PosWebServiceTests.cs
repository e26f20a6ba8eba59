using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WinPos.PosWebService;
using Xunit;

namespace WinPos.Tests
{
    public class PosWebServiceTests
    {
        [Fact]
        public void EdiServicesSendsSoapActionAndParsesTheResponseSyncAndAsync()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/edi/";
            List<string> actions = new List<string>();
            List<string> bodies = new List<string>();
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        string action = ctx.Request.Headers["SOAPAction"];
                        actions.Add(action);
                        bodies.Add(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                        string op = action.Trim('"').Substring("JALRATRO_EDI/".Length);
                        string result = op == "RALRIVEX_POST_DeleteShipment"
                            ? "<a:string>OK</a:string><a:string>CN001</a:string>" : "";
                        byte[] reply = Encoding.UTF8.GetBytes(
                            "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                            "<" + op + "Response xmlns=\"JALRATRO_EDI\"><" + op + "Result xmlns:a=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\">" +
                            result + "</" + op + "Result></" + op + "Response></s:Body></s:Envelope>");
                        ctx.Response.ContentType = "text/xml; charset=utf-8";
                        ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                        ctx.Response.Close();
                    }
                });

                using (EdiServices client = new EdiServices())
                {
                    client.Url = url;
                    string[] deleted = client.RALRIVEX_POST_DeleteShipment("CN001", "P01", "POS", "secret");
                    Assert.Equal("\"JALRATRO_EDI/RALRIVEX_POST_DeleteShipment\"", actions[0]);
                    Assert.Contains("<consignmentNo>CN001</consignmentNo>", bodies[0]);
                    Assert.Equal(new[] { "OK", "CN001" }, deleted);

                    ManualResetEvent done = new ManualResetEvent(false);
                    RALRIVEX_Topup_SyncCompletedEventArgs args = null;
                    client.RALRIVEX_Topup_SyncCompleted += (sender, e) => { args = e; done.Set(); };
                    client.RALRIVEX_Topup_SyncAsync(new RALRIVEX_Topup_Sync_Input { User = "POS" });
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal("\"JALRATRO_EDI/RALRIVEX_Topup_Sync\"", actions[1]);
                    Assert.Null(args.Error);
                    Assert.NotNull(args.Result);
                }
            }
        }
    }
}
