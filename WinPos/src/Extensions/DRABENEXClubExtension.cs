/*
 * Drives the membership sign-up flow at the counter. RegisterDRABENEXClub first asks the customer
 * through frmApplyMembership and, on acceptance, opens frmScanIDCard, while CallRegisMemberClub
 * skips the asking step. A scan result of status 1 sends the card data, with the dash-stripped
 * mobile number attached, to RegisterDRABENEXClubAPI, and status 2 falls back to manual entry in
 * frmInputRegister, which feeds the same API call when saved. RegisterDRABENEXClubAPI posts
 * through Firstmile.MemberServiceRegis and ends every attempt with a frmPopupFinishFlow.
 * ReadingIDCard reads a Thai ID card, stores the holder's details as sender history and maps them
 * to a ReqRegisMember.
 */
using System;
using System.Windows.Forms;
using ThaiNationalIDCard;
using WinPos.Models;
using WinPos.Function;
using WinPos.Models.FirstMile;
using WinPos.Views.Popup;
using log4net;
using System.Globalization;

namespace WinPos.Extensions
{
    public static class DRABENEXClubExtension
    {
        /// <summary>
        /// Formatting dates with en-US keeps them in the Gregorian calendar, so a machine running
        /// under a Thai culture does not write Buddhist-era years into the yyyy-MM-dd strings.
        /// </summary>
        static readonly CultureInfo _enUS = new CultureInfo("en-US");
        private static readonly ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static void RegisterDRABENEXClub(this string strMobileNo)
        {
            // Dashes are stripped for the API calls, e.g. "12-345" becomes "12345", while the
            // membership and manual-entry forms still receive the original strMobileNo.
            string mobileno = strMobileNo.Replace("-", "");
            Form frm = new frmApplyMembership() { strMobileNo = strMobileNo };
            frm.ShowDialog();

            // callRegis is read after ShowDialog returns, so it reflects the customer's answer in
            // the membership form; when it is false the refusal is reported through
            // MemberServiceReject instead.
            if (((frmApplyMembership)frm).callRegis)
            {
                // Read ID Card
                WinPos.Views.Popup.frmScanIDCard scanIDCard = new Views.Popup.frmScanIDCard();
                scanIDCard.ShowDialog();
                // Status 1 means the scanned card data is in inputData, status 2 switches to
                // manual entry, and any other value ends the flow with nothing sent.
                if (scanIDCard.status == 1)
                {
                    // ลงทะเบียนสมาชิก
                    scanIDCard.inputData.mobileNo = mobileno;
                    RegisterDRABENEXClubAPI(scanIDCard.inputData);
                }
                else if (scanIDCard.status == 2)
                {
                    // The manual form gets the number with its dashes, unlike the scan path, which
                    // attaches the stripped number.
                    CallInputRegisMember(strMobileNo);
                }
            }
            else
            {

                // A Firstmile client is created for this one call and disposed when the block
                // ends.
                using (Firstmile zFirstmile = new Firstmile())
                {
                    var resMemberServiceReject = zFirstmile.MemberServiceReject(mobileno);
                }
            }
        }
        /// <summary>
        /// Same as the accepted branch of RegisterDRABENEXClub, but without asking the customer
        /// first.
        /// </summary>
        public static void CallRegisMemberClub(this string strMobileNo)
        {
            string mobileno = strMobileNo.Replace("-", "");
            // Read ID Card
            WinPos.Views.Popup.frmScanIDCard scanIDCard = new Views.Popup.frmScanIDCard();
            scanIDCard.ShowDialog();
            if (scanIDCard.status == 1)
            {
                // ลงทะเบียนสมาชิก
                scanIDCard.inputData.mobileNo = mobileno;
                RegisterDRABENEXClubAPI(scanIDCard.inputData);
            }
            else if (scanIDCard.status == 2)
            {
                CallInputRegisMember(strMobileNo);
            }
        }
        /// <summary>
        /// Sends the registration and shows a finish popup on every outcome: status 1 when the
        /// response code equals the string "200", status 0 for any other code or a null response.
        /// The popup is modal, so the caller resumes only after the cashier closes it.
        /// </summary>
        private static void RegisterDRABENEXClubAPI(this ReqRegisMember inputRegis)
        {
            using (Firstmile zFirstmile = new Firstmile())
            {
                var resRegisMember = zFirstmile.MemberServiceRegis(inputRegis);
                if (resRegisMember != null)
                {
                    var result = resRegisMember.code;
                    var popup = new frmPopupFinishFlow();
                    if (result == "200")
                    {
                        popup.status = 1;
                        popup.ShowDialog();
                    }
                    else
                    {
                        popup.status = 0;
                        popup.ShowDialog();
                    }
                }
                else
                {
                    var popup = new frmPopupFinishFlow();
                    popup.status = 0;
                    popup.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Manual fallback: registration is sent only when the form closes with status 1 (saved);
        /// closing it any other way sends nothing.
        /// </summary>
        private static void CallInputRegisMember(this string strMobileNo)
        {
            frmInputRegister frmInputRegister = new WinPos.Views.Popup.frmInputRegister();
            frmInputRegister.strMobileNo = strMobileNo;
            frmInputRegister.ShowDialog();
            if (frmInputRegister.status == 1)
            {
                //CallRegister กด บันทึก
                RegisterDRABENEXClubAPI(frmInputRegister.inputData);
            }
        }
        /// <summary>
        /// Returns null when readAll yields no person, when the sender-history save fails, or when
        /// an exception is thrown, which is logged rather than shown. The registration request is
        /// built only after the save reports "200".
        /// </summary>
        public static ReqRegisMember ReadingIDCard(this ThaiIDCard idcard)
        {
            try
            {
                // Reader errors during readAll fall through to the catch below and produce null.
                Personal ps = idcard.readAll();

                if (ps != null)
                {
                    // Dates go out as yyyy-MM-dd under en-US, e.g. a birthday of 5 March 1990
                    // becomes "1990-03-05"; the branch comes from the current profile.
                    var inputModel = new ReqSaveSenderHistoryModel()
                    {
                        branchId = Master.oProfile.branchId,
                        addrAmphur = ps.addrAmphur
                        ,
                        addrHouseNo = ps.addrHouseNo
                        ,
                        addrLane = ps.addrLane
                        ,
                        addrProvince = ps.addrProvince
                        ,
                        addrRoad = ps.addrRoad
                        ,
                        addrTambol = ps.addrTambol
                        ,
                        addrVillageNo = ps.addrVillageNo
                        ,
                        dateOfBirthDay = ps.Birthday.ToString("yyyy-MM-dd", _enUS)
                        ,
                        dateOfExpire = ps.Expire.ToString("yyyy-MM-dd", _enUS)
                        ,
                        dateOfIssue = ps.Issue.ToString("yyyy-MM-dd", _enUS)
                        ,
                        enFirstname = ps.En_Firstname
                        ,
                        enLastname = ps.En_Lastname
                        ,
                        enPrefix = ps.En_Prefix
                        ,
                        fullAddress = ps.Address
                        ,
                        gender = ps.Sex
                        ,
                        identificationNo = ps.Citizenid
                        ,
                        thFirstname = ps.Th_Firstname
                        ,
                        thLastname = ps.Th_Lastname
                        ,
                        thPrefix = ps.Th_Prefix
                    };

                    using (Function.MasterData zmasterData = new Function.MasterData())
                    {
                        var resInputModel = zmasterData.SaveSenderHistory(inputModel);
                        // A null response or any statusCode other than "200" shows a message box
                        // to the cashier and aborts with null, so no registration data is
                        // returned.
                        if (resInputModel == null || !"200".Equals(resInputModel?.statusCode))
                        {
                            MessageBox.Show("ไม่สามารถบันทึกข้อมูล บัตรประชาชนได้ กรุณาติดต่อผู้ดูแลระบบ");
                            return null;
                        }
                    }
                    var inputRegis = MappingRegisterMember(ps);

                    return inputRegis;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                _log.Error($"ไม่สามารถอ่านข้อมูลบัตรประชาชนได้ |Exception : {ex.Message}");
                return null;
            }
        }
        /// <summary>
        /// Builds the registration request from Thai names, a citizenType fixed to "c", and a
        /// birthdate re-formatted through Convert.ToDateTime. Address joins house number, village
        /// number, road and lane with single spaces, so empty parts leave extra spaces: "12", "3",
        /// "Main Rd", "" gives "12 3 Main Rd ". Branch and user ids come from Master's current
        /// profile and user.
        /// </summary>
        private static ReqRegisMember MappingRegisterMember(Personal personal)
        {
            var reg = new ReqRegisMember
            {
                firstName = personal.Th_Firstname
                ,
                lastName = personal.Th_Lastname
                ,
                citizenType = "c"
                ,
                citizenId = personal.Citizenid
                ,
                birthdate = Convert.ToDateTime(personal.Birthday, _enUS).ToString("yyyy-MM-dd", _enUS)
                ,
                address = personal.addrHouseNo + " " + personal.addrVillageNo + " " + personal.addrRoad + " " + personal.addrLane
                ,
                subdistrict = personal.addrTambol
                ,
                district = personal.addrAmphur
                ,
                province = personal.addrProvince
                ,
                gender = personal.Sex
                ,
                branchID = Master.oProfile.branchId
                ,
                userID = Master.oUser.UserID
            };
            return reg;
        }
    }
}
