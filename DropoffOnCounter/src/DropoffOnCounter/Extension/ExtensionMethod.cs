using DropoffOnCounter.Helpers;
using DropoffOnCounter.Log;
using DropoffOnCounter.Models;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using static DropoffOnCounter.Models.MasterData;

namespace DropoffOnCounter.Extension
{
    public static class ExtensionMethod
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Masks the value of every JSON field whose name matches a Mask*Fields pattern ('*' matches
        /// anything, case-insensitive): passwords wholly, the others like MaskingTelephone.
        /// </summary>
        public static string Masking(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            string[][] fields = { MaskPasswordFields, MaskPhoneFields, MaskCitizenFields, MaskPassportFields };
            return Regex.Replace(text, "(\"([^\"]+)\"\\s*:\\s*\")([^\"]*)\"", m =>
            {
                int type = Array.FindIndex(fields, f => f.Any(p => Regex.IsMatch(m.Groups[2].Value, "^" + Regex.Escape(p).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase)));
                string value = m.Groups[3].Value;
                if (type == (int)MaskingType.Password)
                    value = new string('*', value.Length);
                else if (type >= 0)
                    value = value.MaskingTelephone();
                return m.Groups[1].Value + value + "\"";
            });
        }

        /// <summary>
        /// Replaces the characters from startDigit up to endDigit, e.g. "0812345678" gives "08XXXX5678".
        /// </summary>
        public static string MaskingTelephone(this string telephone)
        {
            if (string.IsNullOrEmpty(telephone) || telephone.Length <= MasterData.Masking.Telephone.startDigit)
                return telephone;
            int end = Math.Min(MasterData.Masking.Telephone.endDigit, telephone.Length);
            return telephone.Substring(0, MasterData.Masking.Telephone.startDigit) + new string(MasterData.Masking.Telephone.character, end - MasterData.Masking.Telephone.startDigit) + telephone.Substring(end);
        }

        /// <summary>
        /// Drops everything before the first letter or digit, e.g. ",- 12 Main Rd" gives "12 Main Rd".
        /// </summary>
        public static string RemoveLeadingSpecialChars(this string text)
        {
            return text == null ? null : new string(text.SkipWhile(c => !char.IsLetterOrDigit(c)).ToArray());
        }

        /// <summary>
        /// True when the cached cutoff time is for today.
        /// </summary>
        public static bool CheckCutoffToday(this DateTime? cutoffTime)
        {
            return cutoffTime?.Date == DateTime.Today;
        }

        /// <summary>
        /// Sends the request as JSON to baseUrl + "/" + endpoint with the app headers and returns the
        /// reply as T. With retrySend a 202 reply names an endpoint to poll with GET until it is done.
        /// </summary>
        public static T Send<T>(this ApiRequestModel request, bool retrySend)
        {
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("app_id", request.appId ?? string.Empty);
                client.DefaultRequestHeaders.Add("app_key", request.appKey ?? string.Empty);
                string url = request.baseUrl.TrimEnd('/') + "/" + request.endpoint.TrimStart('/');
                HttpResponseMessage response = request.method == HttpMethod.Get
                    ? client.GetAsync(url).Result
                    : client.SendAsync(new HttpRequestMessage(request.method, url) { Content = new StringContent(JsonConvert.SerializeObject(request.data), Encoding.UTF8, "application/json") }).Result;
                string json = response.Content.ReadAsStringAsync().Result;
                if (retrySend && response.StatusCode == HttpStatusCode.Accepted)
                {
                    Thread.Sleep(1000);
                    return new ApiRequestModel { method = HttpMethod.Get, baseUrl = request.baseUrl, endpoint = json.Replace("\"", ""), appId = request.appId, appKey = request.appKey }.Send<T>(true);
                }
                return JsonConvert.DeserializeObject<T>(json);
            }
        }

        public static void DialogAndLoger(string title, string text)
        {
            _logger.Warn($"{title}: {text}");
            ShowDialogHelper.ShowDialogWarning(title, text);
        }

        public static void Clear(this DataGridView dataGrid)
        {
            dataGrid.Rows.Clear();
        }

        public static void Disabled(this Button button)
        {
            button.Enabled = false;
        }

        public static void ClearAndFocus(this TextBox textBox)
        {
            textBox.Clear();
            textBox.Focus();
        }
    }
}
