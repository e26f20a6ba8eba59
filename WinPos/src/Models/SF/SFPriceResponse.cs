/*
 * Price result. Price is a decimal, but freight, service fee, weight and factor are doubles, so
 * comparing them needs a conversion. "service_fee_list" is read into a list of SFServicesFeeModel.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WinPos.Models.SF
{
    public class SFPriceResponse
    {
        [JsonProperty("price")]
        public decimal Price { get; set; }

        [JsonProperty("weight")]
        public double Weight { get; set; }

        [JsonProperty("cbm")]
        public double CBM { get; set; }

        [JsonProperty("factor")]
        public double Factor { get; set; }

        [JsonProperty("freight")]
        public double Freight { get; set; }

        [JsonProperty("total_service_fee")]
        public double TotalServiceFee { get; set; }

        [JsonProperty("std_freight")]
        public double StdFreight { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("service_fee_list")]
        public List<SFServicesFeeModel> ServicesFeeList { get; set; }
    }
}
