/*
 * Collects a member sign-up from the clerk into a ReqRegisMember. The caller sets strMobileNo
 * before showing the form, Load copies it into the read-only mobile box, and Save builds the
 * request from the trimmed fields plus Master's branch and user, then sets status to 1 and closes.
 * Closing any other way leaves status at 0 and inputData null.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using WinPos.Models;
using WinPos.Models.FirstMile;

namespace WinPos.Views.Popup
{
    /// <summary>
    /// Club sign-up typed in by the clerk: status 1 with inputData on save, 0 when cancelled.
    /// </summary>
    public partial class frmInputRegister : Form
    {
        /// <summary>
        /// Must be set before Load, which copies it only once. Save reads this field, not the text
        /// box, with dashes stripped: "081-234-5678" becomes "0812345678".
        /// </summary>
        public string strMobileNo;
        public int status = 0;
        public ReqRegisMember inputData;

        public frmInputRegister()
        {
            InitializeComponent();
        }

        private void frmInputRegister_Load(object sender, EventArgs e)
        {
            txtMobileNo.Text = strMobileNo;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The en-US culture keeps the birthdate in Gregorian digits whatever the machine
            // culture is, e.g. "1990-03-15". The citizen type is always "c".
            inputData = new ReqRegisMember
            {
                mobileNo = strMobileNo?.Replace("-", ""),
                firstName = txtFirstName.Text.Trim(),
                lastName = txtLastName.Text.Trim(),
                citizenType = "c",
                citizenId = txtCitizenId.Text.Trim(),
                birthdate = dtpBirthdate.Value.ToString("yyyy-MM-dd", new CultureInfo("en-US")),
                address = txtAddress.Text.Trim(),
                subdistrict = txtSubdistrict.Text.Trim(),
                district = txtDistrict.Text.Trim(),
                province = txtProvince.Text.Trim(),
                gender = txtGender.Text.Trim(),
                branchID = Master.oProfile.branchId,
                userID = Master.oUser.UserID
            };
            // Close() on a modal form with no DialogResult set makes ShowDialog return Cancel, so
            // callers must read status, not the dialog result.
            status = 1;
            Close();
        }
    }
}
