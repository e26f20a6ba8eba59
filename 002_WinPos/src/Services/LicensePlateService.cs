using System.Drawing;
using System.Drawing.Printing;
using WinPos.Function;
using WinPos.Models;
using WinPos.Models.Shipment;

namespace WinPos.Services
{
    public static class LicensePlateService
    {
        /// <summary>
        /// Prints a saved consignment's labels on the label printer (Master.oPrinter.Barcode), one
        /// page a parcel: the consignment number, parcel n/m with its size and weight, service and
        /// routes, the recipient and the destination postal code.
        /// </summary>
        public static void PrintLP(string consignmentNo)
        {
            GetDataByConsignment consignment;
            using (Shipment shipment = new Shipment())
            {
                consignment = shipment.GetDataByConsignment(consignmentNo, Master.oUser.UserID);
            }
            var detail = consignment.consignmentDetail;
            int parcel = 0;
            using (PrintDocument document = new PrintDocument())
            using (Font font = new Font("Tahoma", 12))
            {
                document.PrinterSettings.PrinterName = Master.oPrinter.Barcode;
                document.PrintPage += (s, e) =>
                {
                    var package = consignment.packageDetail[parcel++];
                    e.Graphics.DrawString($"{consignmentNo}\n{parcel}/{consignment.packageDetail.Count}  {package.packageType}  {package.weight:0.000} Kg\n{detail.serviceCode}  {detail.routeCode}  {detail.linehualRoute}\n{detail.recipientName}\n{detail.recipientPostalCode}",
                        font, Brushes.Black, e.MarginBounds.Location);
                    e.HasMorePages = parcel < consignment.packageDetail.Count;
                };
                document.Print();
            }
        }
    }
}
