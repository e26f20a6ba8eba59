namespace WinPos.Function
{
    /// <summary>
    /// Divisors of a parcel's volume (W*L*H in cm) named in the A/C workbook's consignment sheet.
    /// </summary>
    public static class Constant
    {
        public const int FACTOR3000 = 3000;
        public const int FACTOR6000 = 6000;
    }
}
