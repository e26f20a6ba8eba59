/*
 * Groups marketplace payers, each with an uppercase display name and an array of identifier
 * prefixes.
 */
namespace DropoffOnCounter.Const
{
    public class PayerConst
    {
        public class Lazada
        {
            public const string Name = "LAZADA";

            public static readonly string[] Prefix = new string[] { "KERPU", "KERDO", "KERCB", "KERCRD", "LAZS", "LEXCB" };
        }
        public class Shopee
        {
            public const string Name = "SHOPEE";

            /// <summary>
            /// Prefixes overlap: anything starting with SDOFRTN also starts with SDOF, and TIKTOK
            /// or TIKTOKDOF values start with TIK, so a StartsWith test on the shorter prefix also
            /// matches the longer ones.
            /// </summary>
            public static readonly string[] Prefix = new string[] { "SDOF", "SDOFRTN", "SHP" };
        }
        public class Tiktok
        {
            public const string Name = "TIKTOK";

            public static readonly string[] Prefix = new string[] { "TIK", "TIKTOK", "TIKTOKDOF" };
        }
    }
}
