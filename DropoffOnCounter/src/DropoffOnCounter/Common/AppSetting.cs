/*
 * Supplies connection settings for six external APIs. Each static property reads its base URL from
 * appSettings under a key of the form Name:URL and pairs it with a fixed app ID and key literal. A
 * new AppSettingModel is built on every read, so changing a returned object does not affect later
 * reads.
 */
using DropoffOnCounter.Models;
using System.Configuration;

namespace DropoffOnCounter.Common
{
    public class AppSetting
    {
        /// <summary>
        /// If the key is absent from appSettings the indexer returns null and ToString throws
        /// NullReferenceException on every access, so the configuration must define each key whose
        /// property is read.
        /// </summary>
        public static AppSettingModel DropOffAPI
        {
            get { return new AppSettingModel() { BaseUrl = ConfigurationManager.AppSettings["DropOffAPI:URL"].ToString(), AppId = "<DROPOFF_API_APP_ID>", AppKey = "<DROPOFF_API_APP_KEY>" }; }
        }
        public static AppSettingModel ServerlessAPI
        {
            get { return new AppSettingModel() { BaseUrl = ConfigurationManager.AppSettings["ServerlessAPI:URL"].ToString(), AppId = "<SERVERLESS_API_APP_ID>", AppKey = "<SERVERLESS_API_APP_KEY>" }; }
        }
        public static AppSettingModel POSWebAPI
        {
            get { return new AppSettingModel() { BaseUrl = ConfigurationManager.AppSettings["POSWebAPI:URL"].ToString(), AppId = "<POS_WEB_API_APP_ID>", AppKey = "<POS_WEB_API_APP_KEY>" }; }
        }
        public static AppSettingModel FirstmilePosAPI
        {
            get { return new AppSettingModel() { BaseUrl = ConfigurationManager.AppSettings["FirstmilePosAPI:URL"].ToString(), AppId = "<FIRSTMILE_POS_API_APP_ID>", AppKey = "<FIRSTMILE_POS_API_APP_KEY>" }; }
        }
        public static AppSettingModel DRABENEXFrinedsAPI
        {
            get { return new AppSettingModel() { BaseUrl = ConfigurationManager.AppSettings["DRABENEXFrinedsAPI:URL"].ToString(), AppId = "<FRIENDS_API_APP_ID>", AppKey = "<FRIENDS_API_APP_KEY>" }; }
        }
        public static AppSettingModel OTPAPI
        {
            get { return new AppSettingModel() { BaseUrl = ConfigurationManager.AppSettings["OTPAPI:URL"].ToString(), AppId = "<OTP_API_APP_ID>", AppKey = "<OTP_API_APP_KEY>" }; }
        }

    }
}
