using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinPos.Extensions;
using WinPos.Function;
using WinPos.Models;
using WinPos.Services;
using WinPos.Services.Payment;
using WinPos.Views.Popup;
using Xunit;

namespace WinPos.Tests
{
    public class MdeTests
    {
        // The MDE grid: column 0 the tick, rows bound to ShipmentMDE, as frmMDE lays it out.
        private static DataGridView Grid(Form form, List<ShipmentMDE> rows)
        {
            var grid = new DataGridView { AutoGenerateColumns = false };
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "check", DataPropertyName = "check" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "QTY", DataPropertyName = "QTY" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Amount", DataPropertyName = "amount" });
            form.Controls.Add(grid);
            form.CreateControl();
            grid.DataSource = new BindingSource { DataSource = rows };
            return grid;
        }

        [Fact]
        public void ReceiveTakesOnlyTickedRowsAndRefusesAZeroQuantity()
        {
            var shipments = Master.oShipmentList;
            Master.oShipmentList = new List<Master.ShipmentModel>
            {
                new Master.ShipmentModel { consignmentNo = "C1", sclLocation = "SCL01" },
                new Master.ShipmentModel { consignmentNo = "C2" },
            };
            var rows = new List<ShipmentMDE>
            {
                new ShipmentMDE { check = true, consignmentNo = "C1", sender = "A", QTY = 1, amount = 50, codAmount = 100, codAccountId = "COD0001", shipmentType = "Shop" },
                new ShipmentMDE { check = true, consignmentNo = "C2", sender = "A", QTY = 2, amount = 60, shipmentType = "PBR" },
                new ShipmentMDE { check = false, consignmentNo = "C3", sender = "B", QTY = 0, amount = 70, shipmentType = "Shop" },
            };
            using (var form = new Form())
            {
                var grid = Grid(form, rows);

                var selected = ReceiveService.CheckSelectedConsignments(grid);
                Assert.Equal(new[] { "C1", "C2" }, selected.Select(s => s.ConsignmentNo));
                Assert.Equal(new[] { "Shop", "PBR" }, selected.Select(s => s.ShipmentType));
                Assert.Equal("COD0001", selected[0].PbrCodAccountId);
                Assert.Equal(100, selected[0].Cod);
                Assert.All(selected, s => Assert.Equal(1, s.CountSCLCon));
                Assert.Equal(2, ReceiveService.CheckTotalSelectedConsignment(grid, 2, 1));

                grid[0, 2].Value = true;
                Assert.Equal(-1, ReceiveService.CheckTotalSelectedConsignment(grid, 2, 1));

                foreach (DataGridViewRow row in grid.Rows) row.Cells[0].Value = false;
                Assert.Equal(0, ReceiveService.CheckTotalSelectedConsignment(grid, 2, 1));
            }
            Master.oShipmentList = shipments;
        }

        [Fact]
        public void ReceiptCutoffIsTheHistoryElseTheProfileTimeAndOnTimeUpToIt()
        {
            var service = new CutoffTimeService();
            var pickup = new DateTime(2026, 12, 13, 15, 0, 0);

            service.SetCutoffTimeAndOnTime(null, pickup, TimeSpan.Parse("16:00"), out DateTime? cutoff, out bool onTime);
            Assert.Equal(new DateTime(2026, 12, 13, 16, 0, 0), cutoff);
            Assert.True(onTime);

            service.SetCutoffTimeAndOnTime(null, pickup, TimeSpan.Parse("14:30"), out cutoff, out onTime);
            Assert.False(onTime);

            service.SetCutoffTimeAndOnTime(new DateTime(2026, 12, 13, 17, 0, 0), pickup, TimeSpan.Parse("14:30"), out cutoff, out onTime);
            Assert.Equal(new DateTime(2026, 12, 13, 17, 0, 0), cutoff);
            Assert.True(onTime);
        }
    
        // Answers the club sign-up dialogs as a clerk would; typed-in details when accepted.
        private static List<string> SignUp(string mobileNo, bool accept)
        {
            var finish = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f is frmApplyMembership)
                            f.Controls.OfType<Button>().First(b => b.Text == (accept ? "สมัครสมาชิก" : "ไม่สมัคร")).PerformClick();
                        else if (f is frmScanIDCard)
                            ((Button)f.Controls.Find("btnManual", true)[0]).PerformClick();
                        else if (f is frmInputRegister)
                        {
                            f.Controls.Find("txtFirstName", true)[0].Text = "สมศรี";
                            f.Controls.Find("txtLastName", true)[0].Text = "ใจงาม";
                            f.Controls.Find("txtCitizenId", true)[0].Text = "1100100000099";
                            ((Button)f.Controls.Find("btnSave", true)[0]).PerformClick();
                        }
                        else if (f is frmPopupFinishFlow)
                        {
                            finish.Add(f.Controls[0].Text);
                            f.Close();
                        }
                    }
                };
                timer.Start();
                mobileNo.RegisterDRABENEXClub();
            }
            return finish;
        }

        [Fact]
        public void ClubSignUpTypedInIsRegisteredAndADeclineIsKeptForToday()
        {
            Master.oProfile.branchId = "TH0001";
            Master.oUser.UserID = "U001";
            FormsTests.WithBackend(() =>
            {
                Assert.Equal(new[] { "สมัครสมาชิกสำเร็จ" }, SignUp("081-555-0001", true));
                Assert.Equal(new[] { "สมัครสมาชิกไม่สำเร็จ" }, SignUp("081-555-0001", true));
                Assert.Empty(SignUp("081-555-0002", false));

                using (var firstmile = new Firstmile())
                {
                    Assert.True(firstmile.CheckTier("0815550001").isAccepted);
                    Assert.True(firstmile.CheckTier("0815550002").isRejectToday);
                    Assert.False(firstmile.CheckTier("0815550002").isAccepted);
                }
            });
        }
    }
}
