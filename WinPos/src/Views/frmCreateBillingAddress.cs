/*
 * Collects a billing address for a COD member and saves it through Member.SaveBillingAccount. The
 * caller sets the static member fields and _custType. Load copies the statics into the text boxes.
 * Save builds the request from the trimmed boxes, and the dialog closes with OK only when the back
 * end answers with status code "200".
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using WinPos.Function;
using WinPos.Models;

namespace WinPos.Views
{
    /// <summary>
    /// Billing address for a COD account that has none: the caller fills the account's statics
    /// before ShowDialog; OK once the back end has saved it (Member.SaveBillingAccount).
    /// </summary>
    public partial class frmCreateBillingAddress : Form
    {
        /// <summary>
        /// These are static, so values set for one member remain for the next dialog until the
        /// caller overwrites them.
        /// </summary>
        public static string _memberId, _memberNo, _memberName, _emailAddress, _memberBranchId, _taxId, _mobile, _memberType, _citizenType;
        public string _custType;

        public frmCreateBillingAddress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Address and zipcode are not prefilled, so the clerk types them. The account number box
        /// is read-only.
        /// </summary>
        private void frmCreateBillingAddress_Load(object sender, EventArgs e)
        {
            txtMemberNo.Text = _memberNo;
            txtName.Text = _memberName;
            txtTaxId.Text = _taxId;
            txtBranchCode.Text = _memberBranchId;
            txtEmail.Text = _emailAddress;
            txtPhone.Text = _mobile;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var request = new ReqCreateBillingAccountModel
            {
                memberId = _memberId,
                memberNo = _memberNo,
                billingName = txtName.Text.Trim(),
                billingEmail = txtEmail.Text.Trim(),
                billingPhoneNo = txtPhone.Text.Trim(),
                billingAddress = txtAddress.Text.Trim(),
                billingZipcode = txtZipcode.Text.Trim(),
                billingBranchCode = txtBranchCode.Text.Trim(),
                billingTaxType = _custType,
                billingTaxID = txtTaxId.Text.Trim(),
                source = ConfigurationManager.AppSettings["AppId"]
            };
            using (Member member = new Member())
            {
                var response = member.SaveBillingAccount(request);
                // A null response or null status also fails this check, so the error is shown, the
                // dialog stays open and the clerk can try again.
                if (!"200".Equals(response?.status?.statusCode))
                {
                    MessageBox.Show("ไม่สามารถบันทึกข้อมูลที่อยู่ออกใบเสร็จได้ " + response?.status?.statusDesc, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
