/*
 * Package quantity line. The dimensions are whole ints while Weight is a double, so fractional
 * weights are kept but fractional sizes are not.
 */
namespace WinPos.Models.Package
{
    public class PackageQtyModel
    {
        public string PackageType { get; set; }
        public int Qty { get; set; }
        public int Width { get; set; }
        public int Length { get; set; }
        public int Height { get; set; }
        public double Weight { get; set; }
    }
}
