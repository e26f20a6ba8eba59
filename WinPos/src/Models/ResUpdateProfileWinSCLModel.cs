
/*
 * Reply with statusCode and statusDesc strings instead of the shared Status object.
 */
namespace WinPos.Models
{
    public class ResUpdateProfileWinSCLModel
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }
}
