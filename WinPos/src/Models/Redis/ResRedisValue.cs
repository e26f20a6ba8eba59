namespace WinPos.Models.Redis
{
    /// <summary>
    /// The reply of [WebAPI] /redis/HashGet: the hash field's value as text (JSON for
    /// "pos-easyship:mapping").
    /// </summary>
    public class ResRedisValue
    {
        public string value { get; set; }
    }
}
