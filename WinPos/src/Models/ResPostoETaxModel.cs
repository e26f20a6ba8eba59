/*
 * Carries a status code and its description, both as plain strings.
 */
namespace WinPos.Models
{
    public class ResPostoETaxModel
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }
}
