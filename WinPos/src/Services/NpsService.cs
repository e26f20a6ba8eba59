using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using WinPos.Models;

namespace WinPos.Services
{
    public class NpsService
    {
        /// <summary>
        /// Processes the NPS survey for a receipt, or the reference number on reprint.
        /// </summary>
        /// <param name="npsId"></param>
        /// <param name="mobileNo"></param>
        /// <param name="receiptNo"></param>
        /// <returns></returns>
        public bool NpsSurvey(int npsId, string mobileNo, string receiptNo)
        {
            var isComplete = false;
            var branchID = Models.Master.oProfile.branchId;
            var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
            // The header and trailer log lines carry all inputs, so one receipt's decision can be
            // traced in the log.
            _log.Info(method + string.Format("({0},{1},{2},{3},{4}) >> [START]", branchID, npsId, mobileNo, receiptNo, Common.NpsCommon.IsShowRefNo));
            try
            {
                // IsShowRefNo picks reprint mode. A reprint fetches the code that was already
                // registered for the receipt, instead of creating a new survey and using up quota.
                if (!Common.NpsCommon.IsShowRefNo)
                {
                    isComplete = NpsReceipt(npsId, branchID, mobileNo, receiptNo);
                    _log.Info(method + string.Format("NpsReceipt [Result: {0}]", isComplete));
                }
                else
                {
                    isComplete = NpsReceiptReprint(npsId, branchID, mobileNo, receiptNo);
                    _log.Info(method + string.Format("NpsReceiptReprint [Result: {0}]", isComplete));
                }
                // The End line is not written when an exception is thrown; the catch logs only the
                // message.
                _log.Info(method + string.Format("({0},{1},{2},{3},{4}) >> [End]", branchID, npsId, mobileNo, receiptNo, Common.NpsCommon.IsShowRefNo));

                return isComplete;
            }
            catch (Exception ex)
            {
                _log.Error(method + "Exception: " + ex.Message);
                return isComplete;
            }
        }

        #region Generate NPS

        /// <summary>
        /// Generates a new NPS receipt with the specified parameters.
        /// </summary>
        /// <param name="npsId">The ID of the NPS.</param>
        /// <param name="branchID">The ID of the branch.</param>
        /// <param name="mobileNo">The mobile number.</param>
        /// <param name="receiptNo">The receipt number.</param>
        /// <returns>True if the NPS receipt is successfully generated, false otherwise.</returns>
        private bool NpsReceipt(int npsId, string branchID, string mobileNo, string receiptNo)
        {
            var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                // Check if the receipt number has already been processed
                if (Common.NpsCommon.ReceiptNo == receiptNo)
                {
                    return true;
                }
                Common.NpsCommon.ReceiptNo = receiptNo;
                // This clears the previous receipt's QR code, so a survey that is rejected further
                // down never prints the last customer's code.
                Common.NpsCommon.QrCodeUrl = string.Empty;

                // Check if the mobile number is blocked for individual members
                if (IsBlockIndividualMember(mobileNo))
                {
                    return false;
                }

                // Check the NPS conditions
                if (!CheckConditionNPS())
                {
                    return false;
                }

                // Check the NPS configuration
                if (!CheckConfigNPS(branchID, npsId))
                {
                    return false;
                }

                // Check the NPS quota remainder
                if (!CheckQuotaRemainderNPS(branchID, npsId))
                {
                    return false;
                }

                // Create the NPS response
                CreateNpsResultModel response = CreateNPS(branchID, npsId, mobileNo, receiptNo);
                // CreateNPS returns an empty model rather than null on failure, so a missing NewId
                // is the real sign of failure. No quota is used up in that case.
                if (response == null || string.IsNullOrWhiteSpace(response.NewId))
                {
                    return false;
                }

                // Generate the QR code URL
                Common.NpsCommon.QrCodeUrl = GenerateQrCodeUrl(branchID, mobileNo, response.NewId, receiptNo);

                // Update the quota remainder
                Common.NpsCommon.QuotaPerDayRemainder = Common.NpsCommon.QuotaPerDayRemainder - 1;
                Common.NpsCommon.QuotaPerBranchRemainder = Common.NpsCommon.QuotaPerBranchRemainder - 1;

                return true;
            }
            catch (Exception ex)
            {
                _log.Error(method + "Exception: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reprints the NPS receipt with the specified parameters.
        /// </summary>
        /// <param name="npsId">The ID of the NPS.</param>
        /// <param name="branchID">The ID of the branch.</param>
        /// <param name="mobileNo">The mobile number.</param>
        /// <param name="receiptNo">The receipt number.</param>
        /// <returns>True if the receipt is successfully reprinted, false otherwise.</returns>
        private bool NpsReceiptReprint(int npsId, string branchID, string mobileNo, string receiptNo)
        {
            var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                // Check if the receipt number has already been processed
                if (Common.NpsCommon.ReceiptNo == receiptNo)
                {
                    return true;
                }
                Common.NpsCommon.ReceiptNo = receiptNo;
                Common.NpsCommon.QrCodeUrl = string.Empty;

                // Get the reprint receipt response
                NpsResultModel response = GetNpsReprintReceipt(npsId, branchID, mobileNo, receiptNo);
                // GetNpsReprintReceipt returns an empty model on failure, so a missing URL is the
                // failure signal. The reprint check skips the member, condition and quota checks
                // entirely.
                if (response == null || string.IsNullOrWhiteSpace(response?.NpsQrCodeUrl))
                {
                    return false;
                }

                // Update the NPS QR code URL, start date, and end date
                Common.NpsCommon.QrCodeUrl = response?.NpsQrCodeUrl;
                // These overwrite the dates that CheckConfigNPS stored, so after a reprint they
                // describe the original survey rather than today's config.
                Common.NpsCommon.StartDate = response?.StartDate;
                Common.NpsCommon.EndDate = response?.EndDate;

                return true;
            }
            catch (Exception ex)
            {
                _log.Error(method + "Exception: " + ex.Message);
                return false;
            }
        }

        #endregion

        #region Check Condition NPS
        /// <summary>
        /// Checks whether the mobile number belongs to an individual member.
        /// </summary>
        /// <param name="mobileNo">The mobile number to check.</param>
        /// <returns>True if the mobile number belongs to an individual member, false otherwise.</returns>
        private bool IsBlockIndividualMember(string mobileNo)
        {
            // Initialize the result variable to false.
            var isIndividualMember = false;
            // Check if the current mobile number is different from the specified mobile number.
            if (Common.NpsCommon.MobileNo != mobileNo)
            {
                // Check if any member price model has the same mobile number as the specified mobile number.
                isIndividualMember = Models.Master.oMasterData.memberPrice.Where(x => x.mobileNo == mobileNo).Any();

                // Update the global variables with the new values.
                Common.NpsCommon.IsIndividualMember = isIndividualMember;
                Common.NpsCommon.MobileNo = mobileNo;
            }
            else
            {
                // If the mobile numbers are the same, return the already stored value.
                return Common.NpsCommon.IsIndividualMember;
            }

            // Return the result as a boolean.
            return isIndividualMember;
        }

        /// <summary>
        /// Checks if the NPS survey conditions are met.
        /// </summary>
        /// <returns>True if the NPS conditions are met, false otherwise.</returns>
        private bool CheckConditionNPS()
        {
            bool isCheck = false;
            try
            {
                // No date for today is stored until CheckQuotaRemainderNPS has loaded the quota, so
                // this first pass succeeds and lets the quota load happen later in NpsReceipt, where
                // this check runs again.
                if (!Common.NpsCommon.NpsDate.HasValue || IsNewDate())
                {
                    return true;
                }
                int quotaPerDayRemainder = Common.NpsCommon.QuotaPerDayRemainder.GetValueOrDefault();
                int quotaPerBranchRemainder = Common.NpsCommon.QuotaPerBranchRemainder.GetValueOrDefault();
                // Both remainders must be positive; a missing remainder counts as 0 and blocks the
                // survey.
                if (quotaPerDayRemainder > 0 && quotaPerBranchRemainder > 0)
                {
                    // Get the current time.
                    DateTime timeNow = DateTime.Now;
                    // With more than 5 surveys left for the day, surveys may start from 11:00;
                    // with 1 to 5 left, only from 14:00. Example: 3 left at 12:30 gives false, 3
                    // left at 14:05 gives true. Before 11:00 nothing is issued whatever the quota.
                    if (quotaPerDayRemainder > 5 && !(timeNow.Hour < 11))
                    {
                        isCheck = true;
                    }
                    else if (quotaPerDayRemainder > 0 && !(timeNow.Hour < 14))
                    {
                        isCheck = true;
                    }
                }
                return isCheck;
            }
            catch (Exception ex)
            {
                var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
                _log.Error(method + "Exception: " + ex.Message);
                return isCheck;
            }
        }

        /// <summary>
        /// Check the configuration settings for NPS.
        /// </summary>
        /// <param name="branchID">The ID of the branch.</param>
        /// <param name="npsId">The ID of the NPS.</param>
        /// <returns>True if the configuration is valid, otherwise false.</returns>
        private bool CheckConfigNPS(string branchID, int npsId)
        {
            bool isCheck = false;
            try
            {
                // Check if the configuration is not initialized or is for a new date.
                if (Common.NpsCommon.ConfigNps == null || IsNewDate())
                {
                    Common.NpsCommon.ConfigNps = GetConfigNPS(branchID, npsId);
                }

                // Check if the configuration exists.
                if (Common.NpsCommon.ConfigNps.Any())
                {
                    // Only the first entry is used, both here and for the URL format in
                    // GenerateQrCodeUrl.
                    ConfigNpsResultModel configNps = Common.NpsCommon.ConfigNps.FirstOrDefault();

                    // Update the NPS configuration.
                    Common.NpsCommon.Id = configNps?.Id ?? 0;
                    Common.NpsCommon.QuotaPerDay = configNps?.QuotaPerDay ?? 0;
                    Common.NpsCommon.QuotaPerBranch = configNps?.QuotaPerBranch ?? 0;
                    Common.NpsCommon.StartDate = configNps?.StartDate;
                    Common.NpsCommon.EndDate = configNps?.EndDate;

                    isCheck = true;
                }
                return isCheck;
            }
            catch (Exception ex)
            {
                var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
                _log.Error(method + "Exception: " + ex.Message);
                return isCheck;
            }
        }

        /// <summary>
        /// Checks the quota and remainder of the NPS based on the branch ID and NPS ID.
        /// </summary>
        /// <param name="branchID">The ID of the branch.</param>
        /// <param name="npsId">The ID of the NPS.</param>
        /// <returns>True if the quota and remainder are valid, otherwise false.</returns>
        private bool CheckQuotaRemainderNPS(string branchID, int npsId)
        {
            var isCheck = false;
            try
            {
                // Check if the quota remainder is not set or if it is a new date
                if (Common.NpsCommon.QuotaRemainder == null || IsNewDate())
                {
                    // Retrieve the quota remainder for the specified branch and NPS ID
                    Common.NpsCommon.QuotaRemainder = GetQuotaRemainder(branchID, npsId);

                    // Check if any quota remainder is retrieved
                    if (Common.NpsCommon.QuotaRemainder.Any())
                    {
                        // Set the NPS date to the current date
                        Common.NpsCommon.NpsDate = DateTime.Now.Date;

                        // Get the first quota remainder
                        QuotaRemainderResultModel quotaRemainder = Common.NpsCommon.QuotaRemainder.FirstOrDefault();

                        // Set the quota per day remainder and quota per branch remainder
                        Common.NpsCommon.QuotaPerDayRemainder = quotaRemainder?.QuotaPerDayRemainder ?? 0;
                        // When the fetch returns nothing, these keep their old values and the date
                        // is not marked as today, so the next receipt fetches the remainders again.
                        Common.NpsCommon.QuotaPerBranchRemainder = quotaRemainder?.QuotaPerBranchRemainder ?? 0;

                        // Check if the conditions are met for NPS
                        isCheck = CheckConditionNPS();
                    }
                }
                else
                {
                    // Quota remainder is already loaded for today
                    isCheck = true;
                }
                return isCheck;
            }
            catch (Exception ex)
            {
                var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
                _log.Error(method + "Exception: " + ex.Message);
                return isCheck;
            }
        }
        #endregion

        #region Function NPS
        /// <summary>
        /// Generate NPS URL
        /// </summary>
        /// <param name="branchID">Branch ID</param>
        /// <param name="mobileNo">Mobile No.</param>
        /// <param name="id">New ID</param>
        /// <param name="receiptNo">Reference No.</param>
        /// <returns>NPS URL</returns>
        private string GenerateQrCodeUrl(string branchID, string mobileNo, string id, string receiptNo)
        {
            // The configured Url is a format string that takes {0} branch, {1} mobile, {2} survey
            // id and {3} receipt number. A null Url makes string.Format throw, and that exception
            // is caught in NpsReceipt, which then returns false.
            return string.Format(Common.NpsCommon.ConfigNps?.FirstOrDefault()?.Url, branchID, mobileNo, id, receiptNo);
        }

        /// <summary>
        /// Checks if the stored NPS date differs from today.
        /// </summary>
        /// <returns>True if a new date is present, false otherwise.</returns>
        private bool IsNewDate()
        {
            // If NpsDate is null this compares DateTime.MinValue with today, so it is true until a
            // date is stored.
            return Common.NpsCommon.NpsDate.GetValueOrDefault().Date != DateTime.Now.Date;
        }
        #endregion

        #region Call API NPS
        /// <summary>
        /// Retrieves the NPS configuration for a given branch ID.
        /// </summary>
        /// <param name="branchID">The ID of the branch.</param>
        /// <param name="npsId">The ID of the NPS.</param>
        /// <returns>A list of ConfigNpsResultModel representing the NPS configuration.</returns>
        private List<ConfigNpsResultModel> GetConfigNPS(string branchID, int npsId)
        {
            var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
            List<ConfigNpsResultModel> results = new List<ConfigNpsResultModel>();
            try
            {
                using (Common.RequestAPI requestAPI = new Common.RequestAPI(false))
                {
                    ApiRequestModel request = new ApiRequestModel
                    {
                        Method = HttpMethod.Get,
                        BaseUrl = ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        Endpoint = string.Format("NPS/config/{0}/{1}", branchID, npsId),
                        AppId = _config.getAppIDServerless(),
                        AppKey = _config.getAppKeyServerless()
                    };

                    // A null response, an unsuccessful response or a null Value all leave the
                    // empty list. Callers therefore see a failure as "no config" rather than as an
                    // exception.
                    ResultModel<List<ConfigNpsResultModel>> response = requestAPI.Send<ResultModel<List<ConfigNpsResultModel>>>(request);
                    if (response != null && response.Success)
                    {
                        if (response.Value != null)
                        {
                            results = response.Value;
                        }
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                _log.Error(method + "Exception RequestAPI: " + ex.Message);
                return results;
            }
        }

        /// <summary>
        /// Retrieves the quota remainder for NPS.
        /// </summary>
        /// <param name="branchID">Branch ID.</param>
        /// <param name="npsId">NPS ID.</param>
        /// <returns>A list of QuotaRemainderResultModel.</returns>
        private List<QuotaRemainderResultModel> GetQuotaRemainder(string branchID, int npsId)
        {
            var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
            List<QuotaRemainderResultModel> results = new List<QuotaRemainderResultModel>();
            try
            {
                using (Common.RequestAPI requestAPI = new Common.RequestAPI(false))
                {
                    ApiRequestModel request = new ApiRequestModel
                    {
                        Method = HttpMethod.Get,
                        BaseUrl = ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        Endpoint = string.Format("NPS/quota_remainder/{0}/{1}", branchID, npsId),
                        AppId = _config.getAppIDServerless(),
                        AppKey = _config.getAppKeyServerless()
                    };

                    // A failure yields an empty list here, and CheckQuotaRemainderNPS treats that
                    // as a rejection.
                    ResultModel<List<QuotaRemainderResultModel>> response = requestAPI.Send<ResultModel<List<QuotaRemainderResultModel>>>(request);
                    if (response != null && response.Success)
                    {
                        if (response.Value != null)
                        {
                            results = response.Value;
                        }
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                _log.Error(method + "Exception RequestAPI: " + ex.Message);
                return results;
            }
        }

        /// <summary>
        /// Creates a new NPS survey record.
        /// </summary>
        /// <param name="branchID">The ID of the branch.</param>
        /// <param name="npsId">The ID of the NPS.</param>
        /// <param name="mobileNo">The mobile number associated with the NPS.</param>
        /// <param name="receiptNo">The receipt number.</param>
        /// <returns>A <see cref="CreateNpsResultModel"/> object containing the newly created NPS resource.</returns>
        private CreateNpsResultModel CreateNPS(string branchID, int npsId, string mobileNo, string receiptNo)
        {
            var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
            CreateNpsResultModel result = new CreateNpsResultModel();
            try
            {
                using (Common.RequestAPI requestAPI = new Common.RequestAPI(false))
                {
                    ApiRequestModel request = new ApiRequestModel
                    {
                        Method = HttpMethod.Post,
                        BaseUrl = ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        Endpoint = "NPS/Create",
                        AppId = _config.getAppIDServerless(),
                        AppKey = _config.getAppKeyServerless(),
                        Data = new CreateNpsModel
                        {
                            NpsId = npsId,
                            BranchId = branchID,
                            MobileNo = mobileNo,
                            ReceiptNo = receiptNo
                        }
                    };

                    ResultModel<CreateNpsResultModel> response = requestAPI.Send<ResultModel<CreateNpsResultModel>>(request);
                    if (response != null && response.Success)
                    {
                        if (response.Value != null)
                        {
                            result = response.Value;
                        }
                    }
                }
                // The result is never null; on failure NewId is left unset, which the caller
                // checks.
                return result;
            }
            catch (Exception ex)
            {
                _log.Error(method + string.Format("({0},{1},{2},{3}) | Exception RequestAPI: ", branchID, npsId, mobileNo, receiptNo) + ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Retrieves the NPS reprint receipt for a given NPS ID, branch ID, mobile number, and receipt number.
        /// </summary>
        /// <param name="npsId">The ID of the NPS.</param>
        /// <param name="branchID">The ID of the branch.</param>
        /// <param name="mobileNo">The mobile number.</param>
        /// <param name="receiptNo">The receipt number.</param>
        /// <returns>The NPS reprint receipt.</returns>
        private NpsResultModel GetNpsReprintReceipt(int npsId, string branchID, string mobileNo, string receiptNo)
        {
            var method = GetCurrentMethod(MethodBase.GetCurrentMethod());
            NpsResultModel results = new NpsResultModel();
            try
            {
                using (Common.RequestAPI requestAPI = new Common.RequestAPI(false))
                {
                    ApiRequestModel request = new ApiRequestModel
                    {
                        Method = HttpMethod.Post,
                        BaseUrl = ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        Endpoint = "NPS/reprint_receipt",
                        AppId = _config.getAppIDServerless(),
                        AppKey = _config.getAppKeyServerless(),
                        Data = new NpsReprintReceiptModel
                        {
                            NpsId = npsId,
                            BranchId = branchID,
                            MobileNo = mobileNo,
                            ReceiptNo = receiptNo
                        }
                    };

                    ResultModel<NpsResultModel> response = requestAPI.Send<ResultModel<NpsResultModel>>(request);
                    if (response != null && response.Success)
                    {
                        if (response.Value != null)
                        {
                            results = response.Value;
                        }
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                _log.Error(method + "Exception RequestAPI: " + ex.Message);
                return results;
            }
        }
        #endregion

        private string GetCurrentMethod(MethodBase method)
        {
            // Gives a "[Type.Method]: " prefix for every log line in this class.
            return string.Format("[{0}.{1}]: ", method.DeclaringType, method.Name);
        }

        #region Initialize Variables
        /// <summary>
        /// The same getAppIDServerless value is sent as both AppId and AppKey on every request.
        /// </summary>
        private readonly Config _config = new Config();
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
