/*
 * Looks up a shipment order from a scanned QR code or from the sender-phone, receiver-phone and
 * box-number fields, then copies the result into the shared static state on Models.Master for
 * later screens to use. Pressing Enter in the QR box or clicking the search button both run
 * GetDataEasyShip, which checks the scan format and pulls the "cons" query value out of a URL
 * scan. It then posts the request to the CMS API and rejects a consignment that is already
 * recorded. A single match rebuilds oShipment, the parcel and goods details, may redirect the
 * recipient to an SCL shop and checks the COD account's billing data; several matches open
 * frmCMSDesc instead. A non-empty result closes the form with OK, while an exception sets Cancel.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Models.Shipment;
using WinPos.Log;
using System.Globalization;
using System.Configuration;

namespace WinPos.Views
{
    public partial class frmCMS
    {
        /// <summary>
        /// One logger is shared by all instances and tagged with this class's type, so every lookup
        /// request, response and error goes to the same log category.
        /// </summary>
        private static readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A fixed en-US culture is used for parsing the COD account's RegisterDate and StatusDate
        /// text, so the parse does not depend on the machine's regional settings.
        /// </summary>
        private static readonly CultureInfo _enUS = new CultureInfo("en-US");

        /// <summary>
        /// Being public and static, this value is visible outside the form and shared by all
        /// instances. It is cleared on each load and read again after the result list dialog
        /// returns OK.
        /// </summary>
        public static string _orderNumber = string.Empty;

        public frmCMS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clearing the static order number here keeps a choice left from an earlier opening of
        /// this form from matching a record in a new list.
        /// </summary>
        private void frmCMS_Load(System.Object sender, System.EventArgs e)
        {
            _orderNumber = string.Empty;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {

            // The guard passes when any one of the three search fields has text, and the QR box is
            // not checked at all. The Enter path from the QR box does not pass through this check.
            if (string.IsNullOrWhiteSpace(txtSenderPhone.Text) && string.IsNullOrWhiteSpace(txtReceiverPhone.Text) && string.IsNullOrWhiteSpace(txtBox.Text))
            {
                MessageBox.Show("กรุณาสแกน QR Code หรือกรอกข้อมูลก่อน", "ไม่พบข้อมูลที่ค้นหา", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            GetDataEasyShip();
        }
        private void txtQRCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that the Enter key produces, so a scanner that
            // ends its input with Enter starts the lookup without a click.
            if (e.KeyChar == Strings.Chr(13))
            {
                GetDataEasyShip();
            }
        }
        private void GetDataEasyShip()
        {
            var isFullLabel = false;
            // Splitting on single spaces turns a full label scan into several tokens. The
            // upper-casing affects only this count, not the text sent later.
            var scanArray = txtQRCode.Text.ToUpper().Split(' ');
            // Split always returns at least one element, so empty text counts as one token. Only
            // 1, 3 or 4 tokens pass. For example "X1 A B" gives 3 and is accepted as a full label,
            // while "X1 A" gives 2 and is rejected.
            if ((scanArray.Count() == 0 || scanArray.Count() > 4) || scanArray.Count() == 2)
            {
                MessageBox.Show("พบข้อมูล Scan QR มี Format ไม่ถูกต้อง :[ " + txtQRCode.Text + " ]", "พบ QR ไม่สมบูรณ์", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A single token is a plain code; three or four tokens mark a full label, and that
            // flag is stored on the shipment later.
            if (scanArray.Count() == 1)
            {
                isFullLabel = false;
            }
            else
            {
                // Only the first token is kept, taken from the original text rather than from
                // scanArray, so its case is preserved. That matters because the "cons" check below
                // matches lower case only.
                txtQRCode.Text = txtQRCode.Text.Split(' ')[0];
                isFullLabel = true;
            }

            // A scan that contains "cons" is treated as a URL whose query holds the consignment
            // value. For example, a query of "?cons=AB12" turns the text into "AB12".
            if (txtQRCode.Text.IndexOf("cons") > -1)
            {
                Uri qrUri;
                // Text that contains "cons" but does not parse as an absolute URI is rejected
                // before any request is made.
                if (!Uri.TryCreate(txtQRCode.Text.Trim(), UriKind.Absolute, out qrUri))
                {
                    MessageBox.Show("ไม่พบข้อมูล Consignment", "Consignment Not Found", MessageBoxButtons.OK);
                    return;
                }
                // The value returned for a missing "cons" key is caught by the blank check that
                // follows, which shows the same not-found message.
                txtQRCode.Text = HttpUtility.ParseQueryString(qrUri.Query).Get("cons");
                if (string.IsNullOrWhiteSpace(txtQRCode.Text))
                {
                    MessageBox.Show("ไม่พบข้อมูล Consignment", "Consignment Not Found", MessageBoxButtons.OK);
                    return;
                }
            }

            // The QR code and the three search fields are all trimmed and sent together, so a
            // search by phone or box number sends whatever is left in the QR box, even an empty
            // string.
            var review = new GetDataEasyShipRq()
            {
                qrcode = txtQRCode.Text.Trim(),
                search_order_no = txtBox.Text.Trim(),
                search_receiver_mobile = txtReceiverPhone.Text.Trim(),
                search_sender_mobile = txtSenderPhone.Text.Trim()
            };
            var response = new GetDataEasyShipRs();
            var json = JsonConvert.SerializeObject(review);

            try
            {
                // Both helpers are disposed at the end of the using block, including on each early
                // return inside it.
                using (var api = new Common.WebAPIUtil())
                using (var objConf = new Config())
                {
                    log.Info("Request API CMS : " + json);
                    // The v1 endpoint is the default; the ParcelEasyShip feature switches the
                    // request to v5.
                    var url2 = objConf.getCMSWebAPIAddress() + "/v1/scanqrcode";
                    // The same flag also decides whether parcel detail is built below, so the
                    // endpoint and that block stay in step.
                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.ParcelEasyShip))
                    {
                        url2 = objConf.getCMSWebAPIAddress() + "/v5/scanqrcode";
                    }

                    // The request is posted with the CMS application id and key; the raw response
                    // is logged on the next line before any parsing.
                    var postBody = api.WebApiHelper(url2, json, objConf.getAppIDCMS(), objConf.getAppKeyCMS(), true);
                    log.Info("Response API CMS : " + postBody);

                    // An empty or whitespace body is treated as no match found, not as an error.
                    if (string.IsNullOrWhiteSpace(postBody))
                    {
                        MessageBox.Show("ไม่พบข้อมูลที่ต้องการค้นหา", "Order Not Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    response = (GetDataEasyShipRs)JsonConvert.DeserializeObject(postBody, typeof(GetDataEasyShipRs));
                    // Only exactly one record goes straight to filling the shipment. Any other
                    // count, including zero, goes to the selection dialog in the else branch.
                    if (response.res != null && response.res.info.Count == 1)
                    {

                        var eShipInfo = response.res.info.FirstOrDefault();
                        // The duplicate check runs before oShipment is replaced below. Stopping
                        // here leaves the previous shared shipment untouched.
                        var ht1 = new Hashtable { { "consignmentNo", eShipInfo.consignment_no }, { "userId", Models.Master.oUser.UserID } };
                        // The user id and the consignment number of the match are queried on the
                        // ApiUrl service for this branch. A non-null consignmentDetail means the
                        // consignment already exists, so the lookup stops.
                        var rp = api.GetWebAPI<GetDataByConsignment>(
           ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Shipment", "GetDataByConsignment", objConf.getAppIDServerless(), objConf.getAppKeyServerless(), Models.Master.oProfile.branchId, ht1);
                        if (rp != null && rp.consignmentDetail != null)
                        {

                            MessageBox.Show("พบข้อมูล Consignment No : " + eShipInfo.consignment_no + " นี้อยู่ในระบบแล้ว", "พบข้อมูลซ้ำ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        var source = eShipInfo.source.ToUpper();
                        // Source "CON" (in any case) is shown as "EasyShip"; every other source
                        // keeps its original text. The value ends up in the remark.
                        var cmsDesc = eShipInfo.source.ToUpper() == "CON" ? "EasyShip" : eShipInfo.source; // default

                        // A fresh model replaces any earlier shipment, so fields not set below
                        // fall back to the model's defaults and nothing carries over from the
                        // previous scan.
                        Models.Master.oShipment = new Models.Master.ShipmentModel();
                        Models.Master.oShipment.branchId = Models.Master.oProfile.branchId;
                        Models.Master.oShipment.consignmentNo = eShipInfo.consignment_no;
                        Models.Master.oShipment.senderName = eShipInfo.sender_name;
                        // The country code is stripped from the sender mobile so that it is stored
                        // in local form.
                        Models.Master.oShipment.senderMobile1 = PhoneNoExtension.RemoveCountryCode(eShipInfo.sender_mobile);
                        Models.Master.oShipment.senderEmail = eShipInfo.sender_email;
                        Models.Master.oShipment.recipientName = eShipInfo.recipient_name;
                        Models.Master.oShipment.easyShipFullLabel = isFullLabel;

                        // This is reset to null before the feature check, so a detail from a
                        // previous scan cannot survive when the ParcelEasyShip feature is off.
                        Models.Master.easyShipParcelDetail = null;
                        if (FeatureSettingExtensions.FeatureActive(FeatureNames.ParcelEasyShip))
                        {

                            // Blank dimensions and weight become "0", a missing type id becomes
                            // "0" and a missing description becomes an empty string, so the detail
                            // never holds null for these fields.
                            Models.Master.easyShipParcelDetail = new Models.Master.EasyShipParcelDetail()
                            {
                                parcel_type_id = eShipInfo?.parcel_type_id ?? "0",
                                parcel_type_desc = eShipInfo?.parcel_type_desc ?? "",
                                height = string.IsNullOrWhiteSpace(eShipInfo?.height) ? "0" : eShipInfo.height,
                                length = string.IsNullOrWhiteSpace(eShipInfo?.length) ? "0" : eShipInfo.length,
                                width = string.IsNullOrWhiteSpace(eShipInfo?.width) ? "0" : eShipInfo.width,
                                weight = string.IsNullOrWhiteSpace(eShipInfo?.weight) ? "0" : eShipInfo.weight
                            };
                        }


                        // This is reset to null for the same reason as the parcel detail above.
                        Models.Master.easyShipGoodsDetail = null;
                        if (FeatureSettingExtensions.FeatureActive(FeatureNames.GoodsDetail))
                        {
                            // Goods detail is built only when the order carries a COD amount. The
                            // type label and unit are fixed text, and a missing quantity becomes
                            // 0.
                            if (!String.IsNullOrWhiteSpace(eShipInfo.cod_amount))
                            {
                                Models.Master.easyShipGoodsDetail = new Models.Master.EasyShipGoodsDetail()
                                {
                                    GoodsProductName = eShipInfo?.product_name ?? string.Empty,
                                    GoodsProductPrice = eShipInfo?.product_price.ToString() ?? string.Empty,
                                    GoodsType = "ไซส์",
                                    GoodsTypeDetail = eShipInfo.product_size ?? string.Empty,
                                    GoodsColor = eShipInfo.product_color ?? string.Empty,
                                    GoodsQty = (int)(eShipInfo.product_quantity ?? 0),
                                    GoodsUnit = "ชิ้น"
                                };
                            }
                        }

                        // The comparison ignores case. For SCL shipments the recipient number goes
                        // into the second mobile slot, and for every other type it goes into the
                        // first.
                        if (eShipInfo.shipment_type.ToUpper() == "SCL")
                        {
                            Models.Master.oShipment.recipientMobile2 = PhoneNoExtension.RemoveCountryCode(eShipInfo.recipient_mobile);
                        }
                        else
                        {
                            Models.Master.oShipment.recipientMobile1 = PhoneNoExtension.RemoveCountryCode(eShipInfo.recipient_mobile);
                        }

                        // ToReplacePrefix is applied to the tambon, amphur and province values,
                        // and the cleaned district is used together with the zip code to find the
                        // postal code id.
                        var recipientDistrict = eShipInfo.recipient_tambon.ToReplacePrefix();
                        var recipientAmphur = eShipInfo.recipient_amphur.ToReplacePrefix();
                        var recipientProvince = eShipInfo.recipient_province.ToReplacePrefix();
                        var recipientPostalCodeID = eShipInfo.recipient_zipcode.GetPostalCodeID(recipientDistrict);

                        Models.Master.oShipment.recipientAddress1 = eShipInfo.recipient_address;
                        Models.Master.oShipment.recipientAddress2 = eShipInfo.recipient_address2;
                        Models.Master.oShipment.recipientAmphur = recipientAmphur;
                        Models.Master.oShipment.recipientDistrict = recipientDistrict;
                        Models.Master.oShipment.recipientProvince = recipientProvince;
                        Models.Master.oShipment.recipientPostalCode = eShipInfo.recipient_zipcode;
                        Models.Master.oShipment.recipientPostalCodeID = recipientPostalCodeID;

                        // The COD amount text is parsed into a number here, while the raw account
                        // id is stored alongside it unchanged.
                        Models.Master.oShipment.codAmount = ParseUtil.ParseStringToFormatNumberDouble(eShipInfo.cod_amount);
                        Models.Master.oShipment.codAccountId = eShipInfo.cod_account_id;
                        Models.Master.oShipment.shipmentType = eShipInfo.shipment_type;
                        Models.Master.oShipment.cmsOrderNo = eShipInfo.order_number;
                        // The default remark is order number and description joined by ";", for
                        // example "A123;EasyShip". The SCL branch below can replace it.
                        Models.Master.oShipment.remark = eShipInfo.order_number + ";" + cmsDesc;
                        Models.Master.oShipment.sclLocation = eShipInfo.scl_location;
                        Models.Master.oShipment.isValid = eShipInfo.is_valid;

                        // The shop lookup runs only for SCL shipments that carry both a shop
                        // location and an order number; otherwise the address from the order
                        // stands.
                        if (eShipInfo.shipment_type.ToUpper() == "SCL" && !string.IsNullOrWhiteSpace(eShipInfo.scl_location) && !string.IsNullOrWhiteSpace(eShipInfo.order_number))
                        {
                            var reqModel = new ReqSearchSCLShopModel();
                            reqModel.keyword = eShipInfo.scl_location;
                            var json2 = JsonConvert.SerializeObject(reqModel);
                            var url3 = ConfigurationManager.AppSettings["SCLAPIUrl"].ToString();

                            // This call uses the general application id and key rather than the
                            // CMS pair used for the scan request.
                            var historyAPI = api.WebApiHelper(url3, json2, objConf.getAppID(), objConf.getAppKey(), true);
                            // Returning here leaves oShipment already replaced and partly filled,
                            // and the form stays open with DialogResult unchanged.
                            if (string.IsNullOrWhiteSpace(historyAPI))
                            {
                                MessageBox.Show("ไม่พบข้อมูลสาขา, กรุณาลองค้นหาด้วยคำอื่นอีกครั้ง", "ไม่พบข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            var history = (ResSearchSCLShopModel)JsonConvert.DeserializeObject(historyAPI, typeof(ResSearchSCLShopModel));
                            // When no shop location is returned, the recipient fields keep the
                            // address from the order.
                            if (history != null && history.Location != null && history.Location.Count > 0)
                            {
                                var shopData = history.Location.FirstOrDefault();

                                // The postal code id is matched by the Thai subdistrict name and
                                // the postal code together; when nothing matches, the id is null.
                                var recipientPostalCodeId = Models.Master.oMasterData.PostalCode.Find(x => x.district == shopData.Address.SubDistrict.Th && x.postalCode == shopData.Address.PostalCode)?.postalCodeId;
                                // This replaces the counter's own branch set when oShipment was made with the shop
                                // code.
                                Models.Master.oShipment.branchId = shopData.Address.Code;
                                // The shop's mobile becomes the recipient's first mobile, and the
                                // second mobile and the email are cleared, so the order's own
                                // recipient number no longer appears.
                                Models.Master.oShipment.recipientMobile1 = shopData.Address.Mobile.RemoveCountryCode();
                                Models.Master.oShipment.recipientMobile2 = "";
                                Models.Master.oShipment.recipientEmail = "";
                                SCLShopDisplayModel modelToModify = new SCLShopDisplayModel();
                                modelToModify.recipentRoad = "";
                                modelToModify.recipentContact = "";
                                Models.Master.oShipment.recipientAmphur = shopData.Address.District.Th;
                                Models.Master.oShipment.recipientDistrict = shopData.Address.SubDistrict.Th;
                                Models.Master.oShipment.recipientProvince = shopData.Address.Province.Th;
                                Models.Master.oShipment.recipientPostalCode = shopData.Address.PostalCode;
                                Models.Master.oShipment.recipientPostalCodeID = recipientPostalCodeId;
                                // The remark gains the SCL prefix and shop code, for example
                                // "SCL;S01;A123;EasyShip".
                                Models.Master.oShipment.remark = "SCL;" + shopData.Address.Code + ";" + eShipInfo.order_number + ";" + cmsDesc;

                            }
                        }

                        if (!string.IsNullOrWhiteSpace(eShipInfo.cod_account_id))
                        {
                            string digit = string.Empty;
                            // Only the digit characters are kept and passed with the full id. For
                            // example "AB-1234" gives "1234".
                            for (int i = 0; i < eShipInfo.cod_account_id.Length; i++)
                            {
                                if (ParseUtil.IsNumber(eShipInfo.cod_account_id[i].ToString()))
                                {
                                    digit += eShipInfo.cod_account_id[i].ToString();
                                }
                            }

                            var codAccounts = CODExtension.GetNewCODAccount(digit, eShipInfo.cod_account_id);
                            if (codAccounts != null && codAccounts.Rows.Count > 0)
                            {
                                // Among the returned rows, only one whose MemberNo equals the full
                                // account id exactly, with case counted, is used.
                                var codAccount = codAccounts.AsEnumerable().Where(x => x.Field<string>("MemberNo").Equals(eShipInfo.cod_account_id)).FirstOrDefault();
                                if (codAccount != null)
                                {
                                    // The account's customer group is stored on the shipment
                                    // whenever a matching row is found, before either billing
                                    // check.
                                    Models.Master.oShipment.codAccountGroup = ParseUtil.ParseObjectToString(codAccount["CustomerGroup"]);
                                    // The codpEnable check comes first; the codEnable and
                                    // isReqInfo path runs only when it is off.
                                    if (Models.Master.oMasterData.Profile.codpEnable)
                                    {
                                        var isValidBillingAddress = Convert.ToBoolean((codAccount["IsValidBillingAddress"] ?? "").ToString());
                                        if (!isValidBillingAddress)
                                        {
                                            // The dialog's static fields are filled before it is
                                            // shown; the customer type is set on the instance
                                            // instead. Any result other than OK stops the lookup,
                                            // and the form stays open.
                                            frmCreateBillingAddress frm = new frmCreateBillingAddress();
                                            frmCreateBillingAddress._memberId = ParseUtil.ParseObjectToString(codAccount["MemberID"]);
                                            frmCreateBillingAddress._memberNo = ParseUtil.ParseObjectToString(codAccount["MemberNo"]);
                                            frmCreateBillingAddress._memberName = ParseUtil.ParseObjectToString(codAccount["MemberName"]);
                                            frmCreateBillingAddress._emailAddress = ParseUtil.ParseObjectToString(codAccount["BillingEmail"]);
                                            frmCreateBillingAddress._memberBranchId = ParseUtil.ParseObjectToString(codAccount["BillingBranchCode"]);
                                            // The billing tax id is used when it is present;
                                            // otherwise the citizen id is passed in its place.
                                            frmCreateBillingAddress._taxId = !string.IsNullOrWhiteSpace(ParseUtil.ParseObjectToString(codAccount["BillingTaxID"])) ? ParseUtil.ParseObjectToString(codAccount["BillingTaxID"]) : ParseUtil.ParseObjectToString(codAccount["CitizenID"]);
                                            frmCreateBillingAddress._mobile = ParseUtil.ParseObjectToString(codAccount["PhoneNo"]);
                                            frmCreateBillingAddress._memberType = ParseUtil.ParseObjectToString(codAccount["BillingTaxID"]);
                                            frmCreateBillingAddress._citizenType = ParseUtil.ParseObjectToString(codAccount["CitizenType"]);
                                            frm._custType = ParseUtil.ParseObjectToString(codAccount["MemberType"]);
                                            frm.ShowDialog();
                                            if (frm.DialogResult != DialogResult.OK)
                                            {
                                                MessageBox.Show("ไม่สามารถชำระเงินได้ เนื่องจากบัญชี COD นี้ ยังไม่มีข้อมูลในการออกใบเสร็จฯ" + Environment.NewLine, "Error COD Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }
                                        }
                                    }
                                    else if (Models.Master.oMasterData.Profile.codEnable && Models.Master.oMasterData.Profile.isReqInfo)
                                    {
                                        var isValidBillingAddress = Convert.ToBoolean((codAccount["IsValidBillingAddress"] ?? "").ToString());
                                        if (!isValidBillingAddress)
                                        {
                                            // Here a missing billing address only shows a notice.
                                            // The lookup then continues and saves the member
                                            // record.
                                            frmShowDialogInformation frm = new frmShowDialogInformation("แจ้งเตือน!!!", "รบกวนลูกค้าเพิ่มข้อมูลเพื่อใช้ในการออกใบเสร็จฯ" + Environment.NewLine + "โดยการสแกน QR Code ที่ท้ายใบเสร็จ COD ด้วยค่ะ");
                                            frm.ShowDialog();
                                            Models.Master.oShipment.codAccountGroup = ParseUtil.ParseObjectToString(codAccount["CustomerGroup"]);
                                            var model = Models.Master.oMember;

                                            var saveMemberRq = new SaveMemberRq()
                                            {
                                                bankAccountName = ParseUtil.ParseObjectToString(codAccount["BankAccountName"]),
                                                bankAccountNickName = ParseUtil.ParseObjectToString(codAccount["BankAccountNickName"]),
                                                bankAccountNo = ParseUtil.ParseObjectToString(codAccount["BankAccountNo"]),
                                                bankBranch = ParseUtil.ParseObjectToString(codAccount["BankBranch"]),
                                                bankCode = ParseUtil.ParseObjectToString(codAccount["BankCode"]),
                                                bankName = ParseUtil.ParseObjectToString(codAccount["BankName"]),
                                                citizenId = ParseUtil.ParseObjectToString(codAccount["CitizenID"]),
                                                email = ParseUtil.ParseObjectToString(codAccount["Email"]),
                                                registerDate = ParseUtil.ParseStringToFormatDatetime(codAccount["RegisterDate"].ToString(), _enUS),
                                                statusDate = ParseUtil.ParseStringToFormatDatetime(codAccount["StatusDate"].ToString(), _enUS),
                                                isDefaultAccount = (codAccount["IsDefaultAccount"] ?? "").ToString() == "True",
                                                memberId = ParseUtil.ParseObjectToString(codAccount["MemberID"]),
                                                memberName = ParseUtil.ParseObjectToString(codAccount["MemberName"]),
                                                memberNo = ParseUtil.ParseObjectToString(codAccount["MemberNo"]),
                                                minimumSurcharge = ParseUtil.ParseStringToFormatNumberDouble((codAccount["MinimumSurcharge"] ?? "0").ToString()),
                                                phoneNo = ParseUtil.ParseObjectToString(codAccount["PhoneNo"])
                                            };

                                            // Non-blank dates on Models.Master.oMember override
                                            // the dates parsed from the account row, and the
                                            // status code and description come from that model as
                                            // well.
                                            if (!string.IsNullOrWhiteSpace(model.RegisterDate))
                                                saveMemberRq.registerDate = Convert.ToDateTime(model.RegisterDate);

                                            saveMemberRq.statusCode = Convert.ToInt32(model.StatusCode);

                                            if (!string.IsNullOrWhiteSpace(model.StatusDate))
                                                saveMemberRq.statusDate = Convert.ToDateTime(model.StatusDate);

                                            saveMemberRq.statusDesc = model.StatusDesc;
                                            saveMemberRq.surcharge = ParseUtil.ParseStringToFormatNumberDouble((codAccount["Surcharge"] ?? "0").ToString());

                                            // The json and url2 variables are reused here for the
                                            // SaveMember call to the ApiUrl service.
                                            json = JsonConvert.SerializeObject(saveMemberRq);

                                            url2 = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/SaveMember";
                                            var result = api.WebApiHelper(url2, json, objConf.getAppIDServerless(), objConf.getAppKeyServerless(), true);
                                            log.Info("saveMember : ******************************** End ******************************");

                                            var _saveMemberRs = (SaveMemberRs)JsonConvert.DeserializeObject(result, typeof(SaveMemberRs));
                                            // A failed save or a status other than "200" is only
                                            // logged; the lookup still goes on, and the form can
                                            // still close with OK.
                                            if (!(_saveMemberRs != null && _saveMemberRs.statusCode != null) ||
                                                !"200".Equals(_saveMemberRs.statusCode))
                                            {
                                                log.Error("Save MemberModel Error :" + json);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Each record is copied into a list for the selection dialog. The sender
                        // mobile has its country code stripped, but the recipient mobile is copied
                        // as received.
                        var description = new CMSDescription();
                        description.cmsDescriptions = new List<CMSDescriptionDetail>();

                        foreach (var item in response.res.info)
                        {
                            var tmpModel = new CMSDescriptionDetail();
                            tmpModel.source = item.source;
                            tmpModel.order_number = item.order_number;
                            tmpModel.batch_number = item.batch_number;
                            tmpModel.sender_name = item.sender_name;
                            tmpModel.sender_mobile = item.sender_mobile.RemoveCountryCode();
                            tmpModel.sender_email = item.sender_email;
                            tmpModel.recipient_name = item.recipient_name;
                            tmpModel.recipient_mobile = item.recipient_mobile;
                            tmpModel.recipient_email = item.recipient_email;
                            tmpModel.recipient_address = item.recipient_address;
                            tmpModel.recipient_address2 = item.recipient_address2;
                            tmpModel.recipient_tambon = item.recipient_tambon;
                            tmpModel.recipient_amphur = item.recipient_amphur;
                            tmpModel.recipient_province = item.recipient_province;
                            tmpModel.recipient_zipcode = item.recipient_zipcode;
                            tmpModel.cod_amount = item.cod_amount;
                            tmpModel.cod_account_id = item.cod_account_id;
                            tmpModel.remark = item.remark;
                            tmpModel.status = item.status;
                            tmpModel.is_valid = item.is_valid;
                            tmpModel.consignment_no = item.consignment_no;
                            description.cmsDescriptions.Add(tmpModel);
                        }

                        var frm = new frmCMSDesc();
                        // The list is handed over through a static field that is set before the
                        // dialog opens.
                        frmCMSDesc._cMSDescription = description;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            var recordCMSDesc = description.cmsDescriptions.Where(x => x.order_number == _orderNumber).FirstOrDefault();
                        }
                    }


                    // Any non-empty result closes the form with OK, after both the single-record
                    // path and the selection dialog, whatever result that dialog returned.
                    if (response.res != null && response.res.info.Count > 0)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }


            }
            catch (Exception ex)
            {
                // Any exception raised during the lookup is logged with its full text, and
                // DialogResult is set to Cancel.
                log.Error("GetDataEasyShip Error : " + ex);
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
