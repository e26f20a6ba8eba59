using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinPos.Models;
using WinPos.Services;
using WinPos.Services.Payment;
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
    }
}
