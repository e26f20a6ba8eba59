/*
 * Holds everything needed for one outgoing HTTP call (base URL, endpoint, method, body and
 * credentials). The services fill one in and call Send on it.
 */
using System;
using System.Collections;
using System.Net.Http;

namespace DropoffOnCounter.Models
{
    public class ApiRequestModel
    {
        public string baseUrl { get; set; }
        public string endpoint { get; set; }
        public HttpMethod method { get; set; }
        /// <summary>
        /// Request body object. The POST callers set it; the GET cut-off lookup leaves it null.
        /// </summary>
        public object data { get; set; }
        public DateTime? requestedDateTIme { get; set; }
        public string appId { get; set; }
        public string appKey { get; set; }
        public string apiKey { get; set; }
        public string authType { get; set; }
        public string accessToken { get; set; }
        public string contentType { get; set; }
        public Hashtable htParameter { get; set; }
    }
}
