
/*
 * Reply carrying the shared Status plus the close-shop type as text.
 */
namespace WinPos.Models
{
    public class ResCloseShopType
    {
        public Status status { get; set; }
        public string closeShopType { get; set; }
    }
}
