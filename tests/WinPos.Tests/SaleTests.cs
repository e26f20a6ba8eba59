using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Views;
using Xunit;

namespace WinPos.Tests
{
    /// <summary>
    /// EasyShip from the main menu sold through frmMDE, with a coupon on its payment; Drive for the other screens' tests.
    /// </summary>
    public class SaleTests
    {
        /// <summary>
        /// Runs show while a timer plays the clerk: each form it meets is handed to act once (false leaves it
        /// for a later tick), message boxes are closed; returns the boxes' texts and captions. What act clicks
        /// goes through Later, as a modal form opened inside a tick would stop the timer.
        /// </summary>
        internal static List<string> Drive(Action show, Func<Form, bool> act)
        {
            var texts = new List<string>();
            var done = new HashSet<Form>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        // Marked before act, which may open a modal form inside this tick.
                        if (f.IsDisposed || !done.Add(f)) continue;
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) + " " + f.Text);
                            f.Close();
                        }
                        else if (!act(f)) done.Remove(f);
                    }
                };
                timer.Start();
                show();
            }
            return texts;
        }

        internal static void Later(Form f, Action action) => f.BeginInvoke(action);

        /// <summary>
        /// frmMain's EasyShip: the COD order EZ0000000001 typed into frmCMS opens in frmMDE and is sold through the MDE
        /// flow: saved, labelled (M, 8.2 kg) and paid; at the payment an unknown coupon is refused with its reason (the
        /// payment then cancelled and opened again) and the seed's SHOP50 comes off the amount due, paid as shown. The next
        /// customer, a walk-in, is then labelled without the order's COD account.
        /// </summary>
        [Fact]
        public void EasyShipOrderIsSoldThroughMdeWithASeedCouponOffTheAmountDue()
        {
            var backend = new Backend.Server();
            backend.Start();
            var fields = new List<string>();
            string unknownDue = null, walkIn = null, account = null;
            List<string> boxes;
            try
            {
                boxes = MdeTests.Run("mnuEasyShip", new Func<bool>[] { () =>
                {
                    var cms = MdeTests.Open<frmCMS>();
                    if (cms == null) return false;
                    var code = MdeTests.Find<TextBox>(cms, "txtQRCode");
                    code.Text = "EZ0000000001";
                    cms.BeginInvoke((Action)(() => MdeTests.Raise(code, "OnKeyPress", new KeyPressEventArgs('\r'))));
                    return true;
                }, () =>
                {
                    var mde = MdeTests.Open<frmMDE>();
                    if (mde == null) return false;
                    foreach (var name in new[] { "txtConsignmentNo", "txtSenderMobile1", "txtRecipientPostalCode", "lblPostalCode", "txtCodAmount", "txtCodAccount", "txtRemark" })
                        fields.Add(mde.Controls.Find(name, true).Single().Text);
                    mde.BeginInvoke((Action)MdeTests.Find<Button>(mde, "btnSave").PerformClick);
                    return true;
                }, () =>
                {
                    var lp = MdeTests.Open<frmLicensePlate>();
                    if (lp == null) return false;
                    MdeTests.Find<CheckBox>(lp, "chkPrintLabel").Checked = false;
                    MdeTests.Find<Label>(lp, "txtWeightValue").Text = "8.2";
                    MdeTests.Raise(MdeTests.Find<Label>(lp, "lblSizeM"), "OnClick", EventArgs.Empty);
                    MdeTests.Find<Button>(lp, "btnAdd").PerformClick();
                    lp.BeginInvoke((Action)MdeTests.Find<Button>(lp, "btnSave").PerformClick);
                    return true;
                }, MdeTests.Receive(() => "EZP100000001", null, (mde, row) => { })[0], MdeTests.Coupon("NOSUCH1"), () =>
                {
                    var receive = MdeTests.Open<frmReceive>();
                    if (receive == null || MdeTests.Open<frmCoupon>() != null) return false;
                    unknownDue = receive.Controls.Cast<Control>().First(c => c.Text.StartsWith("ยอดชำระ")).Text;
                    ((Button)receive.CancelButton).PerformClick();
                    return true;
                }, () =>
                {
                    var mde = MdeTests.Open<frmMDE>();
                    if (mde == null || MdeTests.Open<frmReceive>() != null || !MdeTests.Find<Button>(mde, "btnReceive").Enabled) return false;
                    mde.BeginInvoke((Action)MdeTests.Find<Button>(mde, "btnReceive").PerformClick);
                    return true;
                } }.Concat(MdeTests.Receive(() => "EZP100000001", null, (mde, row) => { }, "SHOP50").Skip(1)).Concat(new Func<bool>[] { () =>
                {
                    // the next customer, a walk-in with no COD
                    var mde = MdeTests.Book();
                    mde?.BeginInvoke((Action)MdeTests.Find<Button>(mde, "btnSave").PerformClick);
                    return mde != null;
                }, () =>
                {
                    var lp = MdeTests.Open<frmLicensePlate>();
                    if (lp == null) return false;
                    (walkIn, account) = (MdeTests.Find<TextBox>(lp, "txtConsignmentNo").Text, MdeTests.Find<TextBox>(lp, "txtAccountCode").Text);
                    MdeTests.Find<CheckBox>(lp, "chkPrintLabel").Checked = false;
                    LicenseplateTests.AddParcel(lp, "M", "2.5");
                    lp.BeginInvoke((Action)MdeTests.Find<Button>(lp, "btnSave").PerformClick);
                    return true;
                }, () => MdeTests.Open<frmLicensePlate>() == null }).ToArray());
            }
            finally
            {
                backend.Stop();
            }
            // The order as frmCMS found it (the sender's +66 taken off, the COD account found in the stand-in's search).
            Assert.Equal(new[] { "EZP100000001", "0855555555", "ศรีภูมิ, เมืองเชียงใหม่, เชียงใหม่", "50000", "350.00", "C0000000001", "EZORD-0001;EasyShip" }, fields);
            Assert.Equal("ยอดชำระ 140.00", unknownDue);
            Assert.Contains(boxes, b => b.Contains("เนื่องจากไม่พบรหัสส่วนลด NOSUCH1"));
            Assert.Equal("EZORD-0001", (string)backend.Store.Find("shipment", "EZP100000001")["create"]["cmsOrderNo"]);
            var receipt = backend.Store.Find("receipt", (string)backend.Store.Find("shipment", "EZP100000001")["receiptNo"]);
            Assert.Equal(("SHOP50", 140m, 50m, 90m), ((string)receipt["promotionCode"], (decimal)receipt["totalAmount"], (decimal)receipt["totalDiscount"], (decimal)receipt["totalReceived"]));
            Assert.Equal(new[] { "EZP100000001" }, Backend.ReportHandlers.Cons(receipt));
            // The walk-in after it is not given the order's COD account.
            Assert.Equal(("", ""), (account, (string)backend.Store.Find("shipment", walkIn)["shipment"]["codAccountId"]));
        }
    }
}
