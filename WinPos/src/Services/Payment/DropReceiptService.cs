/*
 * Saves a drop receipt for a set of consignments on the POSWeb drop-receipt endpoint, and prints
 * drop receipts with System.Drawing printing. CompleteDropReceipt builds the request from the
 * shared Master state: the branch, the received amount and card type, and the user. It wraps the
 * saved receipt in a list, which is the shape PrintDropReceipt takes. Each receipt in that list is
 * printed as its own one-page document.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Net.Http;
using WinPos.Common;
using WinPos.Models;
using WinPos.Models.Payment;

namespace WinPos.Services.Payment
{
    /// <summary>
    /// Drop receipts for PBR/MSP parcels: saved on the POS web API against the payment held in
    /// Master.oReceipt, then printed on the receipt printer.
    /// </summary>
    public static class DropReceiptService
    {
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);

        /// <summary>
        /// The saved drop receipt, or an empty list when the back end refuses it.
        /// </summary>
        public static List<SaveDropReceiptResponse> CompleteDropReceipt(string shipmentType, List<PaymentConsignmentsModel> consignments)
        {
            using (var config = new Config())
            {
                // Only the consignment numbers of the models are sent. The total is
                // Master.oReceipt.receive cast to decimal, so that receipt must be filled in
                // before this call.
                var response = _requestAPI.Send<BaseResponse<SaveDropReceiptResponse>>(new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    Endpoint = "drop-receipt",
                    AppId = config.GetPosWebAPIAppId(),
                    AppKey = config.GetPosWebAPIAppKey(),
                    Data = new SaveDropReceiptRequest
                    {
                        BranchId = Master.oProfile.branchId,
                        DropReceiptType = shipmentType,
                        TotalReceived = (decimal)Master.oReceipt.receive,
                        ReceivedType = Master.oReceipt.edc_rabbit_card_type,
                        UserId = Master.oUser.UserID,
                        UserName = Master.oUser.UserName,
                        Hostname = Master.oUser.HostName,
                        ConsignmentList = consignments.Select(c => c.ConsignmentNo).ToList()
                    }
                });
                // An OK reply with no Result is treated as refused and gives an empty list, for
                // which PrintDropReceipt prints nothing.
                return response?.ResponseCode == HttpStatusCode.OK && response.Result != null
                    ? new List<SaveDropReceiptResponse> { response.Result }
                    : new List<SaveDropReceiptResponse>();
            }
        }

        /// <summary>
        /// Prints each drop receipt with its lines and total; copyLabel (e.g. "Copy") marks the
        /// copy. A blank printer name means the receipt printer.
        /// </summary>
        public static void PrintDropReceipt(List<SaveDropReceiptResponse> dropReceipts, string copyLabel, bool isReprint, string printerName)
        {
            foreach (var dropReceipt in dropReceipts)
            {
                using (var document = new PrintDocument())
                {
                    document.PrinterSettings.PrinterName = string.IsNullOrWhiteSpace(printerName) ? Master.oPrinter.Receipt : printerName;
                    // All lines of a receipt are drawn on a single page, and HasMorePages is left
                    // false.
                    document.PrintPage += (s, e) =>
                    {
                        using (var font = new Font("Tahoma", 9F))
                        {
                            var lines = new List<string> { Master.oProfile.branchId + (isReprint ? " (Reprint)" : ""), "ใบรับฝากพัสดุ " + copyLabel,
                                dropReceipt.DropReceiptNo, dropReceipt.DropReceiptDate.ToString("dd/MM/yyyy HH:mm"), dropReceipt.SenderName + " " + dropReceipt.SenderMobile1 };
                            // Details may be null, in which case only the header lines and a zero
                            // total are printed. Each detail line is the seq, item number,
                            // description and amount as text.
                            lines.AddRange((dropReceipt.DropReceiptDetails ?? new List<DropReceiptDetails>()).Select(d => d.Seq + ". " + d.ItemNo + " " + d.Description + "  " + d.Amount));
                            // Amount is text, so each one is parsed with
                            // ParseStringToFormatNumberDouble before summing. The total prints
                            // with two decimals and group separators, such as "1,250.00".
                            lines.Add("รวม " + (dropReceipt.DropReceiptDetails ?? new List<DropReceiptDetails>()).Sum(d => d.Amount.ParseStringToFormatNumberDouble()).ToString("N2"));
                            // Lines start 10 units from the left and top and step down 18 units
                            // each, so the seventh line (index 6) is drawn at y = 118.
                            for (int i = 0; i < lines.Count; i++)
                                e.Graphics.DrawString(lines[i], font, Brushes.Black, 10, 10 + i * 18);
                        }
                    };
                    document.Print();
                }
            }
        }
    }
}
