using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Models;
using WinPos.Views;
using Xunit;

namespace WinPos.Tests
{
    /// <summary>
    /// The screens run against the back-end stand-in at the address App.config names (127.0.0.1:18080),
    /// one server for the whole test run. Message boxes are answered by <see cref="Answer"/>.
    /// </summary>
    public class FormsTests
    {
        /// <summary>
        /// Runs test with the back-end stand-in listening where App.config points (127.0.0.1:18080).
        /// </summary>
        public static void WithBackend(Action test)
        {
            var server = new Backend.Server();
            server.Start();
            try { test(); }
            finally { server.Stop(); }
        }

        /// <summary>
        /// Runs show (which opens a modal form) while a timer closes every message box it meets,
        /// returning their texts.
        /// </summary>
        public static List<string> Answer(Action show)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                show();
            }
            return texts;
        }

        [Fact]
        public void StartUpLoadsBranchMasterDataAndFeatures()
        {
            DialogResult result = DialogResult.None;
            var boxes = new List<string>();
            WithBackend(() => boxes = Answer(() => { using (var frm = new frmPST()) result = frm.ShowDialog(); }));

            Assert.True(result == DialogResult.OK, string.Join(" | ", boxes));
            Assert.Equal("TH0001", Master.oProfile.branchId);
            Assert.NotEmpty(Master.oMasterData.RateSurcharge);
            Assert.Contains(Master.features.FeatureSettings, f => f.Name == "skip_using_adobe_acrobat" && f.Active);
            Assert.Equal(DateTime.Today.AddHours(17.5), Common.ShopCommon.autoCutoffDateTime);
            Assert.Single(boxes);
        }
    

        /// <summary>
        /// frmCoupon's look-up of a code for a bill of 200 baht with 100 baht of line discounts, the
        /// ticked consignments carrying the given ID cards.
        /// </summary>
        private static (DialogResult, List<string>) CheckCoupon(string code, params string[] idCards)
        {
            Master.oProfile.branchId = "TH0001";
            Master.oReceipt = new Master.Receipt { amount = 200, discountAllAmount = 100 };
            Master.oShipmentMDE = idCards.Select(c => new ShipmentMDE { check = true, idCard = c }).ToList();
            DialogResult result = DialogResult.None;
            var boxes = new List<string>();
            WithBackend(() => boxes = Answer(() =>
            {
                using (var frm = new frmCoupon())
                {
                    frm.Shown += (s, e) =>
                    {
                        frm.Controls.Find("txtCode", true)[0].Text = code;
                        ((Button)frm.Controls.Find("btnCheck", true)[0]).PerformClick();
                    };
                    frm.ShowDialog();
                    result = frm.DialogResult;
                }
            }));
            Master.oShipmentMDE = new List<ShipmentMDE>();
            return (result, boxes);
        }

        [Fact]
        public void CouponLookUpPutsTheCappedDiscountOnTheReceipt()
        {
            var (result, _) = CheckCoupon("SHOP50", "1100000000001");

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("SHOP50", Master.oReceipt.promotion_code);
            Assert.Equal(50, Master.oReceipt.discount);
            Assert.Equal("ส่วนลด 50 บาท", Master.oReceipt.profileId); // the discount name wins over the profile name
        }

        [Fact]
        public void CouponIsRefusedForConsignmentsOfTwoIdCards()
        {
            var (result, boxes) = CheckCoupon("SHOP50", "1100000000001", "1100000000002");

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(string.Empty, Master.oReceipt.promotion_code);
            Assert.Contains(boxes, b => b.Contains("ไม่สามารถใช้ส่วนลดได้"));
        }
    }
}
