using log4net.Config;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.RAS;
using Xunit;

namespace WinPos.Tests
{
    public class CoreTests
    {
        [Fact]
        public void FileLogServiceMasksPhoneAndCitizenFieldsInTheLogFile()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            log4net.GlobalContext.Properties["APP_LOG_PATH"] = dir + "/";
            XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config/Log4NetConfig.xml")));
            ILogService log = new FileLogService(typeof(CoreTests));

            log.Info("{\"senderMobile\":\"0812345678\",\"citizenId\":\"1234567890123\",\"branchId\":\"TH0001\"}");

            string text;
            using (StreamReader reader = new StreamReader(new FileStream(log.GetLogFileName(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                text = reader.ReadToEnd();
            }
            Assert.Contains("\"senderMobile\":\"08XXXX5678\"", text);
            Assert.Contains("\"citizenId\":\"123456XXX0123\"", text);
            Assert.Contains("\"branchId\":\"TH0001\"", text);
            Assert.DoesNotContain("0812345678", text);
        }

        /// <summary>
        /// A local HttpListener that records the one request it gets and answers it.
        /// </summary>
        private sealed class StubServer : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            public readonly string Url;
            public string Method, PathAndQuery, Body;
            public NameValueCollection Headers;

            public StubServer(int status, string reply)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                _listener.Prefixes.Add(Url + "/");
                _listener.Start();
                _listener.BeginGetContext(ar =>
                {
                    HttpListenerContext c = _listener.EndGetContext(ar);
                    Method = c.Request.HttpMethod;
                    PathAndQuery = c.Request.Url.PathAndQuery;
                    Headers = c.Request.Headers;
                    Body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    c.Response.StatusCode = status;
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }, null);
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }

        [Fact]
        public void ConfigWritesAValueAndReadsItBackAndAMissingKeyGivesItsDefault()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string ini = Path.Combine(dir, "config.ini");
            using (Config config = new Config { path = ini })
            {
                config.WriteBranch("TH0099");
                Assert.Equal("", config.ReadIniString("APISERVERLESS", "AppID"));
                Assert.Equal("YOUR_SERVERLESS_APP_ID", config.getAppIDServerless());
            }
            using (Config config = new Config { path = ini })
            {
                Assert.Equal("TH0099", config.ReadBranch());
                Assert.Equal("YOUR_SERVERLESS_APP_ID", config.ReadIniString("APISERVERLESS", "AppID"));
            }
            Assert.Contains("BranchId=TH0099", File.ReadAllText(ini));
        }

        [Fact]
        public void WebApiGetBuildsNodeOperationBranchAndQueryWithAppHeaders()
        {
            using (StubServer server = new StubServer(200, "{\"closeStatus\":true}"))
            {
                GetEODAlreadyRs rs = new WebAPIUtil().GetWebAPI<GetEODAlreadyRs>(server.Url, "EOD", "GetEODAlready", "APP", "KEY", "TH0001", new Hashtable { { "reportDate", "2024-05-01" } });

                Assert.True(rs.CloseStatus);
                Assert.Equal("GET", server.Method);
                Assert.Equal("/EOD/GetEODAlready/TH0001?reportDate=2024-05-01", server.PathAndQuery);
                Assert.Equal("APP", server.Headers["app_id"]);
                Assert.Equal("KEY", server.Headers["app_key"]);
            }
        }

        [Fact]
        public void WebApiPostAndPutSendTheJsonBodyAndAnErrorReplyComesBackAsText()
        {
            using (StubServer server = new StubServer(200, "{\"ok\":1}"))
            {
                Assert.Equal("{\"ok\":1}", new WebAPIUtil().WebApiHelper(server.Url + "/Shipment/SaveShipment", "{\"a\":1}", "APP", "KEY"));
                Assert.Equal("POST", server.Method);
                Assert.Equal("{\"a\":1}", server.Body);
                Assert.Equal("KEY", server.Headers["appkey"]);
            }
            using (StubServer server = new StubServer(400, "{\"status\":{\"statusCode\":\"400\"}}"))
            {
                Assert.Equal("{\"status\":{\"statusCode\":\"400\"}}", new WebAPIUtil().PutWebApiHelper(server.Url + "/Stock/UpdatedStatus", "{\"b\":2}", "APP", ""));
                Assert.Equal("PUT", server.Method);
                Assert.Equal("{\"b\":2}", server.Body);
                Assert.Null(server.Headers["app_key"]);
            }
        }

        [Fact]
        public void WebApiUploadPostsTheFormAndThePdfFromTheFolder()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllText(Path.Combine(dir, "TAX01-1.pdf"), "%PDF-test");
            using (StubServer server = new StubServer(200, "{}"))
            {
                HttpStatusCode code = new WebAPIUtil().WebApiUploadFile(server.Url, "Shipment", "SaveTempPDF", dir, "TAX01-1", new Hashtable { { "refNo", "TAX01-1" } });

                Assert.Equal(HttpStatusCode.OK, code);
                Assert.Equal("/Shipment/SaveTempPDF", server.PathAndQuery);
                Assert.Contains("name=refNo", server.Body);
                Assert.Contains("TAX01-1.pdf", server.Body);
                Assert.Contains("%PDF-test", server.Body);
            }
        }

        [Fact]
        public void RequestApiReadsTheReplyEnvelopeAndMapsAnErrorReplyIntoIt()
        {
            ApiRequestModel request(string url) => new ApiRequestModel { Method = HttpMethod.Get, BaseUrl = url, Endpoint = "/idle-customer", AppId = "APP", Hashtable = new Hashtable { { "mobile_no", "0812345678" } } };
            using (StubServer server = new StubServer(200, "{\"response_code\":200,\"response_description\":\"Success\",\"result\":[\"a\"]}"))
            {
                BaseResponse<string[]> res = new RequestAPI().Send<BaseResponse<string[]>>(request(server.Url));

                Assert.Equal(HttpStatusCode.OK, res.ResponseCode);
                Assert.Equal(new[] { "a" }, res.Result);
                Assert.Equal("/idle-customer?mobile_no=0812345678", server.PathAndQuery);
                Assert.Equal("APP", server.Headers["appid"]);
            }
            using (StubServer server = new StubServer(404, "{\"response_code\":404,\"response_description\":\"ไม่พบข้อมูล\"}"))
            {
                BaseResponse<string[]> res = new RequestAPI().Send<BaseResponse<string[]>>(request(server.Url));

                Assert.Equal(HttpStatusCode.NotFound, res.ResponseCode);
                Assert.Equal("ไม่พบข้อมูล", res.ResponseDescription);
                Assert.Null(res.Result);
            }
        }

        [Fact]
        public void RasPriceTakesTheFirstWeightBandOfThePackageRowElseTheAllRow()
        {
            Master.oMasterData.PostalCode = new List<MasterPostalCode>
            {
                new MasterPostalCode { postalCodeId = "58000-01", postalCode = "58000", esaSurcharged = true },
                new MasterPostalCode { postalCodeId = "10500-01", postalCode = "10500", esaSurcharged = false },
            };
            RASWeightPriceModel band(decimal max, decimal price) => new RASWeightPriceModel { MaximumWeight = max, Price = price };
            Master.oMasterData.ras = new List<RASModel>
            {
                new RASModel
                {
                    PostalCode = "58000",
                    PostalCodeDetails = new List<RASPostalCodeDetailModel>
                    {
                        new RASPostalCodeDetailModel
                        {
                            PostalCodeId = "58000-01",
                            PriceDetails = new List<RASPriceDetailModel>
                            {
                                new RASPriceDetailModel { PackageId = "S", WeightPrices = new List<RASWeightPriceModel> { band(5, 20), band(10, 35) } },
                                new RASPriceDetailModel { PackageId = "ALL", WeightPrices = new List<RASWeightPriceModel> { band(30, 50) } },
                            }
                        }
                    }
                }
            };

            Assert.Equal(35m, "58000".GetRASPrice("58000-01", "s", 7));
            Assert.Equal(0m, "58000".GetRASPrice("58000-01", "S", 12));
            Assert.Equal(50m, "58000".GetRASPrice("58000-01", "M", 12));
            Assert.Equal(0m, "10500".GetRASPrice("10500-01", "S", 1));
        }
    }
}
