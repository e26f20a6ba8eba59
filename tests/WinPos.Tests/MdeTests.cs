/*
 * Drives the WinPos windows end to end without a user: controls are found by name and handlers are
 * fired through protected On* methods called by reflection. Run shows frmPST and frmMain, clicks a
 * menu item, and plays a list of step functions from a timer inside the window loop that the click
 * opens. Each step returns false to be retried on the next tick. Steps share local variables with
 * their test, and the test checks them after Run returns. The sale tests start a Backend.Server
 * and check both the screens and what its Store and Requests hold. The club test answers the
 * sign-up dialogs from its own timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Extensions;
using WinPos.Function;
using WinPos.Models;
using WinPos.Views;
using WinPos.Views.Popup;
using Xunit;

namespace WinPos.Tests
{
    public class MdeTests
    {
        /// <summary>
        /// Searches the whole control tree of the form by name. Single throws when there is no
        /// match or more than one, so a renamed or duplicated control fails the test at once.
        /// </summary>
        internal static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Calls a protected handler such as OnClick or OnKeyDown by name, so events fire on
        /// Labels, PictureBoxes and TextBoxes, which have no PerformClick.
        /// </summary>
        internal static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        /// <summary>
        /// Hidden forms are skipped, so a dialog that Run has hidden but not yet disposed counts as
        /// closed; the result is null when no visible form of type T exists.
        /// </summary>
        internal static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);

        /// <summary>
        /// Runs the program from its main window's menu item with the stand-in's seed: each timer tick answers the message boxes and
        /// plays the next step whose screen is open (a step returns true when it is done); the screens' dialogs run
        /// from BeginInvoke so that the ticks go on inside them. Gives the message boxes' texts.
        /// </summary>
        internal static List<string> Run(string menu, params Func<bool>[] steps)
        {
            // Collects the caption and text of every message box that gets answered; the strings
            // appear in the failure message and are returned.
            var boxes = new List<string>();
            int step = 0;
            // Guards against a tick starting inside another tick. A step that ran ShowDialog
            // directly would keep busy set and stall every later tick, which is why steps open
            // dialogs through BeginInvoke.
            bool busy = false;
            // After 120 seconds every form is hidden or disposed like on success, so a stuck step
            // still ends Run and the assert reports which step it stopped at.
            DateTime deadline = DateTime.Now.AddSeconds(120);
            // Empty as at the program's start (the stand-in's numbers start again with each test).
            Master.oShipmentMDE.Clear();
            // Both lists are cleared, so no shipment left over from an earlier test appears on the
            // screens.
            Master.oShipmentList.Clear();
            // frmPST is shown modally and answered before the main window exists.
            using (var pst = new frmPST()) FormsTests.Answer(() => pst.ShowDialog()); // start-up, as program.cs runs it
            using (var main = new frmMain())
            using (var timer = new Timer { Interval = 100 })
            {
                // Each tick does three things in order: it answers message boxes, closes any
                // information dialog, and plays at most one step.
                timer.Tick += (s, e) =>
                {
                    if (busy) return;
                    busy = true;
                    try
                    {
                        // Message boxes are found by their type name. Their text is read from the
                        // private msgbox_text field, and the text comes out empty when that field
                        // is missing.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            boxes.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                            // No is clicked when the box has one, otherwise OK, so yes/no
                            // questions are always declined.
                            var buttons = box.Controls.OfType<Button>().ToList();
                            (buttons.FirstOrDefault(b => b.Text == "No") ?? buttons.FirstOrDefault(b => b.Text == "OK"))?.PerformClick();
                        }
                        Open<frmInformationDialog>()?.Close();
                        // A step advances only when it returns true; false means its screen is not
                        // ready yet, and the same step runs again 100 ms later.
                        if (step < steps.Length && steps[step]()) step++;
                        // A dialog is hidden first, which ends its ShowDialog: Mono's modal loop stops only on a closing or hidden
                        // form, not on one whose handle is gone. Once shown no more, it is disposed on a later tick.
                        if (step == steps.Length || DateTime.Now > deadline)
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).Reverse().ToList())
                                if (f.Modal && f.Visible) f.Hide(); else f.Dispose();
                    }
                    finally { busy = false; }
                };
                // The timer starts before the main window shows, so ticks are already running
                // inside the loop that the menu click opens. Once that click returns, the timer
                // and main are disposed.
                timer.Start();
                main.Show();
                ((ToolStripMenuItem)main.MainMenuStrip.Items.Find(menu, false).Single()).PerformClick();
            }
            // Fails with the index of the step that never finished, followed by every message box
            // text seen.
            Assert.True(step == steps.Length, "stopped at step " + step + ": " + string.Join(" | ", boxes));
            return boxes;
        }

        /// <summary>
        /// Types a sender and a recipient with postal code 50000 (Enter) into the open frmMDE.
        /// </summary>
        internal static frmMDE Book()
        {
            // Returns null while frmMDE is not yet visible, so a step calling Book returns false
            // and waits for the next tick.
            var mde = Open<frmMDE>();
            if (mde == null) return null;
            Find<TextBox>(mde, "txtSenderMobile1").Text = "0812223333";
            Find<TextBox>(mde, "txtSenderName").Text = "สมชาย ผู้ส่ง";
            Find<TextBox>(mde, "txtRecipientName").Text = "สมศรี ผู้รับ";
            Find<TextBox>(mde, "txtRecipientMobile1").Text = "0899998888";
            Find<TextBox>(mde, "txtRecipientAddress1").Text = "12 ถนนช้างคลาน";
            TextBox code = Find<TextBox>(mde, "txtRecipientPostalCode");
            code.Text = "50000";
            // Enter is raised on the postal code box; the first sale test then checks the location
            // label, and the box's Tag, which holds a postalCodeId.
            Raise(code, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            return mde;
        }

        /// <summary>
        /// The steps after the label screen: back on frmMDE the consignment's row alone is ticked as a click on its box
        /// does (then seen) and รับเงิน pressed; the coupon step; frmReceive takes the cash keyed (its own amount when null);
        /// done when the receipt has gone through.
        /// </summary>
        internal static Func<bool>[] Receive(Func<string> consignmentNo, string cash, Action<frmMDE, DataGridViewRow> seen, string coupon = null) => new Func<bool>[] { () =>
        {
            // The first step waits until frmMDE is back and the label screen is gone.
            var mde = Open<frmMDE>();
            if (mde == null || Open<frmLicensePlate>() != null) return false;
            DataGridView grid = Find<DataGridView>(mde, "DataGridView1");
            // The consignment must appear in exactly one grid row, which Single enforces.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colConsignmentNo"].Value == consignmentNo());
            grid.CurrentCell = row.Cells[0];
            // The current cell is moved to the row first, then OnCellContentClick on column 0 does
            // what a click on the row's box does.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
            seen(mde, row);
            // Receiving is pressed through BeginInvoke, so frmReceive's modal loop runs outside
            // this tick and later ticks can still play steps.
            mde.BeginInvoke((Action)Find<Button>(mde, "btnReceive").PerformClick);
            return true;
        }, Coupon(coupon), () =>
        {
            var receive = Open<frmReceive>();
            if (receive == null || Open<frmCoupon>() != null) return false; // its Load is still in the coupon dialog
            // With cash null, frmReceive keeps the amount it filled in itself.
            if (cash != null) receive.Controls.OfType<TextBox>().Single().Text = cash;
            // The step after this one holds Run until frmReceive has closed and btnReceive is
            // enabled again.
            receive.Controls.OfType<Button>().Single(b => b.Text == "ตกลง").PerformClick();
            return true;
        }, () => Open<frmReceive>() == null && Find<Button>(Open<frmMDE>(), "btnReceive").Enabled };

        /// <summary>
        /// The coupon dialog that frmReceive opens when a discount is allowed: the code typed and checked, or closed when
        /// null (no coupon); passed when frmReceive shows without one.
        /// </summary>
        internal static Func<bool> Coupon(string code) => () =>
        {
            var coupon = Open<frmCoupon>();
            // When there is no coupon dialog, the step passes once frmReceive is open, meaning
            // none was asked for.
            if (coupon == null) return Open<frmReceive>() != null;
            if (code == null) coupon.Close();
            else
            {
                Find<TextBox>(coupon, "txtCode").Text = code;
                // Check is pressed through BeginInvoke, so whatever it opens does not block this
                // tick.
                coupon.BeginInvoke((Action)Find<Button>(coupon, "btnCheck").PerformClick);
            }
            return true;
        };

        /// <summary>
        /// Then a second sale: the seed member's one L parcel with the label screen's coupon (frmIMP) SHOP50, paid with the
        /// amount frmReceive asks.
        /// </summary>
        [Fact]
        public void SaleFromTheMenuIsLabelledPricedTickedAndPaidInCash()
        {
            // The server is stopped in the finally block, even when Run fails its assert.
            var backend = new Backend.Server();
            backend.Start();
            // The steps fill these strings while the windows run; they are checked only after Run
            // returns and the server has stopped.
            string postal = null, routing = null, priced = null, row = null, amount = null, consignmentNo = null, couponNo = null, couponed = null, couponRow = null;
            try
            {
                Run("mnuMDE", new Func<bool>[] { () =>
                {
                    var mde = Book();
                    if (mde == null) return false;
                    TextBox code = Find<TextBox>(mde, "txtRecipientPostalCode");
                    // Joins three values with "|": the text in the box, the location label, and
                    // the postal code that the master data gives for the id in the box's Tag.
                    postal = code.Text + "|" + Find<Label>(mde, "lblPostalCode").Text + "|" + Master.oMasterData.PostalCode.Single(p => p.postalCodeId == (string)code.Tag).postalCode;
                    mde.BeginInvoke((Action)Find<Button>(mde, "btnSave").PerformClick);
                    return true;
                }, () =>
                {
                    var lp = Open<frmLicensePlate>();
                    if (lp == null) return false;
                    // Kept so that Receive can find this consignment's row on frmMDE, and so the
                    // receipt lookups after Run can use it.
                    consignmentNo = Find<TextBox>(lp, "txtConsignmentNo").Text;
                    routing = string.Join("|", new[] { "txtServiceCode", "txtDeliveryRoute", "txtLinehaulRoute" }.Select(n => Find<TextBox>(lp, n).Text));
                    Find<CheckBox>(lp, "chkPrintLabel").Checked = false;
                    // Each parcel gets a weight and a size picked by raising OnClick on lblSizeS
                    // or lblSizeM; S at 2.5 kg and M at 8.2 kg.
                    foreach (var (size, weight) in new[] { ("S", "2.5"), ("M", "8.2") })
                    {
                        Find<Label>(lp, "txtWeightValue").Text = weight;
                        Raise(Find<Label>(lp, "lblSize" + size), "OnClick", EventArgs.Empty);
                        Find<Button>(lp, "btnAdd").PerformClick();
                    }
                    var rows = Find<DataGridView>(lp, "dgvLicensePlate").Rows.Cast<DataGridViewRow>();
                    // Records each row's size and surcharge followed by the grand total, for
                    // example "S 75.00|M 140.00|215.00".
                    priced = string.Join("|", rows.Select(r => r.Cells["Size"].Value + " " + r.Cells["Surcharge"].Value)) + "|" + Find<Label>(lp, "lblGrandTotal").Text;
                    lp.BeginInvoke((Action)Find<Button>(lp, "btnSave").PerformClick);
                    return true;
                } }.Concat(Receive(() => consignmentNo, "300", (mde, mine) =>
                {
                    // Uses the formatted values as the grid shows them: sender, recipient and
                    // parcel count.
                    row = string.Join("|", new[] { "colSender", "colRecipient", "QTY" }.Select(n => mine.Cells[n].FormattedValue));
                    amount = Find<Label>(mde, "lblAmount").Text;
                })).Concat(new Func<bool>[] { () =>
                {
                    var mde = Book();
                    // The second sale begins only after the first receipt dialog has closed.
                    if (mde == null || Open<frmReceive>() != null) return false;
                    Find<TextBox>(mde, "txtSenderMobile1").Text = "0891112222";
                    mde.BeginInvoke((Action)Find<Button>(mde, "btnSave").PerformClick);
                    return true;
                }, () =>
                {
                    var lp = Open<frmLicensePlate>();
                    if (lp == null) return false;
                    couponNo = Find<TextBox>(lp, "txtConsignmentNo").Text;
                    Find<CheckBox>(lp, "chkPrintLabel").Checked = false;
                    LicenseplateTests.AddParcel(lp, "L", "12");
                    // The coupon PictureBox is clicked from BeginInvoke, because the click opens
                    // frmIMP modally.
                    lp.BeginInvoke((Action)(() => Raise(Find<PictureBox>(lp, "btnCoupon"), "OnClick", EventArgs.Empty)));
                    return true;
                }, () =>
                {
                    var imp = Open<frmIMP>();
                    if (imp == null) return false;
                    var list = imp.Controls.OfType<ListBox>().Single();
                    // Picks the item that starts with the 50-baht discount text; FindIndex gives
                    // -1 when no item matches, which leaves nothing selected.
                    list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(i => i.StartsWith("ส่วนลด 50 บาท"));
                    imp.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    return true;
                }, () =>
                {
                    var lp = Open<frmLicensePlate>();
                    if (lp == null || Open<frmIMP>() != null) return false;
                    // Records the discount and the grand total after the coupon is applied, before
                    // saving.
                    couponed = Find<TextBox>(lp, "txtDiscount").Text + "|" + Find<Label>(lp, "lblGrandTotal").Text;
                    lp.BeginInvoke((Action)Find<Button>(lp, "btnSave").PerformClick);
                    return true;
                } }).Concat(Receive(() => couponNo, null, (mde, mine) => couponRow = mine.Cells["Amount"].FormattedValue + "|" + Find<Label>(mde, "lblAmount").Text)).ToArray());
            }
            finally
            {
                backend.Stop();
            }
            Assert.Equal("ศรีภูมิ, เมืองเชียงใหม่, เชียงใหม่|50000|50000", postal);
            Assert.Equal("2D|CNX01|LH-NORTH", routing);
            // Zone 3 (Chiang Mai) of the seed rates: S 75, M 140.
            Assert.Equal("S 75.00|M 140.00|215.00", priced);
            Assert.Equal("สมชาย ผู้ส่ง|สมศรี ผู้รับ|2", row);
            Assert.Equal("215.00", amount);
            // The first SaveReceiptV2 request belongs to the first sale.
            var saved = backend.Requests.First(r => r.Path.EndsWith("/Shipment/SaveReceiptV2"));
            // The receipt is reached through the shipment's receiptNo in the back end's Store.
            var receipt = backend.Store.Find("receipt", (string)backend.Store.Find("shipment", consignmentNo)["receiptNo"]);
            Assert.Equal(200, saved.StatusCode);
            // 215 is due, 300 is keyed in cash, and the payment type saved is CASH.
            Assert.Equal(("CASH", 215m, 300m), ((string)receipt["receivedType"], (decimal)receipt["totalAmount"], (decimal)receipt["totalReceived"]));
            // The first receipt must cover the first consignment alone.
            Assert.Equal(new[] { consignmentNo }, Backend.ReportHandlers.Cons(receipt));
            // The coupon on the label screen comes off at the payment: due (and so received) 190, saved with its discount.
            Assert.Equal(("50.00|190.00", "240|240.00"), (couponed, couponRow));
            var couponReceipt = backend.Store.Find("receipt", (string)backend.Store.Find("shipment", couponNo)["receiptNo"]);
            // The 240 due before the discount, less the 50 coupon, gives the 190 received.
            Assert.Equal((240m, 50m, 190m), ((decimal)couponReceipt["totalAmount"], (decimal)couponReceipt["totalDiscount"], (decimal)couponReceipt["totalReceived"]));
        }
    
        [Fact]
        public void PaidByRecipientShipmentGetsADropReceiptWhoseNumberGoesToTheConsignmentInfo()
        {
            var backend = new Backend.Server();
            backend.Start();
            string consignmentNo = null, amount = null;
            // Set by the last step: true when the paid consignment no longer appears in frmMDE's
            // grid.
            bool left = false;
            try
            {
                Run("mnuMDE", new Func<bool>[] { () =>
                {
                    var mde = Book();
                    // Save is pressed only when frmMDE is open; otherwise the step returns false
                    // and is retried.
                    mde?.BeginInvoke((Action)Find<Button>(mde, "btnSave").PerformClick);
                    return mde != null;
                }, () =>
                {
                    var lp = Open<frmLicensePlate>();
                    if (lp == null) return false;
                    consignmentNo = Find<TextBox>(lp, "txtConsignmentNo").Text;
                    Find<CheckBox>(lp, "chkPrintLabel").Checked = false;
                    // Ticked so that the recipient pays for the parcel, as PBR.
                    Find<CheckBox>(lp, "chPBR").Checked = true;
                    Find<Label>(lp, "txtWeightValue").Text = "2.5";
                    Raise(Find<Label>(lp, "lblSizeS"), "OnClick", EventArgs.Empty);
                    Find<Button>(lp, "btnAdd").PerformClick();
                    lp.BeginInvoke((Action)Find<Button>(lp, "btnSave").PerformClick);
                    return true;
                } }.Concat(Receive(() => consignmentNo, null, (mde, mine) => amount = Find<Label>(mde, "lblAmount").Text)).Concat(new Func<bool>[] { () =>
                {
                    // Runs once the receipt has gone through and checks that no grid row still
                    // holds this consignment.
                    left = Find<DataGridView>(Open<frmMDE>(), "DataGridView1").Rows.Cast<DataGridViewRow>().All(r => (string)r.Cells["colConsignmentNo"].Value != consignmentNo);
                    return true;
                } }).ToArray());
            }
            finally
            {
                backend.Stop();
            }
            // Nothing from the sender (the recipient pays): due 0.00, the drop receipt taken for 0, and the row off the grid.
            string dropReceiptNo = (string)backend.Store.Find("shipment", consignmentNo)["dropReceiptNo"];
            Assert.Equal(("0.00", 0m, true), (amount, (decimal)backend.Store.Find("dropReceipt", dropReceiptNo)["total_received"], left));
            // Exactly one ConsignmentInfo call must have been made. Its body carries the drop
            // receipt's number, and the receipt's type must be PBR.
            var info = backend.Requests.Single(r => r.Path.EndsWith("/MDE/ConsignmentInfo"));
            Assert.Equal(("PBR", dropReceiptNo, 200), ((string)backend.Store.Find("dropReceipt", dropReceiptNo)["drop_receipt_type"],
                (string)Newtonsoft.Json.Linq.JObject.Parse(info.Body)["receiptNo"], info.StatusCode));
        }

        // Answers the club sign-up dialogs as a clerk would; typed-in details when accepted.
        private static List<string> SignUp(string mobileNo, bool accept)
        {
            // Gets the text of each finish popup: the first control's text, read before the popup
            // is closed.
            var finish = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                // Every 200 ms each open sign-up form is answered. Membership is accepted or
                // declined, ID card entry goes to manual, and a name and citizen id are typed and
                // saved.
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
                // The timer's ticks answer the dialogs that this call opens for the mobile number,
                // while those dialogs run their own loops.
                mobileNo.RegisterDRABENEXClub();
            }
            return finish;
        }

        [Fact]
        public void ClubSignUpTypedInIsRegisteredAndADeclineIsKeptForToday()
        {
            // Branch and user are set before the sign-ups, which run against the back end that
            // FormsTests.WithBackend provides.
            Master.oProfile.branchId = "TH0001";
            Master.oUser.UserID = "U001";
            FormsTests.WithBackend(() =>
            {
                // The same number signed up twice succeeds the first time and fails the second; a
                // declined sign-up shows no finish popup.
                Assert.Equal(new[] { "สมัครสมาชิกสำเร็จ" }, SignUp("081-555-0001", true));
                Assert.Equal(new[] { "สมัครสมาชิกไม่สำเร็จ" }, SignUp("081-555-0001", true));
                Assert.Empty(SignUp("081-555-0002", false));

                using (var firstmile = new Firstmile())
                {
                    // CheckTier is given the numbers without dashes. The accepted one reads as
                    // accepted, and the declined one as rejected for today but not accepted.
                    Assert.True(firstmile.CheckTier("0815550001").isAccepted);
                    Assert.True(firstmile.CheckTier("0815550002").isRejectToday);
                    Assert.False(firstmile.CheckTier("0815550002").isAccepted);
                }
            });
        }
    }
}
