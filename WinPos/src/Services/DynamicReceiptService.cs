/*
 * Downloads a receipt footer image, named by file, from the configured S3 bucket and decodes it
 * into a Bitmap, logging the outcome and returning null on any failure.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using WinPos.Models;

namespace WinPos.Services
{
    static public class DynamicReceiptService
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static System.Drawing.Bitmap GetPicFromS3(string picfile)
        {

            using (WebClient client = new WebClient())
            {
                Bitmap picFooter = null;
                var config = new Config();

                try
                { 
                    // The host is the bucket name from Config in a fixed region, and the object
                    // key is the ReceiptFooter folder plus picfile.
                    string link = "https://" + config.S3BucketName() + ".s3.ap-southeast-1.amazonaws.com/ReceiptFooter/" + picfile;
                    // The whole response is buffered in memory before decoding, so network and
                    // image-format errors both land in the catch.
                    picFooter = (Bitmap)System.Drawing.Bitmap.FromStream(new MemoryStream(client.DownloadData(link)));
                    _log.Info("DynamicReceipt (" + picfile + ") >> [Finish]");
                    return picFooter;
                }
                catch (Exception ex)
                {
                    _log.Error("DynamicReceipt (" + picfile + ") >> Exception: " + ex.Message);
                }
                // Only reached after a caught exception, so picFooter is still null here.
                return picFooter;
            }
        }

    }
}
