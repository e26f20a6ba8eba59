/*
 * Backs a shipment entry form with its grid, totals, postal lookup, clearing and back-end calls.
 * The grid is bound through a BindingSource to the shared Master.oShipmentMDE list, and ticks in
 * column 0 feed CalculateTotalAmount. Because handlers edit that list directly, each change is
 * followed by a grid Refresh or a fresh binding. GetDataConsInCompleteByUser prunes the shared
 * lists against the back end. SendSamplingVGI posts one sampling record per shipment once a
 * receipt number exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Function;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.Receive;
using WinPos.Models.Sampling;
using WinPos.Services;

namespace WinPos.Views
{
    public partial class frmMDE : Form
    {
        private readonly ILogService _log = new FileLogService(typeof(frmMDE));
        private readonly Config _config = new Config();
        private readonly CutoffTimeService _cutoffTimeService = new CutoffTimeService();
        private string receipt_no = string.Empty;
        /// <summary>
        /// Grid binding over Master.oShipmentMDE; GetDataConsInCompleteByUser replaces it with a
        /// new BindingSource after the list is pruned.
        /// </summary>
        private BindingSource datasource = new BindingSource();
        /// <summary>
        /// The COD account picked in frmCodAccountList.
        /// </summary>
        public static string _codAccountId = string.Empty;
        private string _shipmentType = string.Empty;
        /// <summary>
        /// Stays false with the plain constructor; only the order constructor copies it from the
        /// EasyShip order.
        /// </summary>
        private bool easyShipFullLabel = false;
        /// <summary>
        /// Product selection state, reset all together by UnCheckedProduct.
        /// </summary>
        private bool isProductCode = false;
        private string _productCode = string.Empty;
        private string _productDesc = string.Empty;
        private string _productDescItemTemp = string.Empty;

        public frmMDE()
        {
            InitializeComponent();
            // The list is edited directly elsewhere (ForEach, RemoveAll), and a plain list raises
            // no change events, so those edits are followed by Refresh or rebinding.
            datasource.DataSource = Master.oShipmentMDE;
            DataGridView1.DataSource = datasource;
        }

        /// <summary>
        /// Opens with an EasyShip order (frmCMS's Master.oShipment) in the entry fields; its
        /// cmsOrderNo stays on Master.oShipment for the save.
        /// </summary>
        public frmMDE(Master.ShipmentModel order) : this()
        {
            txtSenderName.Text = order.senderName;
            txtSenderMobile1.Text = order.senderMobile1;
            txtSenderEmail.Text = order.senderEmail;
            txtRecipientName.Text = order.recipientName;
            txtRecipientMobile1.Text = order.recipientMobile1;
            txtRecipientAddress1.Text = order.recipientAddress1;
            txtRecipientAddress2.Text = order.recipientAddress2;
            // The box shows the resolved "district, amphur, province" text rather than the code;
            // its commas make FindRecipientPostalCode skip the box later.
            txtRecipientPostalCode.Text = order.recipientDistrict + ", " + order.recipientAmphur + ", " + order.recipientProvince;
            // The postal code id travels in Tag, while lblPostalCode holds the visible code.
            txtRecipientPostalCode.Tag = order.recipientPostalCodeID;
            lblPostalCode.Text = order.recipientPostalCode;
            txtConsignmentNo.Text = order.consignmentNo;
            // A zero or negative amount leaves the box blank; 150 shows as "150.00".
            txtCodAmount.Text = order.codAmount > 0 ? order.codAmount.ToString("0.00") : string.Empty;
            txtCodAccount.Text = order.codAccountId;
            txtCodAccount.Tag = order.codAccountGroup;
            txtRemark.Text = order.remark;
            txtRemark.Tag = order.sclLocation;
            easyShipFullLabel = order.easyShipFullLabel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The total is recomputed only when the save reports success.
            if (SaveShipment())
                CalculateTotalAmount();
        }

        private void chSelAll_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or unticks every shipment in the list, not just the visible rows.
            Master.oShipmentMDE.ForEach(s => s.check = chSelAll.Checked);
            // Needed because editing the list items directly does not notify the grid.
            DataGridView1.Refresh();
            CalculateTotalAmount();
        }

        /// <summary>
        /// A click on a row's tick commits it at once (CellValueChanged then sums the ticked rows).
        /// </summary>
        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the tick column is committed; clicks on other columns are ignored.
            if (e.ColumnIndex == 0)
                DataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
                CalculateTotalAmount();
        }

        /// <summary>
        /// Amount the sender pays (Text; 0 for paid-by-recipient rows) and VAT (Tag) of the ticked rows.
        /// </summary>
        private void CalculateTotalAmount()
        {
            // Convert.ToBoolean turns a null cell value into false, so rows never ticked are left
            // out.
            var rows = DataGridView1.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[0].Value))
                .Select(r => (ShipmentMDE)r.DataBoundItem).ToList();
            // Example: ticked rows with 50 and 32.5 give "82.50"; N2 also adds group separators
            // such as "1,234.50" under the current culture.
            lblAmount.Text = rows.Sum(r => r.totalAmount).ToString("N2");
            // VAT is kept as formatted text in the label's Tag, beside the amount in Text.
            lblAmount.Tag = rows.Sum(r => r.totalVat).ToString("N2");
        }

        private void txtRecipientPostalCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                FindRecipientPostalCode();
        }

        private void txtRecipientPostalCode_Leave(object sender, EventArgs e) => FindRecipientPostalCode();

        /// <summary>
        /// The postal code typed, found in the master data (or picked in frmPostalCode when it is not one
        /// row): lblPostalCode the code, the Tag its id, the text "district, amphur, province".
        /// </summary>
        private void FindRecipientPostalCode()
        {
            var code = txtRecipientPostalCode.Text.Trim();
            // An empty box or text that already holds commas, meaning a resolved address, is not
            // searched again, so leaving the box after a lookup changes nothing.
            if (code.Length == 0 || code.Contains(","))
                return;
            var postal = frmPostalCode.Find(code);
            // An empty id leaves the label, Tag and text as they were.
            if (string.IsNullOrEmpty(postal.postalCodeId))
                return;
            lblPostalCode.Text = postal.postalCode;
            txtRecipientPostalCode.Tag = postal.postalCodeId;
            txtRecipientPostalCode.Text = string.Join(", ", postal.district, postal.amphur, postal.province);
        }

        private void ClearSubmit()
        {
            // Clears only the recipient and shipment fields, so the sender stays filled for the
            // next entry; Tags are cleared because they carry ids such as postal code, COD group
            // and location.
            foreach (var txt in new[] { txtConsignmentNo, txtRecipientName, txtRecipientMobile1, txtRecipientTelephone, txtRecipientAddress1,
                txtRecipientAddress2, txtRecipientPostalCode, txtCodAmount, txtCodAccount, txtRemark, txtProductCategoryRemark, txtProductRemark })
            {
                txt.Text = string.Empty;
                txt.Tag = null;
            }
            lblPostalCode.Text = string.Empty;
            // The form's own Tag is reset as well.
            Tag = null;
        }

        private void ClearForm()
        {
            ClearSubmit();
            // ClearForm goes further than ClearSubmit and also clears the sender fields.
            foreach (var txt in new[] { txtPassport, txtSenderMobile1, txtSenderTelephone, txtSenderName, txtSenderEmail })
            {
                txt.Text = string.Empty;
                txt.Tag = null;
            }
            chkNoneStandardBox.Checked = false;
            chSelAll.Checked = false;
            // Replaces the current member with an empty model, so later entries start with no
            // member.
            Master.oMember = new MemberModel();
        }

        /// <summary>
        /// Keeps on screen only the shipments of this user that the back end still has unpaid.
        /// </summary>
        private void GetDataConsInCompleteByUser()
        {
            using (Shipment shipment = new Shipment())
            {
                var ready = shipment.GetReadyShipmentToReceipt(Master.oUser.UserID);
                // A null response or null list counts as nothing unpaid, so every row is then
                // removed.
                var unpaid = (ready?.shipments ?? new List<ReadyShipmentToReceiptDetail>()).Select(s => s.consignmentNo).ToList();
                // Both shared lists are pruned by the same consignment number rule.
                Master.oShipmentMDE.RemoveAll(s => !unpaid.Contains(s.consignmentNo));
                Master.oShipmentList.RemoveAll(s => !unpaid.Contains(s.consignmentNo));
            }
            // Rebinding makes the grid drop the removed rows; the totals are recomputed after it.
            datasource = new BindingSource { DataSource = Master.oShipmentMDE };
            DataGridView1.DataSource = datasource;
            CalculateTotalAmount();
        }

        private void UnCheckedProduct()
        {
            _productCode = string.Empty;
            _productDesc = string.Empty;
            _productDescItemTemp = string.Empty;
            isProductCode = false;
            cbbProductCategory.SelectedIndex = -1;
            cbbProductItem.SelectedIndex = -1;
        }

        private void SendSamplingVGI(ReceiveRequest request, string receiptNo)
        {
            // Nothing is sent without a receipt number or a shipment list.
            if (string.IsNullOrWhiteSpace(receiptNo) || request.Shipments == null)
                return;
            using (Shipment shipment = new Shipment())
            {
                // One SentSampling call per shipment, all through the same Shipment instance.
                foreach (var s in request.Shipments)
                {
                    // The pickup time is taken from the local clock at send time, formatted as
                    // 24-hour text.
                    shipment.SentSampling(new SamplingModel
                    {
                        ConsignmentNo = s.consignmentNo,
                        ReceiptId = receiptNo,
                        PickupDatetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        SName = s.senderName,
                        SMobile = s.senderMobile1,
                        SEmail = s.senderEmail,
                        RName = s.recipientName,
                        RMobile = s.recipientMobile1,
                        RZipcode = s.recipientPostalCode,
                        RDistrict = s.recipientDistrict,
                        RAmphur = s.recipientAmphur,
                        RProvince = s.recipientProvince,
                        CODAmount = s.codAmount,
                        CODAccountId = s.codAccountId,
                        MemberId = s.memberId,
                        PaymentType = request.ReceivedType,
                        ConsignmentType = s.shipmentType
                    });
                }
            }
        }

        /// <summary>
        /// The sender's loyalty insurance coverage (0 from the service means 2000), 0 when not a member.
        /// </summary>
        private double GetMinCoverageValue(string mobile)
        {
            using (Loyalty loyalty = new Loyalty())
            {
                var customer = loyalty.GetCustomerLoyalty(new ReqSearchCustomerLoyaltyModel { Phone = mobile });
                // A null reply, a code other than "200", or no details all count as non-member and
                // give 0.
                if (customer == null || customer.ResultCode != "200" || customer.CustomerDetailList == null || !customer.CustomerDetailList.Any())
                    return 0;
                // When several detail entries come back, the last one decides the coverage.
                var coverage = customer.CustomerDetailList.Last().InsuranceCoverage;
                return coverage != 0 ? coverage : 2000;
            }
        }

        private bool IsOthersProductCategory()
        {
            // Compares the selected value as text, so the category value must match "9999"
            // exactly.
            return ParseUtil.ParseObjectToString(cbbProductCategory.SelectedValue) == "9999";
        }

        private string GetProductItemRemark()
        {
            return txtProductRemark.Text;
        }

        private bool IsProductCode(string productCode)
        {
            // Blank text gives false before conversion; "12" gives true and "0" gives false.
            return !string.IsNullOrWhiteSpace(productCode) && Convert.ToInt32(productCode) > 0;
        }

        /// <summary>
        /// Null when nothing is selected or the value is not numeric.
        /// </summary>
        private int? GetProductItemKey()
        {
            // A selected value of "5" gives 5.
            return int.TryParse(ParseUtil.ParseObjectToString(cbbProductItem.SelectedValue), out int key) ? key : (int?)null;
        }
    }
}
