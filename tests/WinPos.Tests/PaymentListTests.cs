/*
 * Tests frmPaymentList, the VAS picker, by calling its private SearchData method through
 * reflection and reading its DataGridView1 field as rows of "|"-joined cells. Master data comes
 * either from the local back end's GetMasterData reply or from a hand-made list. The branch type
 * in Master.oProfile decides which items a branch sees. The last test goes through frmMain's menu
 * with SaleTests.Drive, picks a COD item, fills frmCODChange, and checks the JSON body that the
 * back end received. The static Master state the tests overwrite is put back in Dispose.
 */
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
        /// <summary>
        /// The master data and profile in place when the instance is built are saved, and Dispose
        /// writes both back, because the tests replace these static fields.
        /// </summary>
        private readonly (MasterData, Profile) _master = (Master.oMasterData, Master.oProfile);

        public void Dispose()
        {
            (Master.oMasterData, Master.oProfile) = _master;
        }

        /// <summary>Runs the screen's SearchData and reads the grid: category, description, price, VAT, sale type.</summary>
        private static List<string> Search(string text, string type = null)
        {
            // _type is set when the form is created, so the search is limited to that sale type;
            // null means no limit.
            using (var frm = new frmPaymentList { _type = type })
            {
                // SearchData runs on a form that is never shown, so only the grid it fills is
                // read.
                typeof(frmPaymentList).GetMethod("SearchData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { text });
                var grid = (DataGridView)typeof(frmPaymentList).GetField("DataGridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
            }
        }

        [Fact]
        public void ListsEachKindOfVasFromTheBackEndMasterData()
        {
            var server = new Backend.Server();
            server.Start();
            try
            {
                // The back end's master data for branch TH0001 is downloaded once, and the server
                // is stopped before the grid is checked.
                string json = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(server.BaseUrl + "/serverless/MasterData/GetMasterData/TH0001");
                Master.oMasterData = JObject.Parse(json).ToObject<MasterData>();
            }
            finally { server.Stop(); }
            // TH is the branch type under which every kind of VAS is listed.
            Master.oProfile = new Profile { branchType = "TH" };

            // One row per category (its first variant), one per item without one; inserted at the top, so reversed.
            Assert.Equal(new[] { "ENVELOPE|ซองกันกระแทก เล็ก|10|7|PKG", "SERVICE|เก็บเงินปลายทาง|0|7|VAS", "PEN|ปากกา|10|7|OTHER", "DLY29|ส่งด่วน 29 บาท|29|7|VAS",
                "CODAC|เปลี่ยนบัญชี COD|150|7|VAS", "CODDW|ลดยอด COD|30|7|VAS", "CODCH|เพิ่มยอด COD|30|7|VAS" }, Search(""));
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
            // With the type set to "other", only PEN is left.
            Assert.Equal(new[] { "PEN|ปากกา|10|7|other" }, Search("pe", "other"));

            // Under kbd01 only DLY29 is listed, since this master data has no COD items.
            Master.oProfile = new Profile { branchType = "kbd01" };
            Assert.Equal(new[] { "DLY29|ส่งด่วน|29|7|VAS" }, Search("pe"));
        }

        /// <summary>
        /// frmMain's VAS menu: the row of vasId double-clicked in frmPaymentList, then typed into the COD dialog it opens, OK, and the dialog closed.
        /// </summary>
        private static List<string> PickVas(string vasId, params string[] typed)
        {
            // frmPST is shown and answered first, before frmMain is opened.
            using (var pst = new frmPST()) FormsTests.Answer(() => pst.ShowDialog());
            using (var main = new frmMain())
            {
                main.Show();
                return SaleTests.Drive(((ToolStripMenuItem)main.MainMenuStrip.Items["mnuPaymentList"]).PerformClick, f =>
                {
                    if (f is frmPaymentList)
                    {
                        var grid = (DataGridView)f.Controls.Find("DataGridView1", true)[0];
                        // First throws when no row's first cell equals vasId, so a VAS item
                        // missing from the grid fails here.
                        var row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == vasId);
                        row.Selected = true;
                        // The double-click handler runs through SaleTests.Later with the selected
                        // row's index, which opens the COD dialog.
                        SaleTests.Later(f, () => typeof(frmPaymentList).GetMethod("DataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(0, row.Index) }));
                    }
                    else if (f is frmCODChange)
                    {
                        var boxes = f.Controls.OfType<TextBox>().ToList();
                        // The typed values fill the dialog's TextBoxes in the order of its
                        // Controls collection, one for each value given.
                        for (int i = 0; i < typed.Length; i++) boxes[i].Text = typed[i];
                        SaleTests.Later(f, () => { f.Controls.OfType<Button>().First(b => b.Text == "ตกลง").PerformClick(); f.Close(); });
                    }
                    else return f is frmMain;
                    return true;
                });
            }
        }

        [Fact]
        public void CodChangesPickedFromTheVasListArePostedWithTheItemsPriceAndShowTheAnswer()
        {
            var server = new Backend.Server();
            server.Start();
            try
            {
                var boxes = PickVas("CODCH", "EZP100000009", "COD0001", "500", "SUP01");
                var up = JObject.Parse(server.Requests.Last(r => r.Path == "/serverless/Sale/CodChangePayment").Body);
                // The body carries a COD amount of 500, CODCH's price of 30 as the surcharge, and
                // 2.1 as VAT, which is 7 % of 30. The branch, the approver and the computer name
                // are checked too.
                Assert.Equal(new object[] { "TH0001", "EZP100000009", "COD0001", 500.0, 30.0, 2.1, "SUP01", "CODCH", Master.oUser.HostName },
                    new[] { "branchId", "consignmentNo", "codAccountId", "codAmount", "codSurcharge", "codVatAmount", "approveBy", "codChangeType", "computerName" }.Select(n => ((JValue)up[n]).Value));
                Assert.Contains(boxes, b => b.Contains("ไม่พบข้อมูล Consignment")); // the stand-in knows no such shipment

                PickVas("CODAC", "EZP100000009", "COD0002", "SUP01");
                var account = JObject.Parse(server.Requests.Last(r => r.Path == "/serverless/Sale/CodChangeAccount").Body);
                // The account change carries the new COD account, the approver, and the CODAC
                // item's id and description.
                Assert.Equal(new object[] { "COD0002", "SUP01", "CODAC", "เปลี่ยนบัญชี COD" }, new[] { "codAccountId", "approveBy", "vasId", "vasDesc" }.Select(n => ((JValue)account[n]).Value));
            }
            finally { server.Stop(); }
        }
    }
}
