/*
 * Holds an integer total alongside a single address detail object.
 */
namespace WinPos.Models
{
    public class ResGetAddressModeil
    {
        public int total { get; set; }
        public ResGetAddressDetailModeil info { get; set; }
    }
}
