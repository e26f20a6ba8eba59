/*
 * Status code and description pair, used in order and product responses.
 */
namespace WinPos.Models
{
    public class ResStatusModel
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }
}
