/*
 * Extension methods for a D2H scanning screen. They check a D2H number and its status, parse a
 * scanned QR text, and reject a package that is a duplicate or that breaks the COD, postal-code,
 * block, label or phone rules. They also fetch transit info, resolve the sender as a member, and
 * map a save request into a D2HDetail row. State is shared through the static D2HDto, and later
 * steps read what earlier ones stored: CurrentD2HHead, CurrentScanQR, CurrentScanResponse,
 * SelectedPackage and CurrentMemberLists. Most rule failures return false and either show a popup
 * alert or set CurrentScanQR.Success to false with a numeric FailCase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WinPos.Common;
using WinPos.Function;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.CMS;
using WinPos.Services.D2H;
using WinPos.Services.Base;
using static WinPos.Models.Master;
using WinPos.Const;

namespace WinPos.Extensions.D2H
{
    public static class D2HExtention
    {
        /// <summary>
        /// Shared file logger, keyed to the declaring type, used by the catch blocks of
        /// GetTransitInfo and GetD2HScannedMember.
        /// </summary>
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly Shipment _shipment = new Shipment();

        #region Scanned Extension
        ///<summary>
        /// ตรวจสอบ Package ที่ถูก Scan
        ///</summary>
        public static D2HScanResponse D2HScanQRRequest(this D2HScanRequest scanRequest)
        {
            try
            {
                // Hands the request straight to the scan API. Any failure is rethrown as a new
                // Exception that keeps only the original message.
                var response = D2HService.D2HScanAPI(scanRequest);
                return response;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static bool D2HCheckConsignmentPackageDuplicate(this string consignment, int packageNo)
        {
            // A package is a duplicate only when both the consignment number and the package
            // number match an entry in CurrentD2HDetail. If that list is null, nothing counts as a
            // duplicate.
            var currentScanPackage = D2HDto.CurrentD2HDetail?.FirstOrDefault(x => x.ConsignmentNo == consignment && x.PackageNo == packageNo);

            if (currentScanPackage != null)
            {
                string content = $"พบข้อมูล Consignment No: {consignment} / Package No: {packageNo}|นี้มีอยู่ในระบบแล้ว";
                string msg = "พบข้อมูล Package ซ้ำ";
                StringExtension.PopupAlert(content, msg);

                // Writes into CurrentScanQR, so ValidateCurrentScanQR must have set it first, as
                // D2HCheckVerifyScanning does.
                D2HDto.CurrentScanQR.Success = false;
                D2HDto.CurrentScanQR.FailCase = 3;

                return true;
            }

            return false;
        }

        public static bool D2HFindD2HNo(this string d2hNo)
        {
            // Looks the D2H head up through the service on every call, and alerts and returns
            // false when no head is found.
            var d2hHead = D2HHeadService.GetD2HHeadByD2HNo(d2hNo);

            if (d2hHead == null)
            {
                string content = "ไม่พบข้อมูล D2H No. : " + d2hNo + " กรุณาระบุเลข D2HNo. ใหม่อีกครั้ง";
                string msg = "ไม่พบ D2HNo. ในระบบ";
                StringExtension.PopupAlert(content, msg);
                return false;
            }

            // Replaces the cached head only when its number differs, so a head already loaded
            // under the same number is kept and not refreshed.
            if (D2HDto.CurrentD2HHead?.D2HNo != d2hNo)
            {
                D2HDto.CurrentD2HHead = d2hHead;
            }

            return true;
        }

        public static bool D2HAllowScan(this string d2hNo)
        {
            // Checks the head cached by D2HFindD2HNo, not the argument; d2hNo appears only in the
            // alert text. With no head loaded, scanning is allowed.
            var d2hHead = D2HDto.CurrentD2HHead;

            if (D2HDto.CurrentD2HHead != null)
            {
                if (d2hHead.Status == "Completed")
                {
                    string content = $"พบข้อมูล D2H No. : {d2hNo} ปิดงานเสร็จสิ้นไปแล้ว โดย User : {d2hHead.CreateBy} ในช่วงเวลา : {d2hHead.CreateDate:dd/MM/yyy HH:mm:ss}";
                    string msg = "พบ D2H เสร็จสิ้น";
                    StringExtension.PopupAlert(content, msg);
                    return false;
                }

                if (d2hHead.Status == "Deleted")
                {
                    string content = $"พบข้อมูล D2H No. : {d2hNo} ถูกยกเลิกไปแล้ว โดย User : {d2hHead.CreateBy} ในช่วงเวลา : {d2hHead.CreateDate:dd/MM/yyy HH:mm:ss}";
                    string msg = "พบ D2H ยกเลิก";
                    StringExtension.PopupAlert(content, msg);
                    return false;
                }
            }

            return true;
        }

        public static bool ValidateCurrentScanQR(this string currentScan)
        {
            // Splits on single spaces. One part is an old label; three or four parts are the
            // current format, where parts 1 and 2 must be integers and any fourth part is ignored.
            // For example "ABC123 2 5" gives package 2 of 5, "ABC123" gives package 1 of 1 with
            // OldLabel set, and "ABC123 2" is rejected.
            List<string> prepQRList = new List<string>(currentScan.Split(' '));

            if (prepQRList.Count == 0 || prepQRList.Count > 4 || prepQRList.Count == 2
                || (prepQRList.Count > 2 && (!int.TryParse(prepQRList[1], out _) || !int.TryParse(prepQRList[2], out _))))
            {
                string content = "พบข้อมูล Scan QR มี Format ไม่ถูกต้อง :[ " + currentScan + " ]";
                string msg = "พบ QR ไม่สมบูรณ์";
                StringExtension.PopupAlert(content, msg);

                // Format errors set FailCase 0 and leave Success untouched.
                D2HDto.CurrentScanQR.FailCase = 0;
                return false;
            }
            else if (prepQRList.Count == 1)
            {
                //QR Code เดิม แสกน Consignment เพียงอย่างเดียว
                D2HDto.CurrentScanQR = new D2HScanQR()
                {
                    ConsignmentNo = prepQRList[0],
                    PackageNo = 1,
                    TotalPackage = 1,
                    SIPDate = DateTime.Now,
                    OldLabel = true
                };

                return true;
            }
            else
            {
                //QR Code Model 4 Format
                D2HDto.CurrentScanQR = new D2HScanQR()
                {
                    ConsignmentNo = prepQRList[0],
                    PackageNo = int.Parse(prepQRList[1]),
                    TotalPackage = int.Parse(prepQRList[2]),
                    SIPDate = DateTime.Now,
                    OldLabel = false
                };

                return true;
            }
        }

        public static bool D2HCheckVerifyD2HNo(this string d2HNo)
        {
            // Order matters: D2HFindD2HNo loads CurrentD2HHead, and D2HAllowScan reads that head.
            if (!d2HNo.D2HFindD2HNo()) 
            { 
                return false; 
            }
            if (!d2HNo.D2HAllowScan())
            {
                return false;
            }

            return true;
        }

        public static bool D2HCheckVerifyScanning(this string currentScan)
        {
            // Must run first, because it builds CurrentScanQR, and the duplicate check below reads
            // that object.
            bool isPassedBarcode = currentScan.ValidateCurrentScanQR();

            if (!isPassedBarcode)
            {
                return false;
            }

            bool isD2HDuplicated = D2HDto.CurrentScanQR.ConsignmentNo.D2HCheckConsignmentPackageDuplicate(D2HDto.CurrentScanQR.PackageNo);

            if (isD2HDuplicated)
            {
                return false;
            }

            return true;
        }

        public static bool D2HCheckVerifyResponse(this ScanQRCodeDetails scanned)
        {
            try
            {
                // Resets CurrentScanPackage for each response before the checks run.
                D2HDto.CurrentScanPackage = new D2HPackage();

                //Case COD
                decimal codAmount = Convert.ToDecimal(string.IsNullOrWhiteSpace(scanned.CODAmount) ? "0" : scanned.CODAmount);

                if (codAmount > 0)
                {
                    // A COD parcel needs an account ID, and VerifyCODAccount must accept it for
                    // this sender mobile; otherwise FailCase 6.
                    if ((string.IsNullOrWhiteSpace(scanned.CODAccountID)) || (!scanned.SenderMobile.VerifyCODAccount(scanned.CODAccountID)))
                    {
                        D2HDto.CurrentScanQR.Success = false;
                        D2HDto.CurrentScanQR.FailCase = 6;
                        return false;
                    }
                }

                //Case Postal Code
                var postalId = D2HDto.CurrentScanResponse.D2HMde?.RecipientPostalCodeID;

                // When the response holds no postal code ID, one is looked up from the recipient
                // postal code and tambon. If found, it is written back into the response so later
                // steps see it.
                if (!postalId.HasValue)
                {
                    string checkPostalId = scanned.RecipientPostalCode.GetPostalCodeID(scanned.RecipientTambon);

                    if (!string.IsNullOrWhiteSpace(checkPostalId))
                    {
                        postalId = Convert.ToInt32(checkPostalId);
                        D2HDto.CurrentScanResponse.D2HMde.RecipientPostalCodeID = postalId;
                    }
                }

                // A missing ID becomes an empty string here. Result 1 maps to FailCase 4 and
                // result 2 to FailCase 7; any other result passes.
                var verifyPostalResp = postalId.ToString().VerifyPostalCodeID();

                if (verifyPostalResp == 1)
                {
                    D2HDto.CurrentScanQR.Success = false;
                    D2HDto.CurrentScanQR.FailCase = 4;
                    return false;
                }

                if (verifyPostalResp == 2)
                {
                    D2HDto.CurrentScanQR.Success = false;
                    D2HDto.CurrentScanQR.FailCase = 7;
                    return false;
                }

                string block0 = string.Empty;

                // GetBlock returns true and fills block0 with the alert text when the recipient
                // postal code is blocked; this gives FailCase 8.
                if (PostalCodeService.GetBlock(scanned.RecipientPostalCode, false, ref block0))
                {
                    block0.PopupAlert("แจ้งเตือน");
                    D2HDto.CurrentScanQR.Success = false;
                    D2HDto.CurrentScanQR.FailCase = 8;
                    return false;
                }

                //Case API TransitInfo update nullvalue
                if (!string.IsNullOrWhiteSpace(D2HDto.SelectedPackage?.packageType))
                {
                    var d2hScannedMember = GetD2HScannedMember(scanned.SenderMobile, scanned.SenderName, scanned.CODAccountID);
                    var serviceCode = ShipmentService.GetServiceCode(postalId.ToString(), D2HDto.SelectedPackage.packageType, d2hScannedMember);

                    var request = new LicensePlateRequest
                    {
                        BranchId = oProfile.branchId,
                        SenderPostalCode = oProfile.senderPostalCode,
                        SenderProvince = null, //Hardcode เพราะไม่ได้มาจาก User Input 
                        RecipientPostalCode = scanned.RecipientPostalCode,
                        RecipientProvince = scanned.RecipientProvince,
                        RecipientDistrict = scanned.RecipientAmphur,
                        RecipientSubDistrict = scanned.RecipientTambon,
                        RecipientAddress = scanned.RecipientAddress1,
                        ConsignmentNo = scanned.ConsignmentNo,
                        ServiceCode = serviceCode,
                        EstDelDate = null //Hardcode เพราะไม่ได้มาจาก User Input 
                    };

                    var transitInfoResp = D2HShipmentService.GetTransitInfoAPI(request);
                    D2HDto.CurrentScanResponse.CMSAPI.RouteCode = transitInfoResp?.DCZone;
                    D2HDto.CurrentScanResponse.CMSAPI.DCCode = transitInfoResp?.DCCode;
                    D2HDto.CurrentScanResponse.CMSAPI.DCZone = transitInfoResp?.DCZone;
                    D2HDto.CurrentScanResponse.CMSAPI.LinehualRoute = transitInfoResp?.LinehualRoute;
                    D2HDto.CurrentScanResponse.CMSAPI.BatchType = transitInfoResp?.BatchType;
                    D2HDto.CurrentScanResponse.CMSAPI.ServiceCode = transitInfoResp?.ServiceCode;
                }

                //Case Old Label
                if (D2HDto.CurrentScanQR.OldLabel)
                {
                    D2HDto.CurrentScanQR.Success = false;
                    D2HDto.CurrentScanQR.FailCase = 1;
                    return false;
                }

                //Case Invalid Phone
                if (!scanned.SenderMobile.CheckValid())
                {
                    D2HDto.CurrentScanQR.Success = false;
                    D2HDto.CurrentScanQR.FailCase = 5;
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the same transit request as D2HCheckVerifyResponse but returns the reply instead
        /// of storing it. It returns null when no package type is selected or when any step throws,
        /// in which case the error is logged.
        /// </summary>
        public static D2HTransitInfo GetTransitInfo(this ScanQRCodeDetails scanned) 
        {
            try
            {
                //Case API TransitInfo update nullvalue
                if (string.IsNullOrWhiteSpace(D2HDto.SelectedPackage?.packageType)) return null;

                // A missing postal code ID becomes 0 and is sent as "0" to the service-code
                // lookup.
                int postalId = D2HDto.CurrentScanResponse.D2HMde.RecipientPostalCodeID.GetValueOrDefault();
                var d2hScannedMember = GetD2HScannedMember(scanned.SenderMobile, scanned.SenderName, scanned.CODAccountID);
                var serviceCode = ShipmentService.GetServiceCode(postalId.ToString(), D2HDto.SelectedPackage.packageType, d2hScannedMember);

                var request = new LicensePlateRequest
                {
                    BranchId = oProfile.branchId,
                    SenderPostalCode = oProfile.senderPostalCode,
                    SenderProvince = null, //Hardcode เพราะไม่ได้มาจาก User Input 
                    RecipientPostalCode = scanned.RecipientPostalCode,
                    RecipientProvince = scanned.RecipientProvince,
                    RecipientDistrict = scanned.RecipientAmphur,
                    RecipientSubDistrict = scanned.RecipientTambon,
                    RecipientAddress = scanned.RecipientAddress1,
                    ConsignmentNo = scanned.ConsignmentNo,
                    ServiceCode = serviceCode,
                    EstDelDate = null //Hardcode เพราะไม่ได้มาจาก User Input 
                };

                var transitInfoResp = D2HShipmentService.GetTransitInfoAPI(request);
                return transitInfoResp;
            }
            catch (Exception ex)
            {
                _log.Error("frmD2H.GetTransitInfoAPI: " + ex.Message);
                return null;
            }
        }

        public static bool D2HCheckVerifySubmitting(this ScanQRCodeDetails scanned, decimal weight)
        {
            //Case Wait for Wgeight
            if (!weight.VerifyPackageWeight()) 
            { 
                return false; 
            }

            //Case Blocklist Package Blocked by RecipientPostalCode
            var d2hScannedMember = GetD2HScannedMember(scanned.SenderMobile, scanned.SenderName, scanned.CODAccountID);

            // Individual members, and members whose upper-cased tier is in SkipWaterGateTierList,
            // skip the postal-code block check entirely.
            if (d2hScannedMember.IsIndividual || TierConst.SkipWaterGateTierList.Contains(d2hScannedMember.Tier.ToUpper()))
            {
                return true;
            }

            // Checks whether the selected package type may go to this recipient postal code, and
            // alerts with the package description when it is blocked.
            if (D2HDto.SelectedPackage.packageType.BlockByPostalCode(scanned.RecipientPostalCode))
            {
                string content = "รหัสไปรษณีย์นี้ไม่สามารถจัดส่งพัสดุ [ " + D2HDto.SelectedPackage.packageType.GetPackageDescription() + " ] ได้";
                StringExtension.PopupAlert(content, "แจ้งเตือน");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves a sender by mobile number, using CurrentMemberLists as a cache. Cached members
        /// are returned as they are unless the COD account differs.
        /// </summary>
        public static D2HScannedMember GetD2HScannedMember(this string mobile, string memberName, string codAccount)
        {
            var memberInMem = D2HDto.CurrentMemberLists?.FirstOrDefault(x => x.MobileNo == mobile);

            try
            {
                if (memberInMem is null)
                {
                    // IsIndividual is true when any member price row in the master data has this
                    // mobile number, and IsRasRebate comes from the first such row, or false if
                    // there is none.
                    var memberPrice = oMasterData.memberPrice.Where(x => x.mobileNo == mobile);
                    memberInMem = new D2HScannedMember()
                    {
                        MobileNo = mobile,
                        MemberName = memberName,
                        IsIndividual = memberPrice != null ? memberPrice.Any() : false,
                        IsRasRebate = memberPrice?.FirstOrDefault()?.isRasRebate ?? false,
                        IndividualServiceCode = mobile.GetIndividualServiceCode(),
                        Tier = mobile.GetTier()
                    };

                    var cod = mobile.GetCOD(codAccount);
                    // COD fields are filled only when GetCOD finds an account; otherwise they keep
                    // their defaults.
                    if (cod != null)
                    {
                        memberInMem.MemberID = cod.MemberID;
                        memberInMem.CODAccountID = cod.AccountCode;
                        memberInMem.CODType = cod.codType;
                        memberInMem.CODAccountName = cod.AccountName;
                        memberInMem.CODAccountGroup = cod.CustomerGroup;
                        memberInMem.CODPercent = (decimal)cod.Surcharge;
                    }

                    // The new member is cached so later calls, and ConvertToD2HDetail, find it by
                    // mobile.
                    D2HDto.CurrentMemberLists.Add(memberInMem);
                }
                else if (memberInMem.CODAccountID != codAccount)
                {
                    var cod = mobile.GetCOD(codAccount);
                    if (cod != null)
                    {
                        foreach (var member in D2HDto.CurrentMemberLists)
                        {
                            if (member.MobileNo != mobile) continue;

                            member.MemberID = cod.MemberID;
                            member.CODAccountID = cod.AccountCode;
                            member.CODType = cod.codType;
                            member.CODAccountName = cod.AccountName;
                            member.CODAccountGroup = cod.CustomerGroup;
                            member.CODPercent = (decimal)cod.Surcharge;
                            memberInMem = member;
                        }
                    }
                }

                return memberInMem;
            }
            catch (Exception ex)
            {
                _log.Error("frmD2H.D2HGetScannedMember: " + ex.Message);
                // On failure, returns whatever memberInMem held at that point: the cached member,
                // a new member that was not cached, or null.
                return memberInMem;
            }
        }

        /// <summary>
        /// Maps a save request into the D2HDetail row, with ID set to the given scan item ID. It
        /// reads CurrentD2HHead, CurrentScanQR, CurrentScanResponse and SelectedPackage from
        /// D2HDto, and it expects the sender to be cached already by GetD2HScannedMember.
        /// </summary>
        public static D2HDetail ConvertToD2HDetail(this D2HSaveScanRequest scanned, int d2hScanItemId)
        {
            //ลูกค้า COD -----------------------------------------------------------------------------------
            var d2hScannedMember = D2HDto.CurrentMemberLists.FirstOrDefault(x => x.MobileNo == scanned.D2HMde.SenderMobileNo);
            string codAccountID = string.Empty;
            string codType = string.Empty;
            decimal codPercent = 0;

            // COD account, type and percent are copied from the cached member only when the COD
            // amount is above 0; otherwise they stay empty and 0.
            if ((scanned.D2HCod?.CODAmount ?? 0) > 0)
            {
                codAccountID = d2hScannedMember.CODAccountID;
                codType = d2hScannedMember.CODType;
                codPercent = d2hScannedMember.CODPercent;
            }

            //Find PostalCode Unformat
            string recipientPostalCodeId = scanned.D2HMde.RecipientPostalCodeID.ToString();
            // Turns the stored postal code ID back into its postal code text, or an empty string
            // when no info is found.
            string recipientPostalCode = (PostalCodeExtension.GetPostalCodeInfo(recipientPostalCodeId)?.postalCode) ?? string.Empty;

            // PackageNo comes from the last parsed QR and not from the request. CreatedShipment
            // starts false, and SIPDate is set to the moment of conversion.
            var saveData = new D2HDetail()
            {
                ID = d2hScanItemId,
                D2HNo = D2HDto.CurrentD2HHead.D2HNo,
                CreatedShipment = false,
                ConsignmentNo = scanned.D2HScanItem.ConsignmentNo,
                PackageNo = D2HDto.CurrentScanQR.PackageNo,
                CMSOrderNo = D2HDto.CurrentScanResponse.CMSAPI?.OrderNo,
                PackageID = D2HDto.SelectedPackage.packageType,
                MerchantID = D2HDto.CurrentScanResponse.CMSAPI?.MerchantID,
                PayerID = D2HDto.CurrentScanResponse.CMSAPI?.PayerID,
                RecipientMobile = scanned.D2HMde.RecipientMobileNo,
                RecipientName = scanned.D2HMde.RecipientName,
                RecipientAddress = scanned.D2HMde.RecipientAddress,
                RecipientPostalCode = recipientPostalCode,
                RecipientPostalCodeID = recipientPostalCodeId,
                ServiceCode = scanned.D2HTransitInfo?.ServiceCode,
                DimWtPackageID = scanned.D2HPackage.DimPackageID,
                Weight = scanned.D2HPackage.Weight,
                Width = scanned.D2HPackage.Width,
                Length = scanned.D2HPackage.Length,
                Height = scanned.D2HPackage.Height,
                ChargeableWeight = scanned.D2HPackage.ChargeableWeight,
                SenderEmail = D2HDto.CurrentScanResponse.CMSAPI?.SenderEmail,
                SenderName = scanned.D2HMde.SenderName,
                SenderMobile = scanned.D2HMde.SenderMobileNo,
                CODAccountID = codAccountID,
                CODType = codType,
                CODAmount = scanned.D2HCod?.CODAmount ?? 0,
                CODPercent = codPercent,
                SIPDate = DateTime.Now,
                DCZone = scanned.D2HTransitInfo?.DCZone,
                BatchType = scanned.D2HTransitInfo?.BatchType,
                DCCode = scanned.D2HTransitInfo?.DCCode,
                RouteCode = scanned.D2HTransitInfo?.LinehualRoute,
                LinehualRoute = scanned.D2HTransitInfo?.LinehualRoute,
                TRANS = scanned.D2HCosts.FirstOrDefault(x => x.D2HCostTypeID.GetValueOrDefault() == 1)?.Amount ?? 0,
                RAS = scanned.D2HCosts.FirstOrDefault(x => x.D2HCostTypeID.GetValueOrDefault() == 2)?.Amount ?? 0,
                FUEL = scanned.D2HCosts.FirstOrDefault(x => x.D2HCostTypeID.GetValueOrDefault() == 3)?.Amount ?? 0
            };

            return saveData;
        }
        #endregion
    }
}
