using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WinPos.Models;
using WinPos.Views;
using Xunit;

namespace WinPos.Tests
{
    /// <summary>
    /// frmPaymentList, the VAS picker: the rows it lists from Master.oMasterData.vas.
    /// </summary>
    [Collection("back end")]
    public class PaymentListTests : IDisposable
    {
        private readonly (MasterData, Profile) _master = (Master.oMasterData, Master.oProfile);

        public void Dispose()
        {
            (Master.oMasterData, Master.oProfile) = _master;
        }

        /// <summary>Runs the screen's SearchData and reads the grid: category, description, price, VAT, sale type.</summary>
        private static List<string> Search(string text, string type = null)
        {
            using (var frm = new frmPaymentList { _type = type })
            {
                typeof(frmPaymentList).GetMethod("SearchData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { text });
                var grid = (DataGridView)typeof(frmPaymentList).GetField("DataGridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
            }
        }

        [Fact]
        public void ListsTheCodServiceFromTheBackEndMasterData()
        {
            var server = new Backend.Server();
            server.Start();
            try
            {
                string json = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(server.BaseUrl + "/serverless/MasterData/GetMasterData/TH0001");
                Master.oMasterData = JObject.Parse(json).ToObject<MasterData>();
            }
            finally { server.Stop(); }
            Master.oProfile = new Profile { branchType = "TH" };

            Assert.Equal(new[] { "SERVICE|เก็บเงินปลายทาง|0|7|VAS" }, Search(""));
        }

        [Fact]
        public void SearchNarrowsOnlyOtherItemsAndBuddyBranchesSeeDly29AndCodOnly()
        {
            Master.oMasterData = new MasterData
            {
                vas = new List<MasterVAS>
                {
                    new MasterVAS { vasId = "PKG01", vasDescription = "กล่อง", unitPrice = 15, vat = 7, saleType = "PACKAGE", sequence = 1 },
                    new MasterVAS { vasId = "PKG02", vasDescription = "ซอง", unitPrice = 0, vat = 7, saleType = "PACKAGE", sequence = 2 },
                    new MasterVAS { vasId = "PEN", vasDescription = "ปากกา", unitPrice = 10, vat = 7, saleType = "other", sequence = 3 },
                    new MasterVAS { vasId = "INK", vasDescription = "หมึก", unitPrice = 20, vat = 7, saleType = "OTHER", sequence = 4 },
                    new MasterVAS { vasId = "DLY29", vasDescription = "ส่งด่วน", unitPrice = 29, vat = 7, saleType = "VAS", sequence = 5 },
                }
            };
            Master.oProfile = new Profile { branchType = "TH" };
            // Rows are inserted at the top, so the grid shows the list reversed.
            Assert.Equal(new[] { "DLY29|ส่งด่วน|29|7|VAS", "PEN|ปากกา|10|7|other", "PKG01|กล่อง|15|7|PACKAGE" }, Search("pe"));
            Assert.Equal(new[] { "PEN|ปากกา|10|7|other" }, Search("pe", "other"));

            Master.oProfile = new Profile { branchType = "kbd01" };
            Assert.Equal(new[] { "DLY29|ส่งด่วน|29|7|VAS" }, Search("pe"));
        }
    }
}
