/*
 * One base form serves the COD change screens. The constructor flag picks a row layout, and the OK
 * handler picks which COD call is made. Tag must hold a vasId before Load and OK, since both look
 * it up in Master.oMasterData.vas. OK shows the service's statusDesc, or a fallback message, and
 * closes with OK only on statusCode "200"; otherwise the form stays open for another try.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Function;
using WinPos.Models;

namespace WinPos.Views
{
    /// <summary>
    /// A COD change on a consignment (Tag = vasId of the item picked in frmPaymentList): the consignment,
    /// the COD account, the new COD amount (changes of amount only) and the approver are typed in; OK sends
    /// them with the item's price and VAT and Master's branch, user and computer name, and shows the answer.
    /// </summary>
    public class frmCODChange : Form
    {
        /// <summary>
        /// All four boxes always exist, but txtCodAmount is added to Controls only in the amount
        /// layout. The account branch never reads it.
        /// </summary>
        private readonly TextBox txtConsignmentNo = new TextBox(), txtCodAccount = new TextBox(), txtCodAmount = new TextBox(), txtApprover = new TextBox();

        protected frmCODChange(bool account)
        {
            // Each tuple pairs a label text with its box. The account layout has three rows; the
            // amount layout has four.
            var fields = account ? new[] { ("Consignment No.", txtConsignmentNo), ("บัญชี COD", txtCodAccount), ("ผู้อนุมัติ", txtApprover) }
                : new[] { ("Consignment No.", txtConsignmentNo), ("บัญชี COD", txtCodAccount), ("ยอด COD", txtCodAmount), ("ผู้อนุมัติ", txtApprover) };
            // Rows are 30 px apart. For i = 2, the label sits at y = 75 and the box at y = 72.
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = fields[i].Item1, AutoSize = true, Location = new Point(12, 15 + i * 30) });
                fields[i].Item2.Location = new Point(120, 12 + i * 30);
                fields[i].Item2.Size = new Size(200, 20);
                Controls.Add(fields[i].Item2);
            }
            // The buttons sit below the last row: y = 110 for three fields, 140 for four.
            var btnOK = new Button { Text = "ตกลง", Location = new Point(60, 20 + fields.Length * 30), Size = new Size(100, 30) };
            var btnCancel = new Button { Text = "ยกเลิก", Location = new Point(180, 20 + fields.Length * 30), Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) =>
            {
                try
                {
                    // First throws if Tag matches no vasId. A Tag that is not a string throws on
                    // the cast. Both exceptions land in the catch below.
                    MasterVAS vas = Master.oMasterData.vas.First(x => x.vasId == (string)Tag);
                    Status status;
                    // The COD object is disposed as soon as the single call returns.
                    using (COD cod = new COD())
                    {
                        // A null response yields a null status through ?.status. The VAT is
                        // rounded to two places with midpoints away from zero: price 25 at 7 gives
                        // 1.75, and 12.5 at 1 gives 0.125, which becomes 0.13.
                        status = account
                            ? cod.SaveCodChangeAccount(new ReqSaveCodChangeAccount
                            {
                                branchId = Master.oProfile.branchId, consignmentNo = txtConsignmentNo.Text.Trim(), codAccountId = txtCodAccount.Text.Trim(), approveBy = txtApprover.Text.Trim(),
                                vasId = vas.vasId, vasDesc = vas.vasDescription, userId = Master.oUser.UserID, computerName = Master.oUser.HostName
                            })?.status
                            : cod.CodChangePayment(new ReqCodChangePaymentModel
                            {
                                branchId = Master.oProfile.branchId, consignmentNo = txtConsignmentNo.Text.Trim(), codAccountId = txtCodAccount.Text.Trim(),
                                codAmount = txtCodAmount.Text.ParseStringToFormatNumberDouble(), codSurcharge = vas.unitPrice,
                                codVatAmount = Math.Round(vas.unitPrice * vas.vat / 100, 2, MidpointRounding.AwayFromZero), approveBy = txtApprover.Text.Trim(),
                                userId = Master.oUser.UserID, computerName = Master.oUser.HostName, codChangeType = vas.vasId
                            })?.status;
                    }
                    // When status is null, the fallback message is shown, titled with the item
                    // description.
                    MessageBox.Show(status?.statusDesc ?? "ไม่สามารถบันทึกข้อมูลได้", vas.vasDescription);
                    // Any code other than "200" leaves the form open with its inputs kept.
                    if (status?.statusCode == "200") DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // Lookup, parse and service exceptions are shown here, and the form stays
                    // open.
                    MessageBox.Show(ex.Message);
                }
            };
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            CancelButton = btnCancel;
            // The height fits the rows plus the buttons: 150 for three fields, 180 for four.
            ClientSize = new Size(344, 60 + fields.Length * 30);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // FirstOrDefault leaves the title null for an unknown vasId instead of throwing,
            // unlike the lookup in OK.
            Load += (s, e) => Text = Master.oMasterData.vas.FirstOrDefault(x => x.vasId == (string)Tag)?.vasDescription;
        }
    }

    /// <summary>COD change-up screen (Tag = vasId CODCH).</summary>
    public class frmCODChangeUp : frmCODChange { public frmCODChangeUp() : base(false) { } }

    /// <summary>COD change-down screen (Tag = vasId CODDW).</summary>
    public class frmCODChangeDown : frmCODChange { public frmCODChangeDown() : base(false) { } }

    /// <summary>COD change-account screen (Tag = vasId CODAC).</summary>
    public class frmCODChangeAccount : frmCODChange { public frmCODChangeAccount() : base(true) { } }

    /// <summary>DLY29 payment screen (Tag = vasId DLY29).</summary>
    public class frmDly29Payment : Form { }
}
