using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DropoffOnCounter.Models;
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
            Print(consignment.packageDetail.Select((package, i) => $"{consignmentNo}\n{i + 1}/{consignment.packageDetail.Count}  {package.packageType}  {package.weight:0.000} Kg\n{detail.serviceCode}  {detail.routeCode}  {detail.linehualRoute}\n{detail.recipientName}\n{detail.recipientPostalCode}").ToList());
        }

        /// <summary>
        /// Prints labels made on screen (not yet saved), one page each, laid out as PrintLP's.
        /// </summary>
        public static void PrintLicensePlates(List<StandardLP> licensePlates)
        {
            Print(licensePlates.Select(lp => $"{lp.ConsignmentNo}\n{lp.PackageNo}/{lp.QTY}  {lp.DimWtPackageDesc}\n{lp.ServiceCode}  {lp.RouteCode}  {lp.LHRoute}\n{lp.RecipientName}\n{lp.PostalCode}").ToList());
        }

        private static void Print(List<string> pages)
        {
            if (pages.Count == 0) return;
            int page = 0;
            using (PrintDocument document = new PrintDocument())
            using (Font font = new Font("Tahoma", 12))
            {
                document.PrinterSettings.PrinterName = Master.oPrinter.Barcode;
                document.PrintPage += (s, e) =>
                {
                    e.Graphics.DrawString(pages[page++], font, Brushes.Black, e.MarginBounds.Location);
                    e.HasMorePages = page < pages.Count;
                };
                document.Print();
            }
        }
    }
}
