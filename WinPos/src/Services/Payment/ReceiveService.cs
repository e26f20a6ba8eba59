using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Models.Payment;

namespace WinPos.Services.Payment
{
    /// <summary>
    /// Reads the ticked rows (column 0) of the MDE grid, whose rows are bound to ShipmentMDE.
    /// </summary>
    public static class ReceiveService
    {
        public static List<PaymentConsignmentsModel> CheckSelectedConsignments(DataGridView grid)
        {
            var selected = grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[0].Value))
                .Select(r => (ShipmentMDE)r.DataBoundItem).ToList();
            var consignments = selected.Select(s => s.consignmentNo).ToList();
            int countSCLCon = Master.oShipmentList.Count(s => consignments.Contains(s.consignmentNo) && !string.IsNullOrWhiteSpace(s.sclLocation));
            return selected.Select(s => new PaymentConsignmentsModel
            {
                ConsignmentNo = s.consignmentNo,
                ShipmentType = s.shipmentType ?? string.Empty,
                SenderName = s.sender ?? string.Empty,
                PaidByRecipientAmount = s.paidByRecipientAmount,
                Cod = (double)s.codAmount,
                PbrCodAccountId = s.codAccountId ?? string.Empty,
                CountSCLCon = countSCLCon
            }).ToList();
        }

        /// <summary>
        /// The number of ticked rows, or -1 when one of them has a QTY of 0.
        /// </summary>
        public static int CheckTotalSelectedConsignment(DataGridView grid, int amountColumn, int qtyColumn)
        {
            var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[0].Value)).ToList();
            if (rows.Any(r => Convert.ToInt32(r.Cells[qtyColumn].Value) == 0))
                return -1;
            return rows.Count;
        }

        /// <summary>
        /// One group a package: its size, the zone of the recipient's postal code and its surcharge.
        /// </summary>
        public static List<PackageDetailBasePriceGroup> GetPackageDetailBasePriceGroups(List<Master.ShipmentModel> shipments)
        {
            return shipments.SelectMany(s => s.PackageDetail.item.Where(i => i != null).Select(i => new PackageDetailBasePriceGroup
            {
                consignmentNo = s.consignmentNo,
                packageNo = i.packageNo,
                packageType = i.boxSize,
                packageSize = i.boxSize,
                zonePrice = s.recipientPostalCodeID.GetPostalCodeInfo()?.pricezone,
                zoneId = s.recipientPostalCodeID.GetPostalCodeInfo()?.pricezone,
                isWeighted = i.isWeighted,
                Surcharge = i.Surcharge
            })).ToList();
        }

        /// <summary>
        /// Saves the receipt (Shipment.SaveReceiptV2) and tells the cashier when it fails, as frmMDE does:
        /// 202 means the branch's quota is full, anything but 200 a failure; then prints it as frmMDE does.
        /// </summary>
        public static bool SavePayment(SaveReceiptV2Rq request)
        {
            SaveReceiptRs savereceipt;
            using (Function.Shipment service = new Function.Shipment())
            {
                savereceipt = service.SaveReceiptV2(request);
                if ("202".Equals(savereceipt?.status?.statusCode))
                {
                    MessageBox.Show("ขณะนี้จำนวนโควต้าการรับ-ส่งพัสดุของสาขาคุณได้จำนวนเต็มแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (!"200".Equals(savereceipt?.status?.statusCode))
                {
                    MessageBox.Show("บันทึกข้อมูลไม่สำเร็จ  \r\n รายละเอียด  : " + savereceipt?.status?.statusDesc, "บันทึกข้อมูลไม่สำเร็จ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            using (Function.Printer oPrinter = new Function.Printer())
            {
                var receiptprint = oPrinter.PrintReceipt(savereceipt.receiptNo, Master.oUser.UserID, Master.oUser.HostName);
                if (receiptprint != null)
                {
                    oPrinter.PrintReceiptMultiPage(Master.oPrinter.Receipt, Master.oPrinter.receipt_logo, savereceipt.receiptNo, receiptprint.profile, receiptprint.receiptHead, receiptprint.receiptDetail, string.Empty, receiptprint.TaxInvoice, receiptprint.taxInvoiceDetail, receiptprint.loyaltyDetail, true);
                }
            }
            return true;
        }
    }
}
