/*
 * Product list response for a shop: a status, an order block with a minimum order amount, the
 * product rows, and mapping rows that pair a productId with a free product. The mapping rows link
 * to products only by productId text. Each class just holds values.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResGetProductByShopCodeModel
    {
        public ResStatusModel status { get; set; }
        public ResGetProductByShopCodeOrderModel order { get; set; }
        public List<ResGetProductByShopCodeDetailModel> result { get; set; }
        /// <summary>
        /// Each entry gives the quantity of productId and the quantity of the free product tied to
        /// it.
        /// </summary>
        public List<ResGetProductByShopCodeMappingFreeItemModel> mapping_free_item { get; set; }
    }

    public class ResGetProductByShopCodeOrderModel
    {
        public int minOrderAmount { get; set; }
    }

    public class ResGetProductByShopCodeDetailModel
    {

        public string productId { get; set; }
        public string productName { get; set; }
        public double productPrice { get; set; }
        public string productUnit { get; set; }
        /// <summary>
        /// Per-product order bounds, both whole numbers.
        /// </summary>
        public int minOrder { get; set; }
        public int maxOrder { get; set; }
        public string productRemark { get; set; }
        public string imageName { get; set; }
        public string skuId { get; set; }
        public string productCateName { get; set; }
        /// <summary>
        /// A string, not a bool, so callers compare its text.
        /// </summary>
        public string isFree { get; set; }
    }

    public class ResGetProductByShopCodeMappingFreeItemModel 
    {
        public string productId { get; set; }
        /// <summary>
        /// These names use snake_case, unlike productId in the same class.
        /// </summary>
        public string free_product_id { get; set; }
        public int product_qty { get; set; }
        public int free_product_qty { get; set; }
    }
}
