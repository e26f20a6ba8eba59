/*
 * A RAS price table nested by postal code, postal code id and package id, ending in weight steps
 * that each give a maximum weight and a price.
 */
using System.Collections.Generic;

namespace WinPos.Models.RAS
{
    public class RASModel
    {
        public string PostalCode { get; set; }
        public List<RASPostalCodeDetailModel> PostalCodeDetails { get; set; }
    }

    public class RASPostalCodeDetailModel
    {
        public string PostalCodeId { get; set; }
        public List<RASPriceDetailModel> PriceDetails { get; set; }
    }

    public class RASPriceDetailModel
    {
        public string PackageId { get; set; }
        /// <summary>
        /// ForceRAS is nullable, so an absent flag stays null instead of false.
        /// </summary>
        public bool? ForceRAS { get; set; }
        public List<RASWeightPriceModel> WeightPrices { get; set; }
    }

    public class RASWeightPriceModel
    {
        public decimal MaximumWeight { get; set; }
        public decimal Price { get; set; }
    }
}
