/*
 * Turns text into PNG-encoded QR codes or Code 128 barcodes. Every QR method goes through
 * GenerateQrCodePayIn, so they all share one error-correction level and scale.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;
using ZXing;

namespace WinPos.Function
{
    /// <summary>
    /// QR codes and the batch barcode, as PNG images, for receipts, slips and the pick-up manifest.
    /// </summary>
    public class QRCoder
    {
        public static byte[] GenerateQrCodePayIn(string text)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q))
            {
                // Error-correction level Q recovers about a quarter of damaged modules. Each
                // module is drawn 10 pixels wide.
                return new PngByteQRCode(data).GetGraphic(10);
            }
        }

        public byte[] GenerateQrCode_ConsignmentNo(string consignmentNo)
        {
            return GenerateQrCodePayIn(consignmentNo);
        }

        public byte[] GenerateQrCode_Batch(string batch)
        {
            return GenerateQrCodePayIn(batch);
        }

        public Bitmap GenerateQrCodeNPS(string url)
        {
            // The stream must stay open for the Bitmap's lifetime.
            return new Bitmap(new MemoryStream(GenerateQrCodePayIn(url)));
        }

        /// <summary>
        /// A Code 128 barcode of text.
        /// </summary>
        public byte[] GenerateBarcode(string text)
        {
            BarcodeWriter writer = new BarcodeWriter { Format = BarcodeFormat.CODE_128 };
            // The height is 60 pixels, and the width follows from the encoded text.
            writer.Options.Height = 60;
            using (Bitmap bitmap = writer.Write(text))
            using (MemoryStream ms = new MemoryStream())
            {
                // The GDI+ bitmap is re-encoded as PNG bytes, so the returned array outlives the
                // disposed bitmap.
                bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
