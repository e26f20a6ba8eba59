// A stand-in for the company's back end, for running and testing WinPos here: the routing table.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Backend
{
    /// <summary>One request as a handler sees it: method, path, {named} path values, query and body.</summary>
    public class Call
    {
        public Call(string method, string path, string query, string body)
        {
            Method = method.ToUpperInvariant();
            Path = "/" + string.Join("/", Uri.UnescapeDataString(path).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            Query = HttpUtility.ParseQueryString(query ?? "");
            Body = body ?? "";
            Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public string Method { get; }
        public string Path { get; }
        public NameValueCollection Query { get; }
        public string Body { get; }
        public Dictionary<string, string> Values { get; }
        /// <summary>The body as received (multipart uploads keep their bytes here), its Content-Type, and this server's own address.</summary>
        public byte[] RawBody { get; set; }
        public string ContentType { get; set; }
        public string BaseUrl { get; set; }

        private JToken _json;
        /// <summary>The body as JSON (an empty object when there is none). A body that is a JSON string holding JSON is unwrapped.</summary>
        public JToken Json
        {
            get
            {
                if (_json != null) return _json;
                _json = string.IsNullOrWhiteSpace(Body) ? new JObject() : JToken.Parse(Body);
                if (_json.Type == JTokenType.String) _json = JToken.Parse((string)_json);
                return _json;
            }
        }

        /// <summary>A path value, query value or top-level body field, in that order; lookup ignores case.</summary>
        public string Get(string name)
        {
            if (Values.TryGetValue(name, out var value)) return value;
            var query = Query.AllKeys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
            if (query != null) return Query[query];
            if (Json is JObject o)
            {
                var token = o.GetValue(name, StringComparison.OrdinalIgnoreCase);
                if (token != null && token.Type != JTokenType.Null) return token.Type == JTokenType.Object || token.Type == JTokenType.Array ? token.ToString() : (string)token;
            }
            return null;
        }
    }

    public class Reply
    {
        public Reply(int statusCode, string body, string contentType = "application/json; charset=utf-8")
        {
            StatusCode = statusCode;
            Body = body;
            ContentType = contentType;
        }

        public int StatusCode { get; }
        public string Body { get; }
        public string ContentType { get; }

        public static Reply Ok(object value) => new Reply(200, Json.Write(value));
        public static Reply NotFound(Call call) => new Reply(404, Json.Write(new { message = "No answer for " + call.Method + " " + call.Path }));
    }

    /// <summary>
    /// Routes like "GET /serverless/Shipment/GetMember/{branchId}". Paths match ignoring case;
    /// a last segment written {name?} may be left out (GetWebAPI sends no branch for some calls).
    /// </summary>
    public class Router
    {
        private readonly List<(string Method, string[] Segments, Func<Call, object> Handler)> _routes = new List<(string, string[], Func<Call, object>)>();

        public void Add(string route, Func<Call, object> handler)
        {
            var parts = route.Split(new[] { ' ' }, 2);
            _routes.Add((parts[0], parts[1].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries), handler));
        }

        /// <summary>Adds the same handler under each base prefix, e.g. Add(new[]{"/serverless","/posweb"}, "GET /x", h).</summary>
        public void Add(string[] prefixes, string route, Func<Call, object> handler)
        {
            var parts = route.Split(new[] { ' ' }, 2);
            foreach (var prefix in prefixes) Add(parts[0] + " " + prefix + parts[1], handler);
        }

        public Reply Dispatch(Call call)
        {
            var segments = call.Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var route in _routes)
            {
                if (route.Method != call.Method || !Match(route.Segments, segments, call.Values)) continue;
                var result = route.Handler(call);
                if (result == null) return null;
                return result as Reply ?? Reply.Ok(result);
            }
            return null;
        }

        private static bool Match(string[] pattern, string[] segments, Dictionary<string, string> values)
        {
            values.Clear();
            int required = pattern.Length > 0 && pattern[pattern.Length - 1].EndsWith("?}") ? pattern.Length - 1 : pattern.Length;
            if (segments.Length < required || segments.Length > pattern.Length) return false;
            for (int i = 0; i < segments.Length; i++)
            {
                var p = pattern[i];
                if (p.StartsWith("{")) values[p.Trim('{', '}', '?')] = segments[i];
                else if (!string.Equals(p, segments[i], StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }
    }
}
