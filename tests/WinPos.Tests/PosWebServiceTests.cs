/*
 * Stands up a local listener that answers each SOAP request with an envelope built from the
 * SOAPAction's operation name, then points the EdiServices client at it. One synchronous call and
 * one event-based asynchronous call are checked against the requests the listener records in
 * order.
 */
using System.Threading;
using WinPos.PosWebService;
using Xunit;

namespace WinPos.Tests
{
    public class PosWebServiceTests
    {
        [Fact]
        public void EdiServicesSendsSoapActionAndParsesTheResponseSyncAndAsync()
        {
            using (Listener listener = new Listener(r =>
            {
                // Drops the quotes and the namespace prefix, so
                // "\"JALRATRO_EDI/RALRIVEX_Topup_Sync\"" gives "RALRIVEX_Topup_Sync".
                string op = r.Headers["SOAPAction"].Trim('"').Substring("JALRATRO_EDI/".Length);
                // Only the delete operation gets a two-string array; any other operation gets an
                // empty Result element.
                string result = op == "RALRIVEX_POST_DeleteShipment"
                    ? "<a:string>OK</a:string><a:string>CN001</a:string>" : "";
                return (200, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                    "<" + op + "Response xmlns=\"JALRATRO_EDI\"><" + op + "Result xmlns:a=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\">" +
                    result + "</" + op + "Result></" + op + "Response></s:Body></s:Envelope>");
            }))
            {
                using (EdiServices client = new EdiServices())
                {
                    client.Url = listener.Url + "/edi/";
                    string[] deleted = client.RALRIVEX_POST_DeleteShipment("CN001", "P01", "POS", "secret");
                    Assert.Equal("\"JALRATRO_EDI/RALRIVEX_POST_DeleteShipment\"", listener.Requests[0].Headers["SOAPAction"]);
                    Assert.Contains("<consignmentNo>CN001</consignmentNo>", listener.Requests[0].Body);
                    Assert.Equal(new[] { "OK", "CN001" }, deleted);

                    ManualResetEvent done = new ManualResetEvent(false);
                    RALRIVEX_Topup_SyncCompletedEventArgs args = null;
                    client.RALRIVEX_Topup_SyncCompleted += (sender, e) => { args = e; done.Set(); };
                    // Returns at once; the Completed handler stores the arguments and signals
                    // done.
                    client.RALRIVEX_Topup_SyncAsync(new RALRIVEX_Topup_Sync_Input { User = "POS" });
                    // Waits up to ten seconds; a false result fails the test.
                    Assert.True(done.WaitOne(10000));
                    // Index 1 holds because the synchronous call above was recorded first.
                    Assert.Equal("\"JALRATRO_EDI/RALRIVEX_Topup_Sync\"", listener.Requests[1].Headers["SOAPAction"]);
                    Assert.Null(args.Error);
                    Assert.NotNull(args.Result);
                }
            }
        }
    }
}
