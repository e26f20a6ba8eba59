/*
 * Holds everything needed to describe one outgoing HTTP call: endpoint and method, body data, base
 * address, app credentials, access token, a timeout that starts at 0, and an extra Hashtable.
 */
using System;
using System.Collections;
using System.Net.Http;

namespace WinPos.Models
{
    public class ApiRequestModel
    {
        public string Endpoint { get; set; }
        public HttpMethod Method { get; set; }
        public object Data { get; set; }
        public DateTime? RequestedDateTime { get; set; }
        public string BaseUrl { get; set; }
        public string AppId { get; set; }
        public string AppKey { get; set; }

        public string AccessToken { get; set; }

        public int TimeoutInMilliseconds { get; set; } = 0;

        public Hashtable Hashtable { get; set; }
    }
}
