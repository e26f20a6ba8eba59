using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Models;
using WinPos.Views;
using Xunit;

namespace WinPos.Tests
{
    /// <summary>
    /// The coupon on the payment (frmReceive as frmMDE opens it) and EasyShip from the main menu into frmMDE.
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
        /// Pays a bill of 200 (150 of it discountable, as frmMDE works it out) through frmReceive with a
        /// discount allowed, typing code into the coupon dialog it opens; returns the amount due shown and the boxes.
        /// </summary>
        private static (string, List<string>) Pay(string code)
        {
            Master.oReceipt = new Master.Receipt { amount = 200, discountAllAmount = 150 };
            string due = null;
            bool coupon = false;
            var boxes = new List<string>();
            FormsTests.WithBackend(() =>
            {
                using (var pst = new frmPST()) FormsTests.Answer(() => pst.ShowDialog());
                using (var frm = new frmReceive { _discountEnabled = true, _saleType = "MDE", _mobileNumber = "0891112222", _consignmentList = new List<string> { "C1" } })
                    boxes = Drive(() => frm.ShowDialog(), f =>
                    {
                        if (f is frmCoupon)
                        {
                            f.Controls.Find("txtCode", true)[0].Text = code;
                            Later(f, ((Button)f.Controls.Find("btnCheck", true)[0]).PerformClick);
                            coupon = true;
                        }
                        else if (f is frmReceive)
                        {
                            if (!coupon || Application.OpenForms.OfType<frmCoupon>().Any()) return false; // its Load is still in the coupon dialog
                            due = f.Controls.Cast<Control>().First(c => c.Text.StartsWith("ยอดชำระ")).Text;
                            f.Close();
                        }
                        return true;
                    });
            });
            return (due, boxes);
        }

        [Fact]
        public void SeedCouponComesOffTheAmountDueAndAnUnknownOneShowsWhy()
        {
            var (due, _) = Pay("SHOP50");
            Assert.Equal("ยอดชำระ 150.00", due);
            Assert.Equal("SHOP50", Master.oReceipt.promotion_code);

            var (dueUnknown, boxes) = Pay("NOSUCH1");
            Assert.Equal("ยอดชำระ 200.00", dueUnknown);
            Assert.Contains(boxes, b => b.Contains("เนื่องจากไม่พบรหัสส่วนลด NOSUCH1"));
        }

        /// <summary>
        /// frmMain's EasyShip: the QR code typed into frmCMS, then the frmMDE that opens; returns its fields.
        /// </summary>
        private static Dictionary<string, string> EasyShip(string qrCode)
        {
            var fields = new Dictionary<string, string>();
            FormsTests.WithBackend(() =>
            {
                using (var pst = new frmPST()) FormsTests.Answer(() => pst.ShowDialog());
                using (var main = new frmMain())
                {
                    main.Show();
                    Drive(((ToolStripMenuItem)main.MainMenuStrip.Items["mnuEasyShip"]).PerformClick, f =>
                    {
                        if (f is frmCMS)
                        {
                            f.Controls.Find("txtQRCode", true)[0].Text = qrCode;
                            Later(f, () => typeof(frmCMS).GetMethod("txtQRCode_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, new KeyPressEventArgs('\r') }));
                        }
                        else if (f is frmMDE)
                        {
                            foreach (var name in new[] { "txtConsignmentNo", "txtSenderName", "txtSenderMobile1", "txtRecipientName", "txtRecipientMobile1", "txtRecipientPostalCode", "txtCodAmount", "txtCodAccount", "txtRemark" })
                                fields[name] = f.Controls.Find(name, true)[0].Text;
                            fields["postalCodeId"] = (string)f.Controls.Find("txtRecipientPostalCode", true)[0].Tag;
                            f.Close();
                        }
                        else return f is frmMain;
                        return true;
                    });
                }
            });
            return fields;
        }

        [Fact]
        public void EasyShipOrdersOpenInTheMdeScreen()
        {
            var cod = EasyShip("EZ0000000001");
            Assert.Equal("EZP100000001", cod["txtConsignmentNo"]);
            Assert.Equal("0855555555", cod["txtSenderMobile1"]);
            Assert.Equal("ศรีภูมิ, เมืองเชียงใหม่, เชียงใหม่", cod["txtRecipientPostalCode"]);
            Assert.Equal("5000001", cod["postalCodeId"]);
            Assert.Equal("350.00", cod["txtCodAmount"]);
            Assert.Equal("COD0001", cod["txtCodAccount"]); // frmCMS looked it up in the stand-in's COD-account search
            Assert.Equal("EZORD-0001", Master.oShipment.cmsOrderNo); // carried into frmMDE's save

            var plain = EasyShip("EZ0000000002");
            Assert.Equal("EZP100000002", plain["txtConsignmentNo"]);
            Assert.Equal("สมชาย ทดสอบ", plain["txtRecipientName"]);
            Assert.Equal("", plain["txtCodAmount"]);
            Assert.Equal("EZORD-0002;EasyShip", plain["txtRemark"]);
        }
    }
}
