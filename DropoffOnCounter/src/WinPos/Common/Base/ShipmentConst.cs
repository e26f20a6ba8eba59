/*
 * Defines string constants for shipment kinds and price scheme identifiers, plus an address length
 * limit. The constants are grouped in nested classes, so callers write names such as
 * ShipmentConst.Type.Shop or ShipmentConst.PriceSchemeId.BasePrice.
 */
using System;

namespace WinPos.Common.Base
{
    public class ShipmentConst
    {
        /// <summary>
        /// Because this is a const, its value is compiled into each caller, so callers in other
        /// assemblies keep the old value until they are rebuilt.
        /// </summary>
        public const int AddressLimitLength = 150;

        /// <summary>
        /// Inside ShipmentConst, the bare name Type means this nested class and not System.Type.
        /// </summary>
        public class Type
        {
            /// <summary>
            /// The values mix readable text with spaces and upper-case codes, so any match against
            /// them must use the exact text and casing.
            /// </summary>
            public const string Normal = "Normal shipment";
            public const string PreMde = "Pre-MDE";
            public const string Shop = "Shop";
            public const string SelfCollection = "SelfCollection";
            public const string KEApp = "KEApp";
            public const string EasyShip = "EasyShip";
            public const string Standard= "STANDARD";
            public const string Express = "EXPRESS";
        }

        public class PriceSchemeId
        {
            public const string IndividualPrice = "INDIVIDUAL";
            public const string BasePrice = "BASEPRICE";
            public const string CodkPrice = "CODKPRICE";
            public const string TierPrice = "TIERPRICE";
            public const string SFPrice = "SFPRICE";
        }
    }
}
