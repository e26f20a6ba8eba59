/*
 * Creates a shipment from the values on this entry form and records it. The method reads the
 * controls and builds a CreateShipmentRq. It refreshes the member-price cache for the sender, then
 * calls CreateShipment on a Shipment instance. It checks the response status and the BSA routing
 * fields. On success it either adds a grid row or updates the row being edited (named by the
 * form's Tag), stores the model in Master.oShipmentList, rebinds the grid, clears the inputs and
 * opens a license-plate dialog. All shared state lives in static Master members, which are both
 * read and overwritten here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using WinPos.Common;
using WinPos.Extensions;
using DropoffOnCounter.Extension;
using WinPos.Function;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Models.IndividualGrade;
using WinPos.Models.PricePortal;
using WinPos.Services.Base;
using WinPos.Services.PricePortal;
using WeightLibrary;
using WeightLibrary.InputModel;
using WeightLibrary.Constant;

namespace WinPos.Views
{
    public partial class frmMDE : Form
    {
        private bool SaveShipment()
        {
            try
            {
                _log.Info("Start SaveShipment");

                // Read before Master.oShipment is replaced by a new model below; after that the
                // earlier order number would be lost. It is passed on only as request.cmsOrderNo.
                var cmsOrderNo = Master.oShipment.cmsOrderNo;

                var result = false;
                // The host name is sent as request.profile.computerName.
                var hostName = Dns.GetHostName();
                var ipAddress = Dns.GetHostByName(hostName).AddressList[0].ToString();
                // The sender mobile is normalised once: trimmed and hyphens removed, so "
                // 081-234-5678 " becomes "0812345678". This value is the key for the coverage
                // lookup, member id, black-label check and member-price match.
                var senderMobileNo1 = this.txtSenderMobile1.Text.Trim().Replace("-", string.Empty);

                var minCovverage = GetMinCoverageValue(senderMobileNo1);

                _log.Info("Start SetData");
                // A new model on every save, so fields not set here keep their defaults; for
                // example idCard stays null when the ID card box is blank.
                Master.oShipment = new Master.ShipmentModel();
                Master.oShipment.branchId = Master.oProfile.branchId;
                Master.oShipment.consignmentNo = !string.IsNullOrWhiteSpace(txtConsignmentNo.Text) ? txtConsignmentNo.Text : string.Empty;

                // packageStandard is the inverse of the non-standard-box checkbox; the same
                // inversion is repeated for the request and the grid row.
                Master.oShipment.packageStandard = chkNoneStandardBox.Checked ? false : true;

                Master.oShipment.codAccountId = ParseUtil.ParseObjectToString(txtCodAccount.Text);
                Master.oShipment.codAccountGroup = ParseUtil.ParseObjectToString(txtCodAccount.Tag);
                Master.oShipment.codAmount = ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text);
                Master.oShipment.minCoverage = minCovverage;
                Master.oShipment.remark = ParseUtil.ParseObjectToString(txtRemark.Text);

                // The ID card value is taken from the box's Tag, not its displayed Text; the
                // passport is taken from Text.
                if (!string.IsNullOrWhiteSpace(txtIDCard.Text))
                    Master.oShipment.idCard = txtIDCard.Tag.ToString();
                if (!string.IsNullOrWhiteSpace(txtPassport.Text))
                    Master.oShipment.passportNo = txtPassport.Text;

                Master.oShipment.realSendername = txtRealSenderName.Text;
                // Single quotes are stripped from names and addresses before they are stored or
                // sent.
                Master.oShipment.senderName = txtSenderName.Text.Replace("'", "");
                Master.oShipment.senderMobile1 = senderMobileNo1;
                Master.oShipment.senderTelephone = txtSenderTelephone.Text.Replace("-", "");
                Master.oShipment.senderEmail = txtSenderEmail.Text;

                Master.oShipment.recipientName = txtRecipientName.Text.Replace("'", "");
                Master.oShipment.recipientMobile1 = txtRecipientMobile1.Text.Replace("-", "");
                Master.oShipment.recipientTelephone = txtRecipientTelephone.Text.Replace("-", "");
                Master.oShipment.recipientAddress1 = txtRecipientAddress1.Text.Trim().Replace("'", "").RemoveLeadingSpecialChars();
                Master.oShipment.recipientAddress2 = txtRecipientAddress2.Text.Trim().Replace("'", "").RemoveLeadingSpecialChars();
                Master.oShipment.recipientSoi = txtRecipientAddress2.Text.Replace("'", "");

                // The postal-code box is read as comma-separated district, amphur, province. With
                // fewer than three parts these three fields stay null, and parts after the third
                // are ignored: "A, B, C, D" gives A, B, C.
                var recipientPostalCode = this.txtRecipientPostalCode.Text.Split(',');
                if (recipientPostalCode.Length >= 3)
                {
                    Master.oShipment.recipientDistrict = recipientPostalCode[0].ToString().Trim();
                    Master.oShipment.recipientAmphur = recipientPostalCode[1].ToString().Trim();
                    Master.oShipment.recipientProvince = recipientPostalCode[2].ToString().Trim();
                }

                // The postal code itself comes from the label and its id from the box's Tag; a
                // null Tag gives a null id.
                Master.oShipment.recipientPostalCode = lblPostalCode.Text;
                Master.oShipment.recipientPostalCodeID = this.txtRecipientPostalCode.Tag?.ToString();

                string individualMobileNo = Master.oShipment.senderMobile1.Replace("-", "");
                // When no grade is found for the sender, an empty string is sent as
                // IndividualGrade.
                IndividualGradeItem _individualGrade = FuelExtension.GetIndividualGrade(individualMobileNo);
                string individualGrade = _individualGrade?.Grade ?? string.Empty;
                // The shipment type is derived from the remark, the form's _shipmentType and the
                // consignment number. The same value goes into the model, the request and the grid
                // row.
                var shipmentType = ShipmentExtension.GetShipmentType(this.txtRemark.Text, _shipmentType, this.txtConsignmentNo.Text);

                Master.oShipment.shipmentType = shipmentType;
                Master.oShipment.memberId = PhoneNoExtension.GetIndividualMemberId(senderMobileNo1);

                // The request mixes values copied from the model with values read straight from
                // controls. For example, codAccountId here is the raw Text, while the model got it
                // through ParseObjectToString.
                CreateShipmentRq request = new CreateShipmentRq();
                request.IndividualGrade = individualGrade;
                request.packageStandard = chkNoneStandardBox.Checked ? false : true;
                request.consignmentNo = this.txtConsignmentNo.Text;
                request.shipmentType = shipmentType;
                request.memberId = Master.oShipment.memberId;
                request.cmsOrderNo = cmsOrderNo;
                request.codAccountId = this.txtCodAccount.Text;
                request.codAmount = ParseUtil.ParseStringToFormatNumberDouble(this.txtCodAmount.Text);
                request.codAccountGroup = ParseUtil.ParseObjectToString(txtCodAccount.Tag);
                request.remark = ParseUtil.ParseObjectToString(txtRemark.Text);
                request.sclLocation = ParseUtil.ParseObjectToString(txtRemark.Tag);
                request.minCoverage = minCovverage;
                request.packageList = Master.sclShopDisplayModel.packageList;
                // A courier-sale id is sent only when the feature is on and the selected value is
                // not "0"; the combo's displayed Text is sent, not its SelectedValue.
                if (FeatureSettingExtensions.FeatureActive(FeatureNames.CourierSale))
                {
                    if (cbbCourierSale.SelectedValue.ToString() != "0")
                    {
                        request.courierSaleId = cbbCourierSale.Text;
                    }
                }
                
                // For the "others" category, the description becomes the free-text remark.
                // _productDesc and the item remark are form fields and are reused when the saved
                // model's product fields are filled after creation.
                _productDesc = IsOthersProductCategory() ? txtProductCategoryRemark.Text : _productDesc;
                _productDescItemTemp = GetProductItemRemark();
                this.isProductCode = IsProductCode(_productCode);
                request.productCode = _productCode;
                request.productDescription = _productDesc;
                request.productItemId = GetProductItemKey();
                request.productItemRemark = _productDescItemTemp;
                // Priority starts at 0. With black labels enabled, a sender that CheckIndividual
                // rejects always gets 1, and an individual sender gets 1 only when the price
                // portal marks it special.
                request.shipmentPriority = 0;

                if (FeatureSettingExtensions.FeatureActive(FeatureNames.EnableBlackLabel))
                {
                    var isIndividualBlackLabel = PhoneNoExtension.CheckIndividual(senderMobileNo1);
                    if (isIndividualBlackLabel)
                    {
                        var isSpecialIndividualBlackLabel = PricePortalService.CheckSpecialIndividualBlackLabel(senderMobileNo1);
                        request.shipmentPriority = isSpecialIndividualBlackLabel ? 1 : 0;
                    }
                    else
                    {
                        request.shipmentPriority = 1;
                    }
                }

                request.profile = new ProfileCreateShipment();
                request.profile.branchId = Master.oShipment.branchId;
                request.profile.userId = Master.oUser.UserID;
                request.profile.computerName = hostName;

                request.realSender = new RealSenderCreateShipment();
                request.realSender.idCard = Master.oShipment.idCard;
                request.realSender.passPort = Master.oShipment.passportNo;
                request.realSender.realSenderName = Master.oShipment.realSendername;

                request.sender = new SenderCreateShipment();
                request.sender.mobileNo = Master.oShipment.senderMobile1.Replace("-", "");
                request.sender.phoneNo = Master.oShipment.senderTelephone.Replace("-", "");
                request.sender.senderName = Master.oShipment.senderName;
                request.sender.senderEmail = Master.oShipment.senderEmail;
                request.sender.farmerId = Master.farmerId;

                request.recipient = new RecipientCreateShipment();
                request.recipient.mobileNo = Master.oShipment.recipientMobile1.Replace("-", "");
                request.recipient.phoneNo = Master.oShipment.recipientTelephone.Replace("-", "");
                request.recipient.recipientName = Master.oShipment.recipientName;
                request.recipient.recipientAddress1 = Master.oShipment.recipientAddress1;
                request.recipient.recipientAddress2 = Master.oShipment.recipientAddress2;
                request.recipient.recipientDistrict = Master.oShipment.recipientDistrict;
                request.recipient.recipientAmphur = Master.oShipment.recipientAmphur;
                request.recipient.recipientProvince = Master.oShipment.recipientProvince;
                request.recipient.recipientPostalCode = Master.oShipment.recipientPostalCode;
                request.recipient.recipientPostalCodeId = Master.oShipment.recipientPostalCodeID;

                // A service code is sent only under UsedNewBSA, looked up from the recipient
                // postal-code id with an empty second argument.
                if (FeatureSettingExtensions.FeatureActive(FeatureNames.UsedNewBSA))
                {
                    var recpPostcodeId = Master.oShipment.recipientPostalCodeID;

                    var code = ShipmentService.GetServiceCode(recpPostcodeId, "");

                    request.serviceCode = code;
                }

                // This stopwatch times only the member-price step; its elapsed time is logged next
                // to the create-shipment time.
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();
                  

                // Master.memberPriceMobileModel caches price details for one phone number. The
                // sender mobile is matched first, then the number held in txtSenderName.Tag. The
                // details are fetched again only when the cached phone differs, so saving
                // repeatedly for the same member reuses them.
                if (Master.oMasterData.memberPrice.Where(x => x.mobileNo.Equals(senderMobileNo1)).Any())
                {
                    if (Master.memberPriceMobileModel.phoneNo != senderMobileNo1)
                    {
                        _log.Info("Start GetmemberPrice");
                        ResMemberPriceModel oSenderPrice = MemberPriceExtention.GetMemberPrice(senderMobileNo1);

                        // A null response, a missing status or any code other than "200" throws
                        // with the status description, which may be null. The catch below shows it
                        // and returns false, so no shipment is created.
                        if (oSenderPrice == null || oSenderPrice.status == null || "200" != oSenderPrice.status.statusCode) throw new Exception(oSenderPrice?.status?.statusDesc);
                        if (oSenderPrice != null && oSenderPrice.status != null && "200".Equals(oSenderPrice.status.statusCode))
                        {
                            Master.memberPriceMobileModel.phoneNo = senderMobileNo1;
                            // serviceCode and isRasRebate come from the first master-data entry
                            // for the number, while the price details come from the fetched
                            // response.
                            Master.memberPriceMobileModel.serviceCode = Master.oMasterData.memberPrice.Where(x => x.mobileNo.Equals(senderMobileNo1)).Select(x => x.serviceCode).FirstOrDefault();
                            Master.memberPriceMobileModel.isRasRebate = Master.oMasterData.memberPrice.Where(x => x.mobileNo.Equals(senderMobileNo1)).Select(x => x.isRasRebate).FirstOrDefault();
                            Master.memberPriceMobileModel.memberPriceDetail = new List<MemberPriceDetailModel>();
                            Master.memberPriceMobileModel.memberPriceDetail = oSenderPrice.memberPriceDetail;
                        }
                        _log.Info("End GetmemberPrice");
                    }

                        
                }
                else if (Master.oMasterData.memberPrice.Where(x => x.mobileNo.Equals(ParseUtil.ParseObjectToString(this.txtSenderName.Tag))).Any())
                {
                    // Second source of a member number, used only when the normalised sender
                    // mobile is not in the member list.
                    string strMobileNo = ParseUtil.ParseObjectToString(this.txtSenderName.Tag);
                    if (Master.memberPriceMobileModel.phoneNo != strMobileNo)
                    {
                        _log.Info("Start GetmemberPrice");
                        ResMemberPriceModel oSenderPrice = MemberPriceExtention.GetMemberPrice(strMobileNo);

                        if (oSenderPrice == null || oSenderPrice.status == null || "200" != oSenderPrice.status.statusCode) throw new Exception(oSenderPrice?.status?.statusDesc);
                        if (oSenderPrice != null && oSenderPrice.status != null && "200".Equals(oSenderPrice.status.statusCode))
                        {
                            Master.memberPriceMobileModel.phoneNo = strMobileNo;
                            Master.memberPriceMobileModel.serviceCode = Master.oMasterData.memberPrice.Where(x => x.mobileNo.Equals(strMobileNo)).Select(x => x.serviceCode).FirstOrDefault();
                            Master.memberPriceMobileModel.isRasRebate = Master.oMasterData.memberPrice.Where(x => x.mobileNo.Equals(strMobileNo)).Select(x => x.isRasRebate).FirstOrDefault();
                            Master.memberPriceMobileModel.memberPriceDetail = new List<MemberPriceDetailModel>();
                            Master.memberPriceMobileModel.memberPriceDetail = oSenderPrice.memberPriceDetail;
                        }
                        _log.Info("End GetmemberPrice");
                    }
                }
                else
                {
                    // Non-member sender: the cache is reset to an empty model, so a previous
                    // member's phone and details no longer apply.
                    Master.memberPriceMobileModel = new MemberPriceMobileModel();
                }

                stopWatch.Stop();

                Stopwatch stopWatchCreateShipment = new Stopwatch();
                stopWatchCreateShipment.Start();
                // The using block disposes the Shipment instance on every path, including the
                // early returns of false.
                using (Shipment shipment = new Shipment())
                {
                    _log.Info("Start CreateShipment");
                    Master.oCreateShipmentRs = shipment.CreateShipment(request);

                    // The response is checked in order. Code "202" gives a warning. The code text
                    // "ServiceUnavailable" (the enum name, not "503") gives an API error. A null
                    // response or any code other than "200" shows its description. A "200"
                    // succeeds only when RouteCode, BatchType, LinehualRoute and DcCode are all
                    // non-blank.
                    if (Master.oCreateShipmentRs != null && Master.oCreateShipmentRs.status != null && "202".Equals(Master.oCreateShipmentRs.status.statusCode))
                    {
                        MessageBox.Show("ขณะนี้จำนวนโควต้าการรับ-ส่งพัสดุของสาขาคุณได้จำนวนเต็มแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    else if (Master.oCreateShipmentRs?.status.statusCode == HttpStatusCode.ServiceUnavailable.ToString())
                    {
                        MessageBox.Show("ไม่สามารถออกลาเบลได้เนื่องจาก API มีปัญหากรุณาติดต่อผู้ดูแลระบบ");
                        return false;
                    }
                    else if (!(Master.oCreateShipmentRs != null && Master.oCreateShipmentRs.status != null && "200".Equals(Master.oCreateShipmentRs.status.statusCode)))
                    {
                        MessageBox.Show("ไม่สามารถสร้าง Consignment ได้ \r\n รายละเอียด  : " + Master.oCreateShipmentRs?.status?.statusDesc);
                        return false;

                    }
                    else if (!string.IsNullOrWhiteSpace(Master.oCreateShipmentRs.bsa.RouteCode)
                            && !string.IsNullOrWhiteSpace(Master.oCreateShipmentRs.bsa.BatchType)
                            && !string.IsNullOrWhiteSpace(Master.oCreateShipmentRs.bsa.LinehualRoute)
                            && !string.IsNullOrWhiteSpace(Master.oCreateShipmentRs.bsa.DcCode))
                    {
                        _log.Info("End CreateShipment");
                        result = true;
                    }
                    else
                    {
                        // The message lists DC, DelRoute, LineHual and PresortOption, one per
                        // line, with blank values replaced by a fixed marker, before returning
                        // false.
                        string messError = string.Empty;
                        messError += string.Format("DC เป็น {0}", (string.IsNullOrWhiteSpace(Master.oCreateShipmentRs.bsa.DcCode) ? "ค่าว่าง" : Master.oCreateShipmentRs.bsa.DcCode)) + "\n";
                        messError += string.Format("DelRoute เป็น {0}", (string.IsNullOrWhiteSpace(Master.oCreateShipmentRs.bsa.RouteCode) ? "ค่าว่าง" : Master.oCreateShipmentRs.bsa.RouteCode)) + "\n";
                        messError += string.Format("LineHual เป็น {0}", (string.IsNullOrWhiteSpace(Master.oCreateShipmentRs.bsa.LinehualRoute) ? "ค่าว่าง" : Master.oCreateShipmentRs.bsa.LinehualRoute)) + "\n";
                        messError += string.Format("PresortOption เป็น {0}", (string.IsNullOrWhiteSpace(Master.oCreateShipmentRs.bsa.BatchType) ? "ค่าว่าง" : Master.oCreateShipmentRs.bsa.BatchType)) + "\n";
                        MessageBox.Show(string.Format("ไม่สามารถออกลาเบลได้เนื่องจากมีค่าไม่ถูกต้อง\n" + messError + "กรุณาติดต่อผู้ดูแลระบบ", messError));
                        return false;
                    }
                }
                stopWatchCreateShipment.Stop();

                // Reached only when creation succeeded, because every rejection returns inside the
                // using block.
                _log.Info(string.Format("Timmer MDE : GetmemberPrice : {0} ,CreateShipment : {1}", stopWatch.Elapsed.ToString(), stopWatchCreateShipment.Elapsed.ToString()));

                _log.Info("Start SetData to Display");
                // An empty form Tag means a new entry, so a row is appended. A non-empty Tag holds
                // the consignment number of the row being edited, so the matching list model and
                // grid row are updated instead.
                if (result && string.IsNullOrWhiteSpace((Tag ?? "").ToString()))
                {
                    // The money, count and COD fields of the new row all start at zero or empty.
                    ShipmentMDE mdeRow = new ShipmentMDE();
                    mdeRow.consignmentNo = Master.oCreateShipmentRs.consignmentNo;
                    mdeRow.sender = request.sender.senderName;
                    mdeRow.recipient = request.recipient.recipientName;
                    mdeRow.recipeintPhone = request.recipient.mobileNo;
                    mdeRow.check = true;
                    mdeRow.amount = 0;
                    mdeRow.totalVat = 0;
                    mdeRow.QTY = 0;
                    // Service code "AM" is shown as "ND"; any other code is shown as returned by
                    // BSA.
                    mdeRow.ServiceCode = "AM".Equals(Master.oCreateShipmentRs.bsa.ServiceCode) ? "ND" : Master.oCreateShipmentRs.bsa.ServiceCode;
                    mdeRow.totalDiscount = 0;
                    mdeRow.codAmount = 0;
                    mdeRow.codAccountId = string.Empty;
                    mdeRow.boxValue = 0;
                    mdeRow.surcharge = 0;
                    mdeRow.packageStandard = (chkNoneStandardBox.Checked ? false : true);
                    mdeRow.shipmentType = shipmentType;
                    Master.oShipmentMDE.Add(mdeRow);
                }
                else if (result && !string.IsNullOrWhiteSpace((Tag ?? "").ToString()))
                {
                    // In the edit path the contact and address fields of the existing model are
                    // overwritten from the controls. The addresses here only lose quotes, without
                    // the trim and RemoveLeadingSpecialChars used for the new model.
                    Master.ShipmentModel os = Master.oShipmentList.Where(x => x.consignmentNo.Equals(Tag.ToString())).FirstOrDefault();
                    os.realSendername = txtRealSenderName.Text;
                    os.senderName = txtSenderName.Text.Replace("'", "");
                    os.senderTelephone = txtSenderTelephone.Text.Replace("-", "");
                    os.senderEmail = txtSenderEmail.Text;
                    os.packageStandard = chkNoneStandardBox.Checked ? false : true;
                    os.recipientName = txtRecipientName.Text.Replace("'", "");
                    os.recipientMobile1 = txtRecipientMobile1.Text.Replace("-", "");
                    os.recipientTelephone = txtRecipientTelephone.Text.Replace("-", "");
                    os.recipientAddress1 = txtRecipientAddress1.Text.Replace("'", "");
                    os.recipientAddress2 = txtRecipientAddress2.Text.Replace("'", "");
                    os.recipientSoi = txtRecipientAddress2.Text.Replace("'", "");
                    var arr = txtRecipientPostalCode.Text.Split(',');
                    if (arr.Length >= 3)
                    {
                        os.recipientDistrict = arr[0].ToString().Trim();
                        os.recipientAmphur = arr[1].ToString().Trim();
                        os.recipientProvince = arr[2].ToString().Trim();
                    }
                    os.recipientPostalCode = lblPostalCode.Text;
                    os.recipientPostalCodeID = txtRecipientPostalCode.Tag != null ? txtRecipientPostalCode.Tag.ToString() : null;

                    ShipmentMDE o = Master.oShipmentMDE.Where(x => x.consignmentNo.Equals(Tag.ToString())).FirstOrDefault();
                    // The grid row takes the consignment number from the response, so the row
                    // follows whatever number the service returned.
                    o.consignmentNo = Master.oCreateShipmentRs.consignmentNo;
                    o.sender = txtSenderName.Text.Replace("'", "");
                    o.recipient = txtRecipientName.Text.Replace("'", "");
                    o.recipeintPhone = txtRecipientMobile1.Text.Replace("-", "");
                    o.shipmentType = shipmentType;
                }

                // Product fields are filled after creation, and the model is then keyed by the
                // consignment number the service returned.
                Master.oShipment.consignmentNo = Master.oCreateShipmentRs.consignmentNo;
                Master.oShipment.productCode = _productCode;
                Master.oShipment.productDescription = _productDesc;
                Master.oShipment.productItemId = GetProductItemKey();
                Master.oShipment.productItemRemark = GetProductItemRemark();

                // Any earlier list entry with the same consignment number is removed before
                // adding, keeping one model per number; in the edit path this replaces the model
                // updated above.
                if (Master.oShipmentList != null && Master.oShipmentList.Any(x => x.consignmentNo == Master.oShipment.consignmentNo))
                {
                    Master.oShipmentList.Remove(Master.oShipmentList.FirstOrDefault(x => x.consignmentNo == Master.oShipment.consignmentNo));
                }

                Master.oShipmentList.Add(Master.oShipment);

                // The grid is rebound to a new BindingSource over Master.oShipmentMDE so it shows
                // the appended or changed row.
                datasource = new BindingSource();
                datasource.DataSource = Master.oShipmentMDE;
                this.DataGridView1.AutoGenerateColumns = false;
                this.DataGridView1.DataSource = datasource;
                this.DataGridView1.Refresh();
                this.DataGridView1.ClearSelection();

                ClearSubmit();
                _log.Info("End SetData to Display");

                // Both dialog variants receive the consignment number through Tag, a print-label
                // checkbox that is the inverse of easyShipFullLabel, and the response's
                // isAddService through a static field.
                if (FeatureSettingExtensions.FeatureActive(FeatureNames.EnableNewLicensePlate))
                {
                    var LicensePlate = new frmLicensePlatePVS();
                    LicensePlate.Tag = Master.oCreateShipmentRs.consignmentNo;
                    LicensePlate.chkPrintLabel.Checked = !easyShipFullLabel;
                    frmLicensePlatePVS._isAddService = Master.oCreateShipmentRs.isAddService;
                    LicensePlate.ShowDialog();
                    // Disposed here: under Mono a dialog left to the finalizer detaches from its owner on
                    // the finalizer thread (a GDI+ exception there ends the program).
                    LicensePlate.Dispose();

                    // easyShipFullLabel is reset after each dialog, so the next shipment starts
                    // with print-label checked.
                    this.easyShipFullLabel = false;
                    // On OK the grid is rebound and the summary labels are recomputed: boxes is
                    // the sum of QTY, sender and recipient are distinct name counts, and COD is
                    // the count of distinct non-blank account ids. Senders A, A, B give "2".
                    if (LicensePlate.DialogResult == DialogResult.OK)
                    {
                        datasource = new BindingSource();
                        datasource.DataSource = Master.oShipmentMDE;
                        this.DataGridView1.AutoGenerateColumns = false;
                        this.DataGridView1.DataSource = datasource;
                        this.DataGridView1.Refresh();
                        this.DataGridView1.ClearSelection();
                        this.lblBoxes.Text = Master.oShipmentMDE.Sum(x => x.QTY).ToString();
                        this.lblSender.Text = Master.oShipmentMDE.GroupBy(x => x.sender).Count().ToString();
                        this.lblRecipient.Text = Master.oShipmentMDE.GroupBy(x => x.recipient).Count().ToString();
                        this.lblCODAccount.Text = Master.oShipmentMDE
                            .GroupBy(x => x.codAccountId).Where(x => !string.IsNullOrWhiteSpace(x.Key)).Count().ToString();
                    }
                }
                else
                {
                    // Same flow as the other dialog variant, used when the new license-plate
                    // feature is off.
                    var LicensePlate = new frmLicensePlate();
                    LicensePlate.Tag = Master.oCreateShipmentRs.consignmentNo;
                    LicensePlate.chkPrintLabel.Checked = !easyShipFullLabel;
                    frmLicensePlate._isAddService = Master.oCreateShipmentRs.isAddService;
                    LicensePlate.ShowDialog();
                    LicensePlate.Dispose();

                    this.easyShipFullLabel = false;
                    if (LicensePlate.DialogResult == DialogResult.OK)
                    {
                        datasource = new BindingSource();
                        datasource.DataSource = Master.oShipmentMDE;
                        this.DataGridView1.AutoGenerateColumns = false;
                        this.DataGridView1.DataSource = datasource;
                        this.DataGridView1.Refresh();
                        this.DataGridView1.ClearSelection();
                        this.lblBoxes.Text = Master.oShipmentMDE.Sum(x => x.QTY).ToString();
                        this.lblSender.Text = Master.oShipmentMDE.GroupBy(x => x.sender).Count().ToString();
                        this.lblRecipient.Text = Master.oShipmentMDE.GroupBy(x => x.recipient).Count().ToString();
                        this.lblCODAccount.Text = Master.oShipmentMDE
                            .GroupBy(x => x.codAccountId).Where(x => !string.IsNullOrWhiteSpace(x.Key)).Count().ToString();
                    }
                }
                // Returns true once creation succeeded, whatever the dialog result was.
                _log.Info("End SaveShipment");
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed member-price fetch, is logged in full and its
                // message is shown, and the method returns false.
                _log.Error("SaveShipment Error " + ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
