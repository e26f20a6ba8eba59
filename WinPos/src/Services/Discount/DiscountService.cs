/*
 * Sends idle-customer quota and coupon requests to the POS web API and turns the replies into
 * results for the caller. Every public method builds an ApiRequestModel from the "POSWebAPI" app
 * setting plus the app id and key from Config. It logs the request, sends it through the shared
 * RequestAPI instance, logs the reply, then returns either the reply or a success flag. Exceptions
 * are logged and become null or false instead of being thrown. The methods share no state beyond
 * the client and logger, so they can be called in any order.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Reflection;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.Discount;

namespace WinPos.Services.Discount
{
    public class DiscountService : IDisposable
    {
        /// <summary>
        /// Set after the first Dispose(bool) run so that repeat calls do nothing.
        /// </summary>
        private bool disposedValue = false;

        #region "Interface Methods"

        /// <summary>
        /// The disposing branch is empty, so disposing releases nothing and only sets the flag;
        /// derived classes can override this to add cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                disposedValue = true;
            }
        }
 
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) arriba.
            Dispose(true);
            // The class declares no finalizer, so this call changes nothing for this type but
            // keeps the standard pattern intact for subclasses.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region "Private Fields"

        /// <summary>
        /// One client per service instance, reused by all five methods.
        /// </summary>
        private readonly RequestAPI _requestAPI = new RequestAPI(false);

        private readonly Config _config = new Config();

        /// <summary>
        /// Static, so all instances write to the same logger; reflection on the static initializer
        /// yields DiscountService as the logger's type.
        /// </summary>
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region "Public method"

        /// <summary>
        /// Returns the whole reply for any status code, with no check on ResponseCode, so the
        /// caller must inspect it; null means an exception was caught.
        /// </summary>
        public BaseResponse<IdleCustomerResponse> CheckIdleCustomer(string mobileNo)
        {
            try
            {
                // If the "POSWebAPI" setting is missing, ToString() on null throws
                // NullReferenceException, which the catch below turns into a null result.
                var req = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = $"/idle-customer?mobile_no={mobileNo}"
                };

                // The logged object lists Method, BaseUrl, AppId, Endpoint and Data but not
                // AppKey, so the key does not reach the log.
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "RequestAPI: " + JsonConvert.SerializeObject(new { req.Method, req.BaseUrl, req.AppId, req.Endpoint, req.Data })));
                var res = _requestAPI.Send<BaseResponse<IdleCustomerResponse>>(req);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "ResponseAPI: " + JsonConvert.SerializeObject(res)));

                return res;
            }
            catch (Exception ex)
            {
                // Only one level of inner exception is unwrapped; deeper causes are not logged.
                string innerMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + innerMessage);
                return null;
            }
        }

        /// <summary>
        /// True only when a reply arrives with status OK; a null reply gives null == OK, which is
        /// false, and so does any other status or an exception.
        /// </summary>
        public bool DeductQuota(string mobileNo, string discountProfile)
        {
            try
            {
                var req = new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/idle-customer/deduct-quota",
                    Data = new IdleCustomerRequest
                    {
                        MobileNo = mobileNo,
                        DiscountProfile = discountProfile
                    }
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "RequestAPI: " + JsonConvert.SerializeObject(new { req.Method, req.BaseUrl, req.AppId, req.Endpoint, req.Data })));
                // The reply is typed as an idle-customer response, but only its ResponseCode is
                // used.
                var res = _requestAPI.Send<BaseResponse<IdleCustomerResponse>>(req);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "ResponseAPI: " + JsonConvert.SerializeObject(res)));

                // For example, a reply with ResponseCode 400 returns false, the same result as a
                // caught exception, so the caller cannot tell the two apart.
                return res?.ResponseCode == HttpStatusCode.OK;
            }
            catch (Exception ex)
            {
                string innerMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + innerMessage);
                return false;
            }
        }

        /// <summary>
        /// Like DeductQuota, but also sends the receipt number and promotion flag; the discount
        /// profile defaults to an empty string when omitted.
        /// </summary>
        public bool VoidQuota(string mobileNo, string receiptNo, bool isUsePromotion, string Discount_Profile = "")
        {
            try
            {
                var req = new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/idle-customer/void-quota",
                    Data = new IdleCustomerRequest
                    {
                        MobileNo = mobileNo,
                        ReceiptNo = receiptNo,
                        IsUsePromotion = isUsePromotion,
                        DiscountProfile = Discount_Profile
                    }
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "RequestAPI: " + JsonConvert.SerializeObject(new { req.Method, req.BaseUrl, req.AppId, req.Endpoint, req.Data })));
                var res = _requestAPI.Send<BaseResponse<IdleCustomerResponse>>(req);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "ResponseAPI: " + JsonConvert.SerializeObject(res)));

                // Returns true only for an OK reply; every other outcome, including an exception,
                // gives false.
                return res?.ResponseCode == HttpStatusCode.OK;
            }
            catch (Exception ex)
            {
                string innerMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + innerMessage);
                return false;
            }
        }

        /// <summary>
        /// The caller's request object is sent unchanged as the POST body.
        /// </summary>
        public BaseResponse<GetCouponDetailResponse> GetCouponDetail(GetCouponDetailRequest req)
        {
            try
            {
                var api_req = new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/discount/coupon/detail",
                    Data = req
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "RequestAPI: " + JsonConvert.SerializeObject(new { api_req.Method, api_req.BaseUrl, api_req.AppId, api_req.Endpoint, api_req.Data })));
                var res = _requestAPI.Send<BaseResponse<GetCouponDetailResponse>>(api_req);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "ResponseAPI: " + JsonConvert.SerializeObject(res)));

                // A 500 reply becomes null, so the caller sees a server error and an exception the
                // same way, while other error codes such as 404 come back as the reply itself.
                if (res?.ResponseCode == HttpStatusCode.InternalServerError)
                {
                    return null;
                }

                return res;
            }
            catch (Exception ex)
            {
                string innerMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + innerMessage);
                return null;
            }
        }

        /// <summary>
        /// Follows the same steps as GetCouponDetail against the coupon-used endpoint, with the
        /// caller's request sent unchanged as the body.
        /// </summary>
        public BaseResponse<UseCouponResponse> UseCoupon(UseCouponRequest req)
        {
            try
            {
                var api_req = new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = string.Format(ConfigurationManager.AppSettings["POSWebAPI"].ToString()),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/discount/coupon/used",
                    Data = req
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "RequestAPI: " + JsonConvert.SerializeObject(new { api_req.Method, api_req.BaseUrl, api_req.AppId, api_req.Endpoint, api_req.Data })));
                var res = _requestAPI.Send<BaseResponse<UseCouponResponse>>(api_req);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "ResponseAPI: " + JsonConvert.SerializeObject(res)));

                // As in GetCouponDetail, only a 500 reply is turned into null; a null reply from
                // the client also passes through as null.
                if (res?.ResponseCode == HttpStatusCode.InternalServerError)
                {
                    return null;
                }

                return res;
            }
            catch (Exception ex)
            {
                string innerMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + innerMessage);
                return null;
            }
        }

        #endregion
    }
}
