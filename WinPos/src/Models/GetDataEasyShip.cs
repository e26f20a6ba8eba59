/*
 * Request and reply shapes for the EasyShip order look-up; each returned order inherits the fields
 * of CMSDescriptionDetail and adds shipment, parcel and product fields.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// EasyShip/CMS order look-up ([WebCMSAPI] /v1/scanqrcode): blank criteria go as empty strings.
    /// </summary>
    public class GetDataEasyShipRq
    {
        public string qrcode { set; get; }
        public string search_order_no { set; get; }
        public string search_receiver_mobile { set; get; }
        public string search_sender_mobile { set; get; }
    }

    /// <summary>
    /// {"res":{"info":[...]}}; each order carries the keys of CMSDescriptionDetail and these.
    /// </summary>
    public class GetDataEasyShipRs
    {
        public GetDataEasyShipRes res { set; get; }
    }

    public class GetDataEasyShipRes
    {
        /// <summary>
        /// No initializer, so info is null when the reply omits it.
        /// </summary>
        public List<GetDataEasyShipInfo> info { set; get; }
    }

    public class GetDataEasyShipInfo : CMSDescriptionDetail
    {
        public string shipment_type { set; get; }
        public string scl_location { set; get; }
        public string parcel_type_id { set; get; }
        public string parcel_type_desc { set; get; }
        /// <summary>
        /// Dimensions and weight arrive as strings, so callers parse them before any arithmetic.
        /// </summary>
        public string height { set; get; }
        public string length { set; get; }
        public string width { set; get; }
        public string weight { set; get; }
        public string product_name { set; get; }
        /// <summary>
        /// product_price and product_quantity are nullable decimals, so an absent value reads as
        /// null rather than 0.
        /// </summary>
        public decimal? product_price { set; get; }
        public string product_size { set; get; }
        public string product_color { set; get; }
        public decimal? product_quantity { set; get; }
    }
}
