/*
 * JSON reply carrying a success flag and a data object whose batches array holds batch numbers.
 */
using Newtonsoft.Json;

namespace DropoffOnCounter.Models.JalratroFriends
{
    public class BatchResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
        [JsonProperty("data")]
        public DataBatch Data { get; set; }
        public class DataBatch
        {
            [JsonProperty("batches")]
            public Batch[] Batches { get; set; }
        }
        public class Batch
        {
            [JsonProperty("batchNo")]
            public string BatchNo { get; set; }
        }
    }
}
