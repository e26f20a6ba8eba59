/*
 * Draws one page of a multi-page receipt onto a GDI+ Graphics surface. It reads the receipt
 * header, detail rows and profile texts from static Printer and Models.Master state rather than
 * from its parameters. The caller supplies the consignment numbers that belong to this page, the
 * page number and page count, and whether this is the last page. Only the last page gets the
 * totals, payment line, loyalty block, footer texts, terms or signature block, cancellation banner
 * and survey coupon. Layout uses one downward cursor in the shared CurrentY field, with each item
 * centred or right-aligned against the shared rightMargin; fonts are rebuilt at the start and
 * disposed in finally, and exceptions are logged rather than rethrown.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Services;
using System.Text;

namespace WinPos.Function
{
    public partial class Printer : IDisposable
    {
        /// <summary>
        /// ReceiptStatus drives several branches: an exactly empty string prints the
        /// original-receipt title, and any blank status also allows the profile texts, the
        /// terms-and-QR footer and the survey coupon. A non-blank status prints the copy title, can
        /// show the Ref no and switches the footer to a plain signature row. page and maxPage
        /// appear as "(page/maxPage)" on the customer row, and page also offsets item numbering.
        /// conGroupPage selects which consignments are listed on this page, while totals always
        /// cover the whole receipt.
        /// </summary>
        public static void FormReceiptMultiPage(Graphics g, string ReceiptStatus, List<string> conGroupPage, int page, int maxPage,bool isLastPage)
        {
                StringBuilder sbReceiptHelp = new StringBuilder();
                DataSet receiptHelpSet = new DataSet();
                try
                {                   
                    //อ่านข้อความ
                    Models.Master.ShipmentModel shipment = Models.Master.oShipment;

                    string SenderName = string.Empty;
                    string SenderBranch= string.Empty;
                    string SenderBranchId = string.Empty;
                    string SenderCompany= string.Empty;
                    string SenderTelNo = string.Empty;
                    string senderAddress = string.Empty;
                    string districtSender = string.Empty;
                    string provinceSender = string.Empty;
                    string postalCodesSender = string.Empty;
                    string operatingDate= string.Empty;
                    int txWidth = 0;
                    int txCenter = 0;

                    SenderName = Printer.SaveReceiptProfile.branchName;
                    SenderBranchId = Printer.SaveReceiptProfile.branchId;
                    SenderTelNo = Printer.SaveReceiptProfile.mobile1;
                    operatingDate = Printer.SaveReceiptProfile.operatingDate;

                    var CusNote = Models.Master.oMasterData.Profile.note;

                    // These five profile texts print centred near the end of the last page, and
                    // only under the condition tested before that block. Text 1 must be non-blank
                    // and at least one of texts 2 to 5 must be too.
                    var receiptText1 = Models.Master.oMasterData.Profile.receiptText1;
                    var receiptText2 = Models.Master.oMasterData.Profile.receiptText2;
                    var receiptText3 = Models.Master.oMasterData.Profile.receiptText3;
                    var receiptText4 = Models.Master.oMasterData.Profile.receiptText4;
                    var receiptText5 = Models.Master.oMasterData.Profile.receiptText5;

                    double totalAmount1 = 0;

                    // receiptStaff is printed as the Ref no, discountTotal is subtracted in every
                    // total below, and receiptType is later rewritten to a display label before
                    // being printed as the payment line.
                    var receiptStaff = Printer.SaveReceiptHead.receiptStaff;
                    var discountTotal = Printer.SaveReceiptHead.totalDiscount;
                    var receiptType = Printer.SaveReceiptHead.receivedType;


                    var senderName1 = Printer.SaveReceiptHead.companyName;                
                    var senderBranch1 = Printer.SaveReceiptHead.branchName;
                    var senderAddress1 = Printer.SaveReceiptHead.address1;
                    // The postal code is appended after a space, so when both parts are empty the
                    // drawn line is a single space and takes a blank row.
                    var senderAddress2 = Printer.SaveReceiptHead.address2 + " " + Printer.SaveReceiptHead.postalCode;
                    var senderTaxId = Printer.SaveReceiptHead.taxId;
                    var printedTimes = Printer.SaveReceiptHead.printedTimes;

                    var receiptDate = Printer.SaveReceiptHead.receiptDate;
                    var amount = Printer.SaveReceiptHead.totalReceived;
                    var return_Amount = Printer.SaveReceiptHead.totalReceived - (Printer.SaveReceiptHead.totalAmount - Printer.SaveReceiptHead.totalDiscount);
                    var userId = Printer.SaveReceiptHead.userId;
                    var userName = Printer.SaveReceiptHead.userName;
                    var receiptTel = Printer.SaveReceiptHead.telephone;


                    var custName = Printer.SaveReceiptHead.custName;
                    var custBranch = Printer.SaveReceiptHead.custBranchName;
                    var custAddress = Printer.SaveReceiptHead.custAddress;
                    var custDistrict = Printer.SaveReceiptHead.custDistrict;
                    var custAmphur = Printer.SaveReceiptHead.custAmphur;
                    var custProvince = Printer.SaveReceiptHead.custProvince;
                    var custPostalCode = Printer.SaveReceiptHead.custPostalCode;
                    var custTel = Printer.SaveReceiptHead.custTelephone;

                    // isFullReceipt selects between the long customer block (address, district,
                    // province, phone, tax id) and the short block that shows only the customer
                    // name and optional COD account.
                    var isFullReceipt = Printer.SaveReceiptHead.isFullReceipt;
                    var custTaxid = Printer.SaveReceiptHead.custTaxId;
                    var receiptVat = Printer.SaveReceiptHead.totalVat;

                    var counterNo = Printer.SaveReceiptHead.counterNo;

                    // CurrentY is the shared vertical cursor for this page. Resetting it to 10
                    // makes each page start at the same top offset whatever the previous page left
                    // behind.
                    CurrentY = 10;
                    // Every centred item below uses (rightMargin - width) / 2, and every
                    // right-aligned value is drawn at rightMargin - width. Both measure against
                    // the value widened here.
                    rightMargin += 71;
                    int logoOffset = 0;
                    //ขนาดตัวอักษร
                    InvTitleFont = new Font("TH SarabunPSK", 10, FontStyle.Bold);
                    InvSubTitleFont = new Font("TH SarabunPSK", 10, FontStyle.Bold);
                    InvoiceFont = new Font("TH SarabunPSK", 10, FontStyle.Bold);
                    detailFont = new Font("TH SarabunPSK", 10, FontStyle.Bold);
                    normalFont = new Font("TH SarabunPSK", 10, FontStyle.Bold);

                    // Subtracting 5 from each font's line height tightens the row step. Every
                    // "CurrentY + ...Height" advance below uses these reduced values.
                    InvTitleHeight = Convert.ToInt32(InvTitleFont.GetHeight(g)) - 5; //คำนวนความสูงที่ใช้
                    InvSubTitleHeight = Convert.ToInt32(InvSubTitleFont.GetHeight(g)) - 5;
                    normalFontHeight = Convert.ToInt32(normalFont.GetHeight(g)) - 5;
                    InvoiceFontHeight = Convert.ToInt32(InvoiceFont.GetHeight(g)) - 5;

                    string fmPrint = string.Empty;

                    // The logo is drawn only when the file at LogoPath exists. Otherwise
                    // logoOffset stays 0 and the sender name starts directly at the top offset of
                    // 10.
                    string bitmapLogo = LogoPath;


                    if (File.Exists(bitmapLogo))
                    {
                        System.Drawing.Bitmap myBitmap = new Bitmap(bitmapLogo);
                        // The logo is centred as if it were 125 wide, whatever the bitmap's real
                        // width. With a rightMargin of 300 it is placed at x = (300 - 125) / 2 =
                        // 87.
                        int LogoX1 = (rightMargin - 125) / 2; //logoWidth
                        // The text below starts 4 pixels above the logo's bottom edge, because
                        // CurrentY is advanced by the bitmap height minus 4.
                        logoOffset = myBitmap.Height - 4;
                        g.DrawImage(myBitmap, LogoX1, CurrentY, myBitmap.Width, myBitmap.Height);
                    }

                    //แสดง address
                    var addressWidth = Convert.ToInt32(g.MeasureString(senderName1, InvTitleFont).Width);
                    // Centring example: with a rightMargin of 300 and a measured name width of
                    // 180, the name is drawn at x = (300 - 180) / 2 = 60.
                    var addressCenter = (rightMargin - addressWidth) / 2;
                    CurrentY = CurrentY + logoOffset;
                    g.DrawString(senderName1, InvTitleFont, BlueBrush, addressCenter, CurrentY);

                    var address1Width = Convert.ToInt32(g.MeasureString(senderAddress1, InvTitleFont).Width);
                    var address1Center = (rightMargin - address1Width) / 2;
                    CurrentY = CurrentY + InvTitleHeight;
                    g.DrawString(senderAddress1, InvTitleFont, BlueBrush, address1Center, CurrentY);
                    var address2Width = Convert.ToInt32(g.MeasureString(senderAddress2, InvTitleFont).Width);
                    var address2Center = (rightMargin - address2Width) / 2;
                    CurrentY = CurrentY + InvTitleHeight;
                    g.DrawString(senderAddress2, InvTitleFont, BlueBrush, address2Center, CurrentY);
                    CurrentY = CurrentY + InvTitleHeight;

                    // The tax id with branch is drawn at CurrentX and the phone is right-aligned
                    // on the same row. CurrentY advances only after both are drawn so they share
                    // one line.
                    var LineText3 = "Tax ID : " + senderTaxId + "  " + senderBranch1;
                    var senderTaxIdWidth = Convert.ToInt32(g.MeasureString(LineText3, InvTitleFont).Width);
                    g.DrawString(LineText3, InvTitleFont, BlueBrush, CurrentX, CurrentY);

                    var LineText4 = "Tel : " + receiptTel;
                    var senderTelWidth = Convert.ToInt32(g.MeasureString(LineText4, InvTitleFont).Width);
                    g.DrawString(LineText4, InvTitleFont, BlueBrush, rightMargin - senderTelWidth, CurrentY);
                    CurrentY = CurrentY + InvTitleHeight;

                    // Only an exactly empty status prints the original-receipt title. Any other
                    // value, including whitespace, prints the copy title.
                    if (ReceiptStatus == "")
                        fmPrint = "ต้นฉบับใบเสร็จรับเงิน";
                    else
                        fmPrint = "สำเนาใบเสร็จรับเงิน";
                    g.DrawString(fmPrint, InvTitleFont, BlackBrush, CurrentX, CurrentY);

                    // printedTimes is compared as a string. Any value other than "0" is shown
                    // right-aligned as "#" followed by the count, on the same row as the
                    // original/copy title.
                    if (!"0".Equals(printedTimes))
                    {
                        fmPrint = "#" + printedTimes;
                        var printTimwWidth = Convert.ToInt32(g.MeasureString(fmPrint, InvTitleFont).Width);
                        g.DrawString(fmPrint, InvTitleFont, BlackBrush, rightMargin - printTimwWidth, CurrentY);
                    }



                    CurrentY = CurrentY + InvTitleHeight;
                    // The receipt number comes from the first detail entry of the first receipt
                    // row. If SaveReceiptDetail or that row's detail list is empty, FirstOrDefault
                    // yields null and the dereference throws; the catch below logs it and the rest
                    // of the page stays undrawn.
                    fmPrint = "เลขที่ใบเสร็จ : " + Printer.SaveReceiptDetail.FirstOrDefault().detail.FirstOrDefault().receiptNo;
                    g.DrawString(fmPrint, InvTitleFont, BlackBrush, CurrentX, CurrentY);

                    // The th-TH culture formats the date with its default Thai Buddhist calendar,
                    // so the year printed is 543 above the Gregorian year.
                    fmPrint = "วันที่ : " + receiptDate.ToString("dd/MM/yyyy HH:mm", new System.Globalization.CultureInfo("th-TH"));
                    var dateWidth = Convert.ToInt32(g.MeasureString(fmPrint, InvTitleFont).Width);
                    g.DrawString(fmPrint, InvTitleFont, BlackBrush, rightMargin - dateWidth, CurrentY);
                    // Only 8 pixels are added before the dashed rule, so the rule sits close under
                    // the text row. The rule string is centred and then nudged 4 pixels right.
                    CurrentY = CurrentY + 8;

                    fmPrint = "---------------------------------------------------------------------------------------";
                    var headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, InvTitleFont).Width);
                    var headerLineCenter = (rightMargin - headerLineWidth) / 2;
                    g.DrawString(fmPrint, InvTitleFont, BlackBrush, headerLineCenter + 4, CurrentY);

                    if (isFullReceipt)
                    {
                        CurrentY = CurrentY + 8;

                        string Receiver = "ลูกค้า : ";
                        var customerWidth = Convert.ToInt32(g.MeasureString(Receiver, InvTitleFont).Width);
                        g.DrawString(Receiver, InvTitleFont, BlueBrush, CurrentX, CurrentY);

                        // The name starts 2 pixels after the measured width of the customer label,
                        // so it follows the label on the same row.
                        var custNameWidth = customerWidth + 2;
                        var LineText20 = custName;
                        g.DrawString(LineText20, InvTitleFont, BlueBrush, CurrentX + custNameWidth, CurrentY);

                        // The page counter is right-aligned on the same row as the customer name,
                        // for example "(2/3)" on the second of three pages.
                        fmPrint = "หน้า (" + page.ToString() + "/" + maxPage.ToString() + ")";
                        var pageWidth = Convert.ToInt32(g.MeasureString(fmPrint, InvTitleFont).Width);
                        g.DrawString(fmPrint, InvTitleFont, BlackBrush, rightMargin - pageWidth, CurrentY);

                        // The COD account is taken from the first receipt row that has both a
                        // non-blank codAccount and a codSurcharge above 0. Rows with an account
                        // but no surcharge are not considered here.
                        var COD_AC = Printer.SaveReceiptDetail.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.codAccount) && x.codSurcharge > 0)?.codAccount ?? string.Empty;
                        if (!string.IsNullOrWhiteSpace(COD_AC))
                        {
                            CurrentY += InvTitleHeight;
                            string codAc = "COD A/C : ";

                            customerWidth = Convert.ToInt32(g.MeasureString(codAc, InvTitleFont).Width);
                            g.DrawString(codAc, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                            g.DrawString(COD_AC, InvTitleFont, BlueBrush, CurrentX + customerWidth + 2, CurrentY);

                        }


                        // The address lines are indented by customerWidth. This is the width of
                        // the customer label, or the width of the COD label when the COD line was
                        // printed just above.
                        CurrentY += InvTitleHeight;
                        var LineText21 = custAddress;
                        g.DrawString(LineText21, InvTitleFont, BlueBrush, CurrentX + customerWidth, CurrentY);


                        // When district and amphur are both empty the joined text is a single
                        // space, which IsNullOrWhiteSpace treats as blank. The row is then skipped
                        // and CurrentY does not advance.
                        var LineText22 = custDistrict + " " + custAmphur;
                        if (!string.IsNullOrWhiteSpace(LineText22))
                        {
                            CurrentY = CurrentY + InvTitleHeight;
                            g.DrawString(LineText22, InvTitleFont, BlueBrush, CurrentX + customerWidth, CurrentY);
                        }


                        var LineText23 = custProvince + " " + custPostalCode;
                        if (!string.IsNullOrWhiteSpace(LineText23))
                        {
                            CurrentY = CurrentY + InvTitleHeight;
                            g.DrawString(LineText23, InvTitleFont, BlueBrush, CurrentX + customerWidth, CurrentY);
                        }

                        var LineText24 = custTel;
                        if (!string.IsNullOrWhiteSpace(LineText24))
                        {
                            CurrentY = CurrentY + InvTitleHeight;
                            g.DrawString(custTel, InvTitleFont, BlueBrush, CurrentX + customerWidth, CurrentY);
                        }

                        CurrentY = CurrentY + InvTitleHeight;
                        var LineText25 = string.Empty;

                        // A branch other than the head-office label gets the branch-number wording
                        // inserted before it. The head office prints its label directly after the
                        // tax id.
                        if (custBranch.Trim() != "สำนักงานใหญ่")
                            LineText25 = "Tax ID : " + custTaxid + "  สาขาที่  " + custBranch;
                        else
                            LineText25 = "Tax ID : " + custTaxid + "  " + custBranch;
                        g.DrawString(LineText25, InvTitleFont, BlueBrush, CurrentX, CurrentY);




                        // This separator closes the full customer block; the column headers start
                        // 10 pixels below it.
                        CurrentY = CurrentY + 8;
                        fmPrint = "---------------------------------------------------------------------------------------";
                        headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, InvTitleFont).Width);
                        headerLineCenter = (rightMargin - headerLineWidth) / 2;
                        g.DrawString(fmPrint, InvTitleFont, BlackBrush, headerLineCenter + 4, CurrentY);
                    }
                    else
                    {
                        // The short block prints only the customer name, the page counter and the
                        // optional COD account before its closing rule.
                        CurrentY = CurrentY + 8;

                        string Receiver = "ลูกค้า : ";
                        var customerWidth = Convert.ToInt32(g.MeasureString(Receiver, InvTitleFont).Width);
                        g.DrawString(Receiver, InvTitleFont, BlueBrush, CurrentX, CurrentY);

                        var LineText20 = Printer.SaveReceiptHead.custName;
                        g.DrawString(LineText20, InvTitleFont, BlueBrush, CurrentX + customerWidth + 2, CurrentY);



                        fmPrint = "หน้า (" + page.ToString() + "/" + maxPage.ToString() + ")";
                        var pageWidth = Convert.ToInt32(g.MeasureString(fmPrint, InvTitleFont).Width);
                        g.DrawString(fmPrint, InvTitleFont, BlackBrush, rightMargin - pageWidth, CurrentY);

                        var COD_AC = Printer.SaveReceiptDetail.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.codAccount) && x.codSurcharge > 0)?.codAccount ?? string.Empty;
                        if (!string.IsNullOrWhiteSpace(COD_AC))
                        {

                            CurrentY += InvTitleHeight;
                            string codAc = "COD A/C : ";
                            customerWidth = Convert.ToInt32(g.MeasureString(codAc, InvTitleFont).Width);
                            g.DrawString(codAc, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                            g.DrawString(COD_AC, InvTitleFont, BlueBrush, CurrentX + customerWidth + 2, CurrentY);
                        }


                        CurrentY = CurrentY + 8;
                        fmPrint = "---------------------------------------------------------------------------------------";
                        headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, InvTitleFont).Width);
                        headerLineCenter = (rightMargin - headerLineWidth) / 2;
                        g.DrawString(fmPrint, InvTitleFont, BlackBrush, headerLineCenter + 4, CurrentY);
                    }



                    //---------- Title Column ----------
                    CurrentY = CurrentY + 10;
                    // Column headers use fixed x positions (25 for Description, then offsets from
                    // 150) rather than rightMargin. A Thai caption row is drawn 12 pixels below
                    // the English one.
                    fmPrint = "Description";
                    g.DrawString(fmPrint, InvTitleFont8, BlackBrush, 25, CurrentY);

                    int ColumnQty = 150;
                    fmPrint = "QTY";
                    g.DrawString(fmPrint, InvTitleFont8, BlackBrush, ColumnQty + 10, CurrentY);

                    fmPrint = "DISC";
                    g.DrawString(fmPrint, InvTitleFont8, BlackBrush, ColumnQty + 40, CurrentY);
                    fmPrint = "AMT Before Disc.";
                    g.DrawString(fmPrint, InvTitleFont8, BlackBrush, ColumnQty + 65, CurrentY);



                    CurrentY = CurrentY + 12;

                    fmPrint = "รายการ";
                    g.DrawString(fmPrint, InvTitleFont8, BlackBrush, 30, CurrentY);
                    fmPrint = "จำนวน";
                    g.DrawString(fmPrint, InvTitleFont8, BlackBrush, ColumnQty + 5, CurrentY);
                    fmPrint = "ส่วนลด";
                    g.DrawString(fmPrint, InvTitleFont8, BlackBrush, ColumnQty + 35, CurrentY);
                    fmPrint = "ยอดก่อนส่วนลด";
                    g.DrawString(fmPrint, InvTitleFont8, BlackBrush, ColumnQty + 70, CurrentY);

                    CurrentY = CurrentY + 4;
                    // The dotted rule is 115 dots measured in the title font and centred like the
                    // dashed rules.
                    fmPrint = new string('.', 115);
                    headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, InvTitleFont).Width);
                    headerLineCenter = (rightMargin - headerLineWidth) / 2;
                    g.DrawString(fmPrint, InvTitleFont, BlackBrush, headerLineCenter + 4, CurrentY);

                    //****** Check Page ******
                    int iNo = 1;
                    // Item numbers continue across pages in blocks of 100. Page 1 starts at 1 and
                    // page 3 starts at 1 + (3 - 1) * 100 = 201, however many items earlier pages
                    // held.
                    if (page > 1)
                    {
                        iNo = iNo + ((page - 1) * 100);
                    }
                    //***********************

                    normalFontHeight = Convert.ToInt32(normalFont.GetHeight(g)) - 5; //คำนวนความสูงที่ใช้
                    InvoiceFontHeight = Convert.ToInt32(InvoiceFont.GetHeight(g)) - 5;

                    bool printCaution = false;
                    // If any row on this page has a non-blank remark and is not a truckload
                    // project, this flag is set. On the last page it then selects the
                    // signature-row footer and suppresses the third dynamic image.
                    bool printRequestChangeAddress = false;
                    string totalQty = Printer.SaveReceiptDetail.Sum(x => x.qty).ToString();
                    // totalShiping sums codSurcharge only for the rows listed on this page. It
                    // later feeds the point-basis amount in one loyalty branch.
                    double totalShiping = 0;
                    // A null or empty page group prints no item lines. The totals on the last page
                    // still come from the whole SaveReceiptDetail.
                    if (conGroupPage != null && conGroupPage.Count > 0)
                    {
                        foreach (var con in conGroupPage)
                        {
                            // All receipt rows whose consignmentNo equals this group entry are
                            // listed. Each matching row gets its own number, header line and
                            // recipient line.
                            var shipData = Printer.SaveReceiptDetail.Where(x => x.consignmentNo.Equals(con)).ToList();


                            foreach (var row in shipData)
                            {
                                //recipientName
                                string recipientName = row.recipientName;
                                var remark = row.remark;
                                totalShiping += row.codSurcharge;

                                // The flag is set for any non-blank remark, including ones
                                // containing "SCL". Those still switch the footer even though the
                                // address-change line below is not printed for them.
                                if (!string.IsNullOrWhiteSpace(remark) && !row.shipmentType.IsTruckloadProject())
                                {
                                    printRequestChangeAddress = true;
                                }


                                CurrentY = CurrentY + normalFontHeight;

                                // A null or empty codAmount prints nothing after the consignment
                                // number; otherwise its text is appended as is.
                                string sn_ = string.IsNullOrEmpty(row.codAmount) ? "" : row.codAmount;
                                // A row whose detail has any description containing "kg" shows its
                                // qty as "[Lot x n]" after the consignment, for example "201. C123
                                // [Lot x 3]". A null desc is treated as no match by the
                                // null-conditional.
                                var shipDetail = row.detail.Any(x => x.desc?.IndexOf("kg") > -1)
                                    ? $"{iNo}. {con} [Lot x {row.qty}] {sn_}"
                                    : $"{iNo}. {con} {sn_}";

                                var firstLineWidth = Convert.ToInt32(g.MeasureString(shipDetail, normalFont).Width);

                                g.DrawString(shipDetail, normalFont, BlackBrush, CurrentX, CurrentY);

                                CurrentY = CurrentY + normalFontHeight;
                                string NameRecipeint = "ผู้รับ : " + recipientName;
                                g.DrawString(NameRecipeint, normalFont, BlackBrush, CurrentX + 12, CurrentY);

                                // The address-change line is printed only when the remark is
                                // non-blank, does not contain "SCL" and the shipment is not a
                                // truckload project. The new address text from the remark is shown
                                // in parentheses.
                                if (!string.IsNullOrWhiteSpace(remark) && !remark.Contains("SCL") && !row.shipmentType.IsTruckloadProject())
                                {
                                    CurrentY = CurrentY + normalFontHeight;
                                    fmPrint = $"Transportation - แก้ที่อยู่ใหม่  ({remark})";
                                    g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX + 20, CurrentY);
                                }

                                foreach (var ss in row.detail)
                                {
                                    // Detail lines with productId "COD" are not listed. Their
                                    // amounts still count in totalAmount1, which sums every detail
                                    // line of the receipt.
                                    if (!"COD".Equals(ss.productId))
                                    {
                                        string printRow = "";

                                        string description = ss.desc;
                                        double lineAmount = ss.amount;
                                        Int32 shipingQty = ss.qty;
                                        // Despite its name, this holds the line's discount and is
                                        // printed in the DISC column.
                                        double codSurcharge = ss.discount;
                                        
                                        printRow = description;

                                        CurrentY = CurrentY + normalFontHeight;
                                        fmPrint = printRow;
                                        // The description uses the 8-point title font and is drawn
                                        // 2 pixels lower so that its baseline lines up with the
                                        // larger numbers on the row.
                                        g.DrawString(fmPrint, InvTitleFont8, BlackBrush, CurrentX + 20, CurrentY + 2);

                                        // The value columns start at 158, 8 pixels right of the
                                        // 150 used for the headers, so the numbers sit under the
                                        // middle of their captions.
                                        ColumnQty = 158;
                                        fmPrint = $"{shipingQty:#,##0}";
                                        g.DrawString(fmPrint, normalFont, BlackBrush, ColumnQty + 5, CurrentY);

                                        fmPrint = $"{codSurcharge:#,##0.00}";
                                        g.DrawString(fmPrint, normalFont, BlackBrush, ColumnQty + 35, CurrentY);


                                        // The amount is right-aligned by measuring the same
                                        // formatted string that is then drawn at rightMargin minus
                                        // that width.
                                        int LineX = Convert.ToInt32(g.MeasureString($"{lineAmount:#,##0.00}", normalFont).Width);
                                        fmPrint = $"{lineAmount:#,##0.00}";
                                        g.DrawString(fmPrint, normalFont, BlackBrush, rightMargin - LineX, CurrentY);


                                        // The non-standard-package note is printed under every
                                        // listed detail line of a row whose isPkgStd is false, not
                                        // once per row.
                                        var isPackageStandard = row.isPkgStd;
                                        if (!isPackageStandard)
                                        {
                                            printCaution = true;
                                            CurrentY = CurrentY + normalFontHeight;
                                            fmPrint = "  (กล่องไม่ได้มาตรฐาน)";
                                            g.DrawString(fmPrint, InvTitleFont8, BlackBrush, CurrentX + 12, CurrentY);
                                        }

                                    }
                                }
                                // The number advances once per receipt row, not per detail line,
                                // so all detail lines of a row sit under one number.
                                iNo++;
                            }
                        }

                    }

                    // The grand total covers every detail line of every receipt row, not just the
                    // consignments on this page. It includes COD and FUEL lines.
                    totalAmount1 = Printer.SaveReceiptDetail.Sum(s => s.detail.Sum(ss => ss.amount));
                    // The Sub Total line subtracts the receipt's FUEL lines, and the fuel line shows them.
                    double totalAdditionFuelCharge = Printer.SaveReceiptDetail.Sum(s => s.detail.Where(ss => "FUEL".Equals(ss.productId)).Sum(ss => ss.amount));

                    string cash = string.Empty;
                    string Tranfer = string.Empty;
                    string CreaditCard = string.Empty;
                    string RabbitCash = string.Empty;

                    if (receiptType == "RABBIT")
                    {
                        cash = string.Format("{0:#,##0.00}", 0);
                        Tranfer = string.Format("{0:#,##0.00}", totalAmount1 - discountTotal);
                        RabbitCash = string.Format("{0:#,##0.00}", 0);
                        CreaditCard = string.Format("{0:#,##0.00}", 0);
                    }
                    else if (receiptType == "CARD")
                    {
                        cash = string.Format("{0:#,##0.00}", 0);
                        Tranfer = string.Format("{0:#,##0.00}", 0);
                        RabbitCash = string.Format("{0:#,##0.00}", totalAmount1 - discountTotal);
                        CreaditCard = string.Format("{0:#,##0.00}", 0);
                    }
                    else if (receiptType == "LinePay")
                    {
                        RabbitCash = string.Format("{0:#,##0.00}", 0);
                        Tranfer = string.Format("{0:#,##0.00}", 0);
                        cash = string.Format("{0:#,##0.00}", totalAmount1 - discountTotal);
                        CreaditCard = string.Format("{0:#,##0.00}", 0);
                    }
                    else
                    {
                        cash = string.Format("{0:#,##0.00}", 0);
                        Tranfer = string.Format("{0:#,##0.00}", 0);
                        RabbitCash = string.Format("{0:#,##0.00}", 0);
                        CreaditCard = string.Format("{0:#,##0.00}", totalAmount1 - discountTotal);
                    }


                    // The payment code becomes a display label for the payment line. This first
                    // comparison is case-sensitive, while the next two compare the upper-cased
                    // code.
                    if ("KEWALLET".Equals(receiptType))
                    {
                        receiptType = "DRABENEX wallet";
                    }
                    if (receiptType.ToUpper() == "RABBITCASH") receiptType = "Rabbit Cash";
                    if (receiptType.ToUpper() == "WE_ALI") receiptType = "WeChat Pay, Alipay";

                    //สรุปท้ายบิล
                    if (isLastPage)
                    {
                        //---------- ยอดรวม ----------
                        CurrentY = CurrentY + normalFontHeight + 5;
                        // SubTotal holds the amount after discount. It is not printed on the Sub
                        // Total row but on the payment line further down.
                        var SubTotal = string.Format("{0:#,##0.00}", totalAmount1 - discountTotal);
                        var subTotalWidth = Convert.ToInt32(g.MeasureString(SubTotal, normalFont).Width);
                        fmPrint = "Sub Total (ยอดรวม)";
                        g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                        // Worked example: with detail amounts of 100 plus a FUEL line of 20 and a
                        // discount of 10, this row shows 100.00, the discount row 10.00, the fuel
                        // row 20.00 and the net total 110.00.
                        var SubTotal_AdditionFuelCharge = string.Format("{0:#,##0.00}", totalAmount1 - totalAdditionFuelCharge);
                        var strWidth = Convert.ToInt32(g.MeasureString(SubTotal_AdditionFuelCharge, normalFont).Width);
                        g.DrawString(SubTotal_AdditionFuelCharge, normalFont, BlackBrush, rightMargin - strWidth, CurrentY);

                        CurrentY = CurrentY + normalFontHeight;
                        fmPrint = "Total Discount (รวมส่วนลด)";
                        g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                        fmPrint = $"{discountTotal:#,##0.00}";
                        strWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                        g.DrawString(fmPrint, normalFont, BlackBrush, rightMargin - strWidth, CurrentY);

                        // The fuel row appears when either the current receipt model carries a
                        // positive fuelCharge or the receipt's FUEL lines sum above 0.
                        if(Models.Master.oReceipt.fuelCharge >0 || totalAdditionFuelCharge>0)
                        {
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "Additional Fuel Charge Total";
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = $"{totalAdditionFuelCharge:#,##0.00}";
                            strWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            g.DrawString(fmPrint, normalFont, BlackBrush, rightMargin - strWidth, CurrentY);
                        }


                        CurrentY = CurrentY + normalFontHeight;
                        fmPrint = "Net Total (ยอดสุทธิ)";
                        g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                        // Net total is the whole-receipt amount minus the header discount. This is
                        // the same figure as SubTotal, the amount in words and the payment line.
                        fmPrint = $"{totalAmount1 - discountTotal:#,##0.00}";
                        strWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                        g.DrawString(fmPrint, normalFont, BlackBrush, rightMargin - strWidth, CurrentY);



                        // This extra step leaves one blank row between the net total and the
                        // amount in words.
                        CurrentY = CurrentY + normalFontHeight;


                        //ตัวอักษร
                        CurrentY = CurrentY + normalFontHeight;
                        // The amount in words comes from ParseUtil.BahtText and is right-aligned
                        // with a 4-pixel nudge past rightMargin.
                        var totalText = ParseUtil.BahtText(Convert.ToDouble(totalAmount1 - discountTotal));
                        strWidth = Convert.ToInt32(g.MeasureString(totalText, normalFont).Width);
                        g.DrawString(totalText, normalFont, BlackBrush, rightMargin + 4 - strWidth, CurrentY);
                        CurrentY = CurrentY + 8;
                        fmPrint = "---------------------------------------------------------------------------------------";
                        headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                        headerLineCenter = (rightMargin - headerLineWidth) / 2;
                        g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);

                        CurrentY += normalFontHeight;
                        // The payment line shows the relabelled receipt type on the left and the
                        // net amount right-aligned.
                        fmPrint = receiptType;
                        g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                        g.DrawString(SubTotal, normalFont, BlackBrush, rightMargin - subTotalWidth, CurrentY);


                        CurrentY += normalFontHeight;
                        // The staff line shows userId and counterNo. The Ref no, taken from
                        // receiptStaff, is added on the right only when the IsShowRefNo extension
                        // accepts the status.
                        fmPrint = "Staff : " + userId + " : " + counterNo;
                        g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                        if (ReceiptStatus.IsShowRefNo())
                        {
                            fmPrint = "Ref no : " + receiptStaff;
                            strWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            g.DrawString(fmPrint, normalFont, BlackBrush, rightMargin - strWidth, CurrentY);
                        }


                        var CodAc = Printer.SaveReceiptDetail.Where(x => !string.IsNullOrWhiteSpace(x.codAccount)).Select(x => x.codAccount).FirstOrDefault();
                        // The first clause holds when a COD account exists and TaxInvoiceDetail is
                        // null. The second clause holds when TaxInvoiceDetail exists and has no
                        // "COD" product line. So with no tax invoice the note depends on the
                        // account, and with one it depends only on the absence of a COD line.
                        if(!(string.IsNullOrWhiteSpace(CodAc) || Printer.TaxInvoiceDetail != null) || (Printer.TaxInvoiceDetail != null && !Printer.TaxInvoiceDetail.Where(x=>x.productId=="COD").Any()))
                        {
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "---------------------------------------------------------------------------------------";
                            // This rule reuses headerLineCenter from the normal-font rule measured
                            // after the amount in words, so it lines up with it.
                            g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = @"หมายเหตุ : COD Surcharge จะถูกหักจากยอดเงิน COD ที่โอนคืนหลัง";
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = @"จากจัดส่งพัสดุสำเร็จ";
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                        }


                        CurrentY = CurrentY + normalFontHeight;
                        fmPrint = "---------------------------------------------------------------------------------------";
                        headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                        headerLineCenter = (rightMargin - headerLineWidth) / 2;
                        g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);


                        double loyaltyLimit = 2000;
                        // The loyalty block prints only when a loyalty model is set and its
                        // loyaltyNumber is non-blank. It is framed by two dashed rules.
                        if (loyaltyDetailModel != null)
                        {
                            bool showpoint = loyaltyDetailModel.sendtoLoyalty;
                            string customerId = loyaltyDetailModel.loyaltyNumber;
                            string loyaltyTier = loyaltyDetailModel.tier;
                            string customerTel = loyaltyDetailModel.tel;
                            string customerName = loyaltyDetailModel.name;
                            double rewardPoint = loyaltyDetailModel.rewardPoint;
                            double totalPoint = loyaltyDetailModel.currentPoint;
                            double useKEDollar = loyaltyDetailModel.useKEDollar;
                            double currentKEDollar = loyaltyDetailModel.currentKEDollar;
                            string eventCode = loyaltyDetailModel.eventCode;
                            string eventDescription = loyaltyDetailModel.eventDescription;
                            double jalratroPointEarningExtra = loyaltyDetailModel.jalratroPointEarningExtra;
                            double PaidAmount = loyaltyDetailModel.PaidAmount;

                            if (!string.IsNullOrWhiteSpace(customerId))
                            {
                                fmPrint = "*****ข้อมูลสมาชิก DRABENEX CLUB*****";
                                var wdb = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                                var LogoXb = (rightMargin - wdb) / 2;
                                CurrentY = CurrentY + normalFontHeight;
                                g.DrawString(fmPrint, normalFont, BlackBrush, LogoXb, CurrentY);

                                // With the feature flag active, the point basis is the model's
                                // PaidAmount and the earned points are labelled as estimated.
                                // Without it, the member number is printed and the next lines
                                // depend on sendtoLoyalty.
                                if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.IMPDrabenexPoint))
                                {
                                    CurrentY = CurrentY + normalFontHeight;
                                    fmPrint = @"ระดับสมาชิก : " + loyaltyTier;
                                    g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight;
                                    fmPrint = @"ลูกค้า : " + customerName + @"/เบอร์โทร : " + customerTel;
                                    g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight;

                                    // On a cancelled receipt the earned points and extra points
                                    // are negated and the remaining balance is not topped up. With
                                    // reward 4, current 100 and extra 1, the line reads 4 / 105
                                    // normally and -4 / 99 when cancelled.
                                    var EarnPoint = Printer.SaveReceiptHead.canceled ? rewardPoint * -1 : rewardPoint;
                                    var RemainPoint = Printer.SaveReceiptHead.canceled ? totalPoint : totalPoint + rewardPoint;
                                    var earningExtra = Printer.SaveReceiptHead.canceled ? jalratroPointEarningExtra * -1 : jalratroPointEarningExtra;
                                    // Convert.ToInt32 on a double rounds to the nearest integer
                                    // with ties to even, so 124.5 prints as 124 and 125.5 as 126.
                                    fmPrint = "ค่าขนส่งและค่าบริการที่นำมาคิด POINT : " + Convert.ToInt32(PaidAmount).ToString();
                                    g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);

                                    CurrentY = CurrentY + normalFontHeight;
                                    fmPrint = "DRABENEX POINT ที่ได้รับโดยประมาณ : " + Convert.ToInt32(EarnPoint).ToString() + $"/คงเหลือ : {Convert.ToInt32(RemainPoint + earningExtra)}";
                                    g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                }
                                else
                                {
                                    CurrentY = CurrentY + normalFontHeight;
                                    fmPrint = @"รหัสสมาชิก : " + customerId;
                                    g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight;
                                    fmPrint = @"ลูกค้า : " + customerName + @"/เบอร์โทร : " + customerTel;
                                    g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight;
                                    // When points are not sent to loyalty, a two-line notice
                                    // replaces the point figures.
                                    if (!showpoint)
                                    {
                                        fmPrint = "DRABENEX POINT และ DRABENEX CASH จะอัพเดทภายใน 24 ชั่วโมง ลูกค้า";
                                        g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                        CurrentY = CurrentY + normalFontHeight;
                                        fmPrint = "สามารถตรวจสอบคะแนนสะสมได้ผ่านแอพพลิเคชั่น DRABENEX EXPRESS";
                                        g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                    }
                                    else
                                    {
                                        // The point basis here is the COD surcharge of this page's
                                        // rows plus the receipt's net total. With a surcharge of
                                        // 20, lines of 200 and a discount of 10, it prints 210.
                                        var shippingCost = totalShiping + totalAmount1 - discountTotal;
                                        var EarnPoint = Printer.SaveReceiptHead.canceled ? rewardPoint * -1 : rewardPoint;
                                        var RemainPoint = Printer.SaveReceiptHead.canceled ? totalPoint : totalPoint + rewardPoint;
                                        var earningExtra = Printer.SaveReceiptHead.canceled ? jalratroPointEarningExtra * -1 : jalratroPointEarningExtra;
                                        var useDollar = Printer.SaveReceiptHead.canceled ? useKEDollar * -1 : useKEDollar;
                                        var RemainKEDollar = Printer.SaveReceiptHead.canceled ? currentKEDollar : currentKEDollar - useKEDollar;
                                        fmPrint = "ค่าขนส่งและค่าบริการที่นำมาคิด POINT : " + Convert.ToInt32(shippingCost).ToString();
                                        g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);

                                        CurrentY = CurrentY + normalFontHeight;
                                        fmPrint = "DRABENEX POINT ที่ได้รับครั้งนี้ : " + Convert.ToInt32(EarnPoint).ToString() + $"/คงเหลือ : {Convert.ToInt32(RemainPoint + earningExtra)}";
                                        g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                    }
                                }

                                CurrentY = CurrentY + normalFontHeight;
                                fmPrint = "---------------------------------------------------------------------------------------";
                                headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                                headerLineCenter = (rightMargin - headerLineWidth) / 2;
                                g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);

                                CurrentY = CurrentY + normalFontHeight;
                                // The placeholder is filled with the fixed value 25 before
                                // drawing.
                                fmPrint = "หมายเหตุ : - ทุกยอดใช้จ่าย [Price] บาท/ใบเสร็จจะได้รับ 1 DRABENEX POINT".Replace("[Price]", "25");
                                g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                // The extra condition line is printed only when the same point
                                // feature flag is active.
                                if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.IMPDrabenexPoint))
                                {
                                    CurrentY = CurrentY + normalFontHeight;
                                    fmPrint = "โดยจะสะสม POINT หลังจากเซ็นรับสำเร็จเท่านั้น";
                                    g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                                }


                                CurrentY = CurrentY + normalFontHeight;
                                fmPrint = "---------------------------------------------------------------------------------------";
                                headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                                headerLineCenter = (rightMargin - headerLineWidth) / 2;
                                g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);
                            }
                        }


                        // The profile texts print only on an original (blank status) receipt. Text
                        // 1 must be non-blank and at least one of texts 2 to 5 must also be; with
                        // text 1 alone nothing prints.
                        if (string.IsNullOrWhiteSpace(ReceiptStatus) && !string.IsNullOrWhiteSpace(receiptText1) && (!string.IsNullOrWhiteSpace(receiptText2) || !string.IsNullOrWhiteSpace(receiptText3) || !string.IsNullOrWhiteSpace(receiptText4) || !string.IsNullOrWhiteSpace(receiptText5)))
                        {


                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = receiptText1.Trim();
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            
                            if (!string.IsNullOrWhiteSpace(receiptText2))
                            {
                                CurrentY = CurrentY + normalFontHeight;
                                fmPrint = receiptText2.Trim();
                                txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                                txCenter = (rightMargin - txWidth) / 2;
                                g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            }
                            if (!string.IsNullOrWhiteSpace(receiptText3))
                            {
                                CurrentY = CurrentY + normalFontHeight;
                                fmPrint = receiptText3.Trim();
                                txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                                txCenter = (rightMargin - txWidth) / 2;
                                g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            }
                            if (!string.IsNullOrWhiteSpace(receiptText4))
                            {
                                CurrentY = CurrentY + normalFontHeight;
                                fmPrint = receiptText4.Trim();
                                txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                                txCenter = (rightMargin - txWidth) / 2;
                                g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            }
                            if (!string.IsNullOrWhiteSpace(receiptText5))
                            {
                                CurrentY = CurrentY + normalFontHeight;
                                fmPrint = receiptText5.Trim();
                                txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                                txCenter = (rightMargin - txWidth) / 2;
                                g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            }
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "---------------------------------------------------------------------------------------";
                            headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            headerLineCenter = (rightMargin - headerLineWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);
                        }

                        // A copy receipt, or any row needing an address change, gets only a
                        // centred signature row and thanks. Otherwise the long footer prints:
                        // dynamic images, terms text, two QR codes, signature row and thanks.
                        if (!string.IsNullOrWhiteSpace(ReceiptStatus) || printRequestChangeAddress)
                        {
                            //---------- Sign Row ----------
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "ลงชื่อ ____________________________ ผู้ส่ง";
                            headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            headerLineCenter = (rightMargin - headerLineWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "      (                                                    )";
                            headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            headerLineCenter = (rightMargin - headerLineWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;

                            fmPrint = "Thank You";
                            headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            headerLineCenter = (rightMargin - headerLineWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter, CurrentY);
                        }
                        else
                        {

                            //---------- Track and Trace QR Code ----------
                            if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.DynamicReceipt) && DynamicReceiptCommon.PicPosition01 != null)
                            {
                                // Each dynamic image is drawn at a fixed 290 x 181 size. The
                                // cursor then moves 191 past the image top, leaving room before
                                // the separator.
                                CurrentY += 10;
                                g.DrawImage(DynamicReceiptCommon.PicPosition01, CurrentX, CurrentY, 290, 181);
                                CurrentY += 190 + 1 + 0;

                                fmPrint = "---------------------------------------------------------------------------------------";
                                // These separators reuse the last computed headerLineCenter, which
                                // was measured for the normal-font rule.
                                g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);

                            }

                            if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.DynamicReceipt) && DynamicReceiptCommon.PicPosition02 != null)
                            {
                                CurrentY += 10;
                                g.DrawImage(DynamicReceiptCommon.PicPosition02, CurrentX, CurrentY, 290, 181);
                                CurrentY += 190 + 1 + 0;

                                fmPrint = "---------------------------------------------------------------------------------------";
                                g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);
                             
                            }

                            // The terms text switches to an 8-point font. normalFontHeight is not
                            // recomputed, so the rows keep the step measured for the 10-point
                            // font.
                            normalFont = new Font("TH SarabunPSK", 8, FontStyle.Bold);
                            fmPrint = "*โปรดเก็บใบนำฝาก ไว้เพื่อเป็นหลักฐานในการเคลมสินค้า*";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            fmPrint = @"ผู้ส่งพัสดุกับบริษัท ตัวอย่างโลจิสติกส์ (ประเทศไทย) จำกัด (มหาชน) (เรียกว่า ""บริษัท"")";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            fmPrint = "ตกลงและยินยอมปฏิบัติตามข้อความ และ QR code ที่แนบไว้ต่อไปนี้";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            fmPrint = "*  ยอมรับและตกลงปฏิบัติตามข้อกำหนดและเงื่อนไขต่าง ๆ ที่ระบุใน";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            // From this line on, the terms text is drawn at CurrentX rather than
                            // centred; the measured txWidth is not used for placement.
                            fmPrint = "https://th.parcel.example รวมทั้งข้อกำหนด";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "และเงื่อนไขการใช้บริการขนส่งสินค้าเรียกเก็บเงินปลายทาง";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "ที่ระบุใน https://th.parcel.example/th/terms-and-conditions-of-cod";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "กรณีเกิดข้อโต้แย้งใด ๆ โดยไม่เป็นไปตามข้อกำหนดและเงื่อนไขดังกล่าว";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "ผู้ส่งไม่สามารถเรียกร้องค่าความเสียหายใด ๆ กับบริษัทฯ ได้";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);

                            fmPrint = "*ผู้ส่งรับรองว่าพัสดุที่นำส่งมิได้เป็นสิ่งของอันตราย ต้องห้าม หรือ ผิดกฎหมาย";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "มีการบรรจุพัสดุอย่างแข็งแรง เหมาะสมตามมาตรฐานของบริษัทฯ";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = @"*หากต้องการเรียกร้องในกรณีที่เกิดความเสียหายหรือสูญหาย ลูกค้าต้องยื่นคำร้องเป็น";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = @"ลายลักษณ์อักษรต่อทีมรับข้อร้องเรียนของตัวอย่างโลจิสติกส์ภายในเจ็ด(7) วันหลังจากส่งมอบ";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "     *  บริษัทฯ สงวนสิทธิที่จะไม่รับผิดชอบต่อพัสดุต่อไปนี้";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "(ก) พัสดุที่มีความเสี่ยงหรือมีส่วนประกอบใด ๆ ที่แตกหักง่าย หรือ พัสดุที่บรรจุไม่เหมาะสม";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "(ข) สิ่งมีชีวิต สิ่งผิดกฎหมายทุกชนิด ของเหลวทุกชนิด วัตถุไวไฟ และวัตถุอันตรายต่าง ๆ";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "อาหาร ผลไม้ (ยกเว้น ผลไม้ที่บรรจุกล่องผลไม้ตัวอย่างโลจิสติกส์อย่างเหมาะสม)";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "(ค) สิ่งของที่มีมูลค่าสูง สิ่งของที่ประเมินค่าไม่ได้";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "*  ค่าเสียหายพื้นฐาน กรณีพัสดุสูญหายหรือเสียหาย ตามมูลค่าจริงไม่เกิน 2000 บาท";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "กรณีผู้ส่งประสงค์จะรับบริการเพิ่มวงเงินความรับผิดชอบในความสูญหายและความเสียหาย";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "ของพัสดุมากกว่าค่าเสียหายพื้นฐานที่บริษัทฯกำหนด กรุณาติดต่อเจ้าหน้าที่ของบริษัทฯ";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            fmPrint = "เกี่ยวกับบริการดังกล่าว";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);



                            CurrentY = CurrentY + normalFontHeight;
                            // The two QR captions share one row, shifted 60 left and 70 right of
                            // their own centred positions so that each sits over its code.
                            fmPrint = "Track and Trace";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter - 60, CurrentY);
                            fmPrint = "Terms and Conditions";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter + 70, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;

                            CurrentY = CurrentY + 5;
                            var txUrl = "https://th.parcel.example/th/track";
                            // Each QR bitmap is built from its URL and drawn at 70 x 70. Both
                            // images are positioned from txCenter as left by the second caption's
                            // measurement.
                            Bitmap bmp = new Bitmap(ByteToBmp(QRCoder.GenerateQrCodePayIn(txUrl)));
                            g.DrawImage(bmp, txCenter - 50, CurrentY, 70, 70);

                            var txUrl2 = "https://th.parcel.example/th/terms-and-conditions-of-carriage";
                            Bitmap bmp2 = new Bitmap(ByteToBmp(QRCoder.GenerateQrCodePayIn(txUrl2)));
                            g.DrawImage(bmp2, txCenter + 65, CurrentY, 70, 70);

                            // The cursor moves 55 below the QR tops plus two rows, so the Thai
                            // captions land under the 70-pixel codes.
                            CurrentY = CurrentY + 65 - 10;
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "ติดตามสถานะพัสดุ";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter - 50, CurrentY);
                            fmPrint = "ข้อกำหนดเงื่อนไข";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter + 65, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;

                            CurrentY = CurrentY + normalFontHeight;
                            // The signature line, the bracket line for the printed name and the
                            // thanks line are each centred by their own measured width.
                            fmPrint = "ลงชื่อ___________________________________________ ผู้ส่ง";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "      (                                                    )";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);

                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "Thank You";
                            txWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            txCenter = (rightMargin - txWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, txCenter, CurrentY);

                        }


                        string ReceiptRemark = string.Empty;
                        string Canceler = string.Empty;
                        string CanceledDate = string.Empty;
                        string ReceiveType = string.Empty;

                        // A cancelled receipt gets a hash rule, a large centred cancellation
                        // notice and then the reason, the canceller with date and the payment
                        // type, drawn left-aligned.
                        if (Printer.SaveReceiptHead.canceled)
                        {
                            ReceiptRemark = Printer.SaveReceiptHead.canceledRemark;
                            Canceler = Printer.SaveReceiptHead.canceledBy;
                            CanceledDate = Printer.SaveReceiptHead.canceledDate;
                            ReceiveType = Printer.SaveReceiptHead.receivedType;

                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "############################################################################################";
                            headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            headerLineCenter = (rightMargin - headerLineWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + 10;
                            // The banner and detail fonts change size, but normalFontHeight stays
                            // at the value measured earlier. Rows under the 20-point banner
                            // therefore step by that smaller height.
                            normalFont = new Font("TH SarabunPSK", 20, FontStyle.Bold);
                            fmPrint = "*ใบเสร็จรับเงินนี้ถูกยกเลิกแล้ว*";
                            var textWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            var LogoXj = (rightMargin - textWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, LogoXj, CurrentY);

                            normalFont = new Font("TH SarabunPSK", 11, FontStyle.Bold);
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            fmPrint = "เหตุผล/สาเหตุ : " + ReceiptRemark;
                            textWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            LogoXj = (rightMargin - textWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            normalFont = new Font("TH SarabunPSK", 12, FontStyle.Bold);
                            CurrentY = CurrentY + normalFontHeight + 2;
                            fmPrint = "ยกเลิกโดย : " + Canceler + " [" + CanceledDate + "]";
                            textWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            LogoXj = (rightMargin - textWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                            CurrentY = CurrentY + normalFontHeight + 2;
                            fmPrint = "ชำระเงินด้วย : " + ReceiveType;
                            textWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                            LogoXj = (rightMargin - textWidth) / 2;
                            g.DrawString(fmPrint, normalFont, BlackBrush, CurrentX, CurrentY);
                        }

                        // The third dynamic image is printed only on an original receipt with no
                        // address-change row, the same condition that selected the long footer.
                        if (string.IsNullOrWhiteSpace(ReceiptStatus) && !printRequestChangeAddress)
                        {
                            if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.DynamicReceipt) && DynamicReceiptCommon.PicPosition03 != null)
                            {
                                CurrentY += 15;
                                g.DrawImage(DynamicReceiptCommon.PicPosition03, CurrentX, CurrentY, 290, 181);
                                CurrentY += 196;

                                fmPrint = "---------------------------------------------------------------------------------------";
                                g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);


                            }
                        }

                        //NPS
                        var npsService = new NpsService();
                        // The survey coupon is considered only when the survey feature is active
                        // and the receipt is an original. NpsSurvey then decides, from the
                        // customer phone and receipt number, whether it is printed.
                        if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.NpsSurvey) && string.IsNullOrWhiteSpace(ReceiptStatus))
                        {
                            if (npsService.NpsSurvey(2,custTel, ReceiptNo))
                            {
                                QRCoder CreateQRCode = new QRCoder();
                                Bitmap qrcode_Img = CreateQRCode.GenerateQrCodeNPS(NpsCommon.QrCodeUrl);
                                
                                // Nothing is drawn unless the survey QR bitmap was generated and
                                // NpsCommon has an end date. The end date is needed for the
                                // validity line at the bottom.
                                if (qrcode_Img != null && NpsCommon.EndDate.HasValue)
                                {
                                    CurrentY += 130;
                                    fmPrint = "---------------------------------------------------------------------------------------";
                                    g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);

                                    Font fHeading = new Font ("Noto Sans Thai", 14, FontStyle.Bold);
                                    Font fBold = new Font("Noto Sans Thai", 12, FontStyle.Bold);
                                    Font fSmall = new Font("Noto Sans Thai", 8, FontStyle.Bold);

                                    CurrentY = CurrentY + normalFontHeight;
                                    CurrentY = CurrentY + normalFontHeight;
                                    fmPrint = "รับคูปองแทนเงินสด";
                                    txWidth = Convert.ToInt32(g.MeasureString(fmPrint, fHeading).Width);
                                    txCenter = (rightMargin - txWidth) / 2;
                                    g.DrawString(fmPrint, fHeading, BlackBrush, txCenter, CurrentY);


                                    // The large amount is centred by its own width and shifted 5
                                    // left. The currency word is placed 70 right of that centre
                                    // and 30 lower so that it sits beside the number.
                                    Font fBig = new Font("Arimo", 44, FontStyle.Bold);

                                    CurrentY = CurrentY + normalFontHeight + 10;
                                    fmPrint = "30";
                                    txWidth = Convert.ToInt32(g.MeasureString(fmPrint, fBig).Width); ;
                                    txCenter = (rightMargin - txWidth) / 2;
                                    g.DrawString(fmPrint, fBig, BlackBrush, txCenter - 5, CurrentY);

                                    g.DrawString("บาท", fBold, BlackBrush, txCenter + 70, CurrentY+30);

                                    CurrentY = CurrentY + normalFontHeight + 53;
                                    fmPrint = "สำหรับการจัดส่งขั้นต่ำ 100 บาท";
                                    txWidth = Convert.ToInt32(g.MeasureString(fmPrint, fSmall).Width); ;
                                    txCenter = (rightMargin - txWidth) / 2;
                                    g.DrawString(fmPrint, fSmall, BlackBrush, txCenter, CurrentY);
                                    // The QR code is drawn 15 below the minimum-spend line at a
                                    // fixed x of CurrentX + 87. The next advance of one row plus
                                    // 100 clears its 100-pixel height.
                                    int qr_y = CurrentY + 15;
                                    g.DrawImage(qrcode_Img, CurrentX + 87, qr_y, 100, 100);

                                    CurrentY = CurrentY + normalFontHeight + 100;
                                    fmPrint = "เมื่อแสดงความคิดเห็น";
                                    txWidth = Convert.ToInt32(g.MeasureString(fmPrint, fBold).Width); ;
                                    txCenter = (rightMargin - txWidth) / 2;
                                    g.DrawString(fmPrint, fBold, BlackBrush, txCenter, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight + 8;
                                    fmPrint = "ผ่าน QR Code นี้";
                                    txWidth = Convert.ToInt32(g.MeasureString(fmPrint, fBold).Width); ;
                                    txCenter = (rightMargin - txWidth) / 2;
                                    g.DrawString(fmPrint, fBold, BlackBrush, txCenter, CurrentY);

                                    CurrentY = CurrentY + normalFontHeight + 12;
                                    // The end date uses th-TH formatting with a short month name
                                    // and a two-digit year from the Thai Buddhist calendar.
                                    fmPrint = "วันนี้ – " + NpsCommon.EndDate.Value.ToString("dd MMM yy", new System.Globalization.CultureInfo("th-TH"));
                                    txWidth = Convert.ToInt32(g.MeasureString(fmPrint, fSmall).Width); ;
                                    txCenter = (rightMargin - txWidth) / 2;
                                    g.DrawString(fmPrint, fSmall, BlackBrush, txCenter, CurrentY);

                                    CurrentY += normalFontHeight;
                                    CurrentY += normalFontHeight;
                                    fmPrint = "---------------------------------------------------------------------------------------";
                                    headerLineWidth = Convert.ToInt32(g.MeasureString(fmPrint, normalFont).Width);
                                    headerLineCenter = (rightMargin - headerLineWidth) / 2;
                                    g.DrawString(fmPrint, normalFont, BlackBrush, headerLineCenter + 4, CurrentY);
                                }
                            }
                        }
                    }
                }
                catch (Exception exe)
                {
                    // Any failure while drawing is only logged. The caller receives no exception,
                    // and the page keeps whatever was drawn before the failure.
                    log.Error("Print Receipt Error :" + exe);
                }
                finally
                {
                    // Disposal uses whatever font each field holds at this point, which for
                    // normalFont may be one of the sizes assigned later in the method.
                    // InvTitleFont8 is used above but not created or disposed here.
                    normalFont.Dispose();
                    InvTitleFont.Dispose();
                    InvSubTitleFont.Dispose();
                    InvoiceFont.Dispose();
                }
        }
    }
 }
