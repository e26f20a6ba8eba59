/*
 * Exposes two bitmaps from the assembly's resources through one shared ResourceManager, fetched by
 * resource name on every property read.
 */
using System.Drawing;
using System.Resources;

namespace WinPos.Properties
{
    /// <summary>
    /// The program's images, from Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Resources));

        /// <summary>
        /// GetObject gives null for an unknown name, and the cast then yields a null Bitmap.
        /// </summary>
        internal static Bitmap coupon_enable => (Bitmap)resourceManager.GetObject("coupon_enable");

        internal static Bitmap coupon_disable => (Bitmap)resourceManager.GetObject("coupon_disable");
    }
}
