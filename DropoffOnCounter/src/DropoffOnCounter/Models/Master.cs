/*
 * Settings objects that Helpers.Config fills from config.ini for API access, printer names and the
 * weight scale's serial port. Each field has a default, so an unread object is still complete.
 */
using System.IO.Ports;

namespace DropoffOnCounter
{
    /// <summary>
    /// Settings read from config.ini by Helpers.Config.
    /// </summary>
    public class Master
    {
        public class App
        {
            public string app_id = string.Empty;
            public string app_key = string.Empty;
            public string url = string.Empty;
        }
        public class Printer
        {
            public string Receipt = string.Empty;
            public string Barcode = string.Empty;
        }
        public class Rs232
        {
            public bool Online = false;
            public string Port = string.Empty;
            public string BaudRate = string.Empty;
            public int DataBits = 0;
            /// <summary>
            /// This stays None, and StopBits stays One, when config.ini holds anything other than
            /// the exact names ReadWeightScale matches.
            /// </summary>
            public Parity Parity = Parity.None;
            public StopBits StopBits = StopBits.One;
            public string Model = string.Empty;
        }
        public class WeightScale
        {
            /// <summary>
            /// ReadWeightScaleConfig copies the same Model key here and into RS232.Model.
            /// </summary>
            public string Model = string.Empty;
            public Rs232 RS232 = new Rs232();
            public double Weigh = 0.00;
        }
    }
}
