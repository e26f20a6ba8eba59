// A stand-in for the company's back end, for running and testing WinPos here: JSON helpers.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class Json
    {
        public static string Write(object value) => JsonConvert.SerializeObject(value);

        /// <summary>The reply envelope of the serverless API: {"status":{"statusCode":"200","statusDesc":"Success"}} plus the given fields.</summary>
        public static JObject Status(object fields = null, string code = "200", string desc = "Success")
        {
            var o = fields == null ? new JObject() : JObject.FromObject(fields);
            o["status"] = new JObject { ["statusCode"] = code, ["statusDesc"] = desc };
            return o;
        }

        /// <summary>A flat status, as models that are themselves a Status read it: {"statusCode":"200","statusDesc":"Success"}.</summary>
        public static JObject Flat(string code = "200", string desc = "Success") =>
            new JObject { ["statusCode"] = code, ["statusDesc"] = desc };
    }
}
