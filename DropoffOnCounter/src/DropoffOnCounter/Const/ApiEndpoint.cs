/*
 * Collects relative endpoint paths for the POS web API, its Kafka sync route, and the SF price and
 * cloud-print routes as nested string constants.
 */
namespace DropoffOnCounter.Const
{
    public class ApiEndpoint
    {
        public class POSWebEndPoint
        {
            /// <summary>
            /// The {branch_id} placeholder is named rather than numeric, so String.Format would
            /// throw FormatException on it; it needs text substitution.
            /// </summary>
            public const string GetCutoffTimeHistory = "/cutoff-time?branch_id={branch_id}";

            public class Kafka
            {
                public const string syncDropStatus = "kafka/sync-drop-status";
            }
        }

        public class SFEndPoint
        {
            public const string GetSFPrice = "sf/price";
            public const string SFCloudPrint = "sf/cloud-print";
        }

    }
}
