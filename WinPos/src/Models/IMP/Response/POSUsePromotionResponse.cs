/*
 * Promotion result counts. There are no attributes, so the snake_case property names are the JSON
 * keys, and absent counts stay null.
 */
using System;

namespace WinPos.Models.IMP.Response
{
    public class POSUsePromotionResponse
    {
        public Nullable<int> total_consignment { get; set; }
        public Nullable<int> success_consignment { get; set; }
        public Nullable<int> fail_consignment { get; set; }
    }
}
