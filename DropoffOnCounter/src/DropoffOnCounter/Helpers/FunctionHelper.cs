/*
 * Draws text as a QR code (200×200) or a Code 128 barcode (400×100) with ZXing and no margin. It
 * returns the image as PNG bytes. Both public methods go through the shared static Generate.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;

namespace DropoffOnCounter.Helpers
{
    public class FunctionHelper
    {
        public byte[] GenerateQrCode(string text)
        {
            return Generate(text, BarcodeFormat.QR_CODE, 200, 200);
        }

        public byte[] GenerateBarcode(string text)
        {
            return Generate(text, BarcodeFormat.CODE_128, 400, 100);
        }

        /// <summary>
        /// The code as PNG bytes, for the image columns of the report data sets.
        /// </summary>
        private static byte[] Generate(string text, BarcodeFormat format, int width, int height)
        {
            BarcodeWriter writer = new BarcodeWriter { Format = format, Options = new EncodingOptions { Width = width, Height = height, Margin = 0 } };
            // The bitmap and the stream are both disposed once the bytes are copied out.
            using (Bitmap bitmap = writer.Write(text))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                // ToArray copies the whole buffer whatever the stream position, so no rewind is
                // needed after Save.
                return stream.ToArray();
            }
        }
    }
}
