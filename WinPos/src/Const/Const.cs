/*
 * Constants and small enums for license plates, tiers, COD, postal caps and fuel zones. The static
 * readonly lists fix the reference, not the contents, and WhereSizeDimMax is the same object as
 * SizeDimMax, so a change to one shows in both. FuelZone is a SmartEnum, so its members can be
 * looked up by name or value.
 */
using Ardalis.SmartEnum;
using System.Collections.Generic;
using System.Drawing;

namespace WinPos.Const
{
    public static class LicensePlateConst
    {
        /// <summary>
        /// A mutable static starting at 0, unlike max_weight_easyship, which is a compile-time 30.
        /// </summary>
        public static double max_weight = 0;
        public const double max_weight_easyship = 30;
        public static readonly Color ClickColor = Color.FromArgb(237, 109, 0);
        public static readonly List<string> WhereSizeGroup = new List<string> { "STANDARD" };
        public static readonly List<string> SizeDimMax = new List<string> { "SB" };
        public static readonly List<string> WhereSizeDimMax = SizeDimMax;
        public static readonly List<string> SizeSealBag = new List<string> { "SB" };

        /// <summary>
        /// Size has no setter, so a LabelDim can't change after construction.
        /// </summary>
        public class LabelDim
        {
            public LabelDim(int width, int height) { Size = new Size(width, height); }
            public Size Size { get; }
        }

        public static class LicensePlateDim
        {
            public static readonly LabelDim SizeDesc = new LabelDim(95, 40);
            public static readonly LabelDim KgDesc = new LabelDim(95, 20);
        }

        /// <summary>
        /// Same sizes as LicensePlateDim but separate instances, so the two can be changed
        /// independently.
        /// </summary>
        public static class LicensePlatePopUpDim
        {
            public static readonly LabelDim SizeDesc = new LabelDim(95, 40);
            public static readonly LabelDim KgDesc = new LabelDim(95, 20);
        }
    }

    public static class TierConst
    {
        public static readonly List<string> SkipWaterGateTierList = new List<string> { "PLATINUM", "DIAMOND" };
    }

    public static class CODConst
    {
        /// <summary>
        /// Being const, these values are compiled into calling code.
        /// </summary>
        public const string COD = "COD";
        public const string CODP = "CODP";
        public const double CODPercentageDefault = 3;
    }

    public enum PostalCodeCap
    {
        /// <summary>
        /// The values are explicit, so reordering members keeps Normal 0, Warning 1 and Blocked 2.
        /// </summary>
        Normal = 0,
        Warning = 1,
        Blocked = 2
    }

    public enum ControlValue
    {
        OneDayHold = 1
    }

    public static class PaymentConst
    {
    }

    public sealed class FuelZone : SmartEnum<FuelZone>
    {
        public static readonly FuelZone WithInZone = new FuelZone(nameof(WithInZone), 1);
        public static readonly FuelZone OtherZone = new FuelZone(nameof(OtherZone), 2);
        public static readonly FuelZone SameProvince = new FuelZone(nameof(SameProvince), 3);

        /// <summary>
        /// The constructor is private, so the three fields above are the only FuelZone values.
        /// </summary>
        private FuelZone(string name, int value) : base(name, value) { }
    }
}
