/*
 * Calls the IMP coupon, discount, promotion and member endpoints on the POSWeb API. These calls
 * all go through Send, which posts the data to the POSWebAPI base URL with the POSWeb app id and
 * key, logs the request and the reply, and returns the BaseResponse envelope. Every one of them
 * except IsValidCoupon then hands the envelope to Result, which keeps the payload only when the
 * ResponseCode is OK. GetUseTypeIMP and UserTypeIsRKA map between the kind of sender and the IMP
 * use type.
 */
using Newtonsoft.Json;
using PosServerlessAPI.IMP.Domain.Models.Request;
using System;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Reflection;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.IMP.Request;
using WinPos.Models.IMP.Response;
using static WinPos.ConstantCenter;

namespace WinPos.Services.IMPSystem
{
    /// <summary>
    /// Coupons, discounts, promotions and member points of the IMP system, through POSWeb. Each
    /// call gives null when it fails or the reply is not OK.
    /// </summary>
    public static class IMPService
    {
        private static readonly Config _config = new Config();
        /// <summary>
        /// A single RequestAPI is shared by every call of this static class.
        /// </summary>
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Individual senders are RKA, the others LT.
        /// </summary>
        public static string GetUseTypeIMP(bool isIndividual)
        {
            return isIndividual ? IMPConst.UseTypeRKA : IMPConst.UseTypeLT;
        }

        public static bool UserTypeIsRKA(string userType)
        {
            // Only an exact, case-sensitive match with UseTypeRKA counts; null or any other value
            // gives false.
            return userType == IMPConst.UseTypeRKA;
        }

        /// <summary>
        /// The whole reply, so that the caller can show why a coupon is not valid.
        /// </summary>
        public static BaseResponse<POSIsValidCouponResponse> IsValidCoupon(POSIsValidCouponRequest request)
        {
            return Send<POSIsValidCouponResponse>(HttpMethod.Post, "/imp/coupon/is-valid", request);
        }

        public static POSGetCouponListResponse ListCoupon(POSGetCouponListRequest request, int page, int pageSize)
        {
            // Paging goes in the query string, so page 2 of size 20 becomes
            // /imp/coupon/list?page=2&page_size=20, while the filter is the posted body.
            return Result(Send<POSGetCouponListResponse>(HttpMethod.Post, $"/imp/coupon/list?page={page}&page_size={pageSize}", request));
        }

        public static POSLockCouponResponse LockCoupon(POSLockCouponRequest request)
        {
            return Result(Send<POSLockCouponResponse>(HttpMethod.Post, "/imp/coupon/lock", request));
        }

        public static POSUnLockCouponResponse UnLockCoupon(POSUnLockCouponRequest request)
        {
            return Result(Send<POSUnLockCouponResponse>(HttpMethod.Post, "/imp/coupon/unlock", request));
        }

        public static POSLockDiscountResponse LockDiscount(POSLockDiscountRequest request)
        {
            return Result(Send<POSLockDiscountResponse>(HttpMethod.Post, "/imp/discount/lock", request));
        }

        public static POSUnlockDiscountResponse UnLockDiscount(POSUnlockDiscountRequest request)
        {
            return Result(Send<POSUnlockDiscountResponse>(HttpMethod.Post, "/imp/discount/unlock", request));
        }

        public static POSUsePromotionResponse UsePromotion(POSUsePromotionRequest request)
        {
            return Result(Send<POSUsePromotionResponse>(HttpMethod.Post, "/imp/promotion/use", request));
        }

        public static POSMemberDetailResponse member_detail(POSMemberDetailRequest request)
        {
            return Result(Send<POSMemberDetailResponse>(HttpMethod.Post, "/imp/member/detail", request));
        }

        private static T Result<T>(BaseResponse<T> response) where T : class
        {
            // Any code other than OK, or a null envelope from a failed Send, gives null, so
            // callers see a refused call and a failed one alike.
            return response?.ResponseCode == HttpStatusCode.OK ? response.Result : null;
        }

        private static BaseResponse<T> Send<T>(HttpMethod method, string endpoint, object data)
        {
            try
            {
                // Method is passed through as given, though each public call here uses POST.
                var req = new ApiRequestModel
                {
                    Method = method,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = endpoint,
                    Data = data
                };
                // The logged request lists Method, BaseUrl, AppId, Endpoint and Data; AppKey is
                // not part of it.
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "RequestAPI: " + JsonConvert.SerializeObject(new { req.Method, req.BaseUrl, req.AppId, req.Endpoint, req.Data })));
                var res = _requestAPI.Send<BaseResponse<T>>(req);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "ResponseAPI: " + JsonConvert.SerializeObject(res)));
                return res;
            }
            catch (Exception ex)
            {
                // The inner exception's message is logged when there is one, otherwise the
                // exception's own; the caller then gets null.
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + (ex.InnerException ?? ex).Message);
                return null;
            }
        }
    }
}
