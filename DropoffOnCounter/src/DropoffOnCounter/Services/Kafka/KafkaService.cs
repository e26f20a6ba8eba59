/*
 * Sends a drop-status update as a POST to the POS web API's kafka/sync-drop-status endpoint, using
 * the app settings in MasterData.sApiPosWeb.
 */
using DropoffOnCounter.Common;
using DropoffOnCounter.Extension;
using DropoffOnCounter.Log;
using DropoffOnCounter.Models;
using System.Net;
using System;
using DropoffOnCounter.Models.Kafka;
using System.Reflection;
using System.Net.Http;

namespace DropoffOnCounter.Services.Kafka
{
    public static class KafkaService
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public static bool SendKafka(DropStatusProduceRequest dropStatusProduceRequest)
        {
            try
            {
                ApiRequestModel cfgRequest = new ApiRequestModel
                {
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey,
                    method = HttpMethod.Post,
                    endpoint = $"kafka/sync-drop-status",
                    data = dropStatusProduceRequest
                };
                // Returns true only for a reply with status OK. A null reply, any other status, or
                // an exception (logged as fatal) all give false, so callers cannot tell these
                // cases apart.
                BaseResponse apiResult = cfgRequest.Send<BaseResponse>(true);

                if (apiResult?.ResponseCode == HttpStatusCode.OK)
                {
                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                _logger.Fatal(exception, $"{MethodBase.GetCurrentMethod().Name}()");
                return false;
            }
        }

    }
}
