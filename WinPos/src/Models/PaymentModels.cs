/*
 * Holds a status code with its text, and one DataWht record of date, number, tax id, name, pre-VAT
 * amount and amount; there are no JsonProperty attributes, so JSON keys are the member names as
 * declared.
 */
using Newtonsoft.Json;

namespace WinPos.Models
{
    public class StatusModel
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }

    public class DataWht
    {
        public string whtDate { get; set; }
        public string whtNo { get; set; }
        public string whtTaxId { get; set; }
        public string whtName { get; set; }
        public double whtBeforeVat { get; set; }
        public double whtAmount { get; set; }
    }
}
