using Newtonsoft.Json;

namespace WinPos.Common
{
    public static class JsonHelper
    {
        /// <summary>
        /// A string target gets the body as it came, since some endpoints reply with plain text.
        /// </summary>
        public static T JsonDeserialize<T>(string json)
        {
            return typeof(T) == typeof(string) ? (T)(object)json : JsonConvert.DeserializeObject<T>(json);
        }
    }
}
