/*
 * Checks three parts of the program without its screens: Config round-trips values through an ini
 * file, RequestAPI sends a request to a local listener and reads the JSON reply envelope, and the
 * GetRASPrice extension looks up remote-area prices. Each test builds its own input. The config
 * test uses a fresh temporary folder. Each request test uses its own listener, which answers with
 * a fixed body and records the requests it gets. The price test writes its postal codes and RAS
 * rows straight into the shared static Master.oMasterData, which GetRASPrice then reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Models.RAS;
using Xunit;

namespace WinPos.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ConfigWritesAValueAndReadsItBackAndAMissingKeyGivesItsDefault()
        {
            // A new folder named by a GUID, so config.ini does not exist yet and every key starts
            // out missing.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string ini = Path.Combine(dir, "config.ini");
            using (Config config = new Config { path = ini })
            {
                config.WriteBranch("TH0099");
                // A key that is missing from the file gives an empty string here, not the default.
                Assert.Equal("", config.ReadIniString("APISERVERLESS", "AppID"));
                // The second Config below reads this same value straight from the file, so
                // getAppIDServerless also writes the default into the file when the key is
                // missing.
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
        public void RequestApiReadsTheReplyEnvelopeAndMapsAnErrorReplyIntoIt()
        {
            // A local function, so both listeners get the same GET request; the Hashtable entry
            // should become the query string.
            ApiRequestModel request(string url) => new ApiRequestModel { Method = HttpMethod.Get, BaseUrl = url, Endpoint = "/idle-customer", AppId = "APP", Hashtable = new Hashtable { { "mobile_no", "0812345678" } } };
            using (Listener server = new Listener("{\"response_code\":200,\"response_description\":\"Success\",\"result\":[\"a\"]}"))
            {
                BaseResponse<string[]> res = new RequestAPI().Send<BaseResponse<string[]>>(request(server.Url));

                Assert.Equal(HttpStatusCode.OK, res.ResponseCode);
                Assert.Equal(new[] { "a" }, res.Result);
                // The Hashtable entry is appended to the endpoint as a query, and AppId is sent as
                // the appid header.
                Assert.Equal("/idle-customer?mobile_no=0812345678", server.Requests[0].Url);
                Assert.Equal("APP", server.Requests[0].Headers["appid"]);
            }
            // An error status with a JSON body is still read into the envelope, taking the code
            // and description from the reply, instead of failing.
            using (Listener server = new Listener(r => (404, "{\"response_code\":404,\"response_description\":\"ไม่พบข้อมูล\"}")))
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
            // The replaced lists stay in the shared master data after this test ends.
            Master.oMasterData.PostalCode = new List<MasterPostalCode>
            {
                new MasterPostalCode { postalCodeId = "5800001", postalCode = "58000", esaSurcharged = true },
                new MasterPostalCode { postalCodeId = "1050001", postalCode = "10500", esaSurcharged = false },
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
                            PostalCodeId = "5800001",
                            PriceDetails = new List<RASPriceDetailModel>
                            {
                                new RASPriceDetailModel { PackageId = "S", WeightPrices = new List<RASWeightPriceModel> { band(5, 20), band(10, 35) } },
                                new RASPriceDetailModel { PackageId = "ALL", WeightPrices = new List<RASWeightPriceModel> { band(30, 50) } },
                            }
                        }
                    }
                }
            };

            // The package id "s" matches the row "S", so case is ignored. For 7 kg the 5 kg band
            // is too small, and the 10 kg band gives 35.
            Assert.Equal(35m, "58000".GetRASPrice("5800001", "s", 7));
            // 12 kg is above both bands of the S row, so the answer is 0. The ALL row is not used,
            // because a row for S exists.
            Assert.Equal(0m, "58000".GetRASPrice("5800001", "S", 12));
            // There is no M row, so the ALL row is used, and its 30 kg band covers 12 kg, giving
            // 50.
            Assert.Equal(50m, "58000".GetRASPrice("5800001", "M", 12));
            // 10500 has no RAS entry and is not surcharged, so the answer is 0.
            Assert.Equal(0m, "10500".GetRASPrice("1050001", "S", 1));
        }
    }
}
