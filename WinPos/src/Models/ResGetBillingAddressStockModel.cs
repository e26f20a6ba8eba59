/*
 * Reply listing tax billing details per shop code: the shared Status plus a list of
 * ResGetBillingAddressStockDetailModel rows. result is null when the JSON omits it, so check it
 * before iterating.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResGetBillingAddressStockModel
    {
        public Status status { get; set; }
        public List<ResGetBillingAddressStockDetailModel> result { get; set; }
    }
    public class ResGetBillingAddressStockDetailModel
    {
            public string shopCode { get; set; }
            public string taxBranch { get; set; }
            public string taxCompany { get; set; }
            public string taxAddress1 { get; set; }
            public string taxAddress2 { get; set; }
            public string taxPostalCode { get; set; }
            public string taxId { get; set; }
            public string taxEmail { get; set; }
    }
}
