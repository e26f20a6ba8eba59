/*
 * Renders a tax invoice or receipt onto a single PDF page whose height matches its content, saves
 * it to a fixed export folder and can also print it. Layout runs in two passes. The real call
 * first calls itself with get_height true, which runs the whole layout, records the final y in the
 * shared GetHeight and saves nothing; it then sizes the page and draws again. Cursor, margin,
 * fonts, line heights and brushes are class-level members shared across partial class PDF.
 * TaxInvoiceNo and ReceiptStatus are also class-level and must be set before the call, because
 * they choose the printed number, the title and the file name. Sections run top to bottom: company
 * header, title and number, customer, line items, member bank details, totals with the amount in
 * words, payment and staff footer with optional terms, signature line, and cancellation notice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using WinPos.Common;
using WinPos.Function;
using WinPos.Log;
using WinPos.Models;
using Spire.Pdf;
using static System.Net.Mime.MediaTypeNames;
using WinPos.Extensions;

namespace WinPos.Function
{
    partial class PDF : IDisposable
    {
        /// <summary>
        /// Draws from three inputs: taxInvoice supplies the header, customer, totals and
        /// cancellation fields, taxInvoiceDetails supplies the item rows, and memberDetails is
        /// optional and only its first row is used. With get_height true the method only measures,
        /// storing CurrentY + 50 in GetHeight. With get_height false it measures first, then draws,
        /// saves, and prints when is_print is true. Every exception is caught and logged, so the
        /// void return gives callers no failure signal.
        /// </summary>
        public static void TaxInvoice(bool get_height, bool is_print, TaxInvoice taxInvoice, List<TaxInvoiceDetail> taxInvoiceDetails, List<MemberDetail> memberDetails)
        {

            // Created before the null check so both exit paths can release it; in the measuring
            // pass it is only a scratch surface and is never saved.
            PdfSharp.Pdf.PdfDocument DOC = new PdfSharp.Pdf.PdfDocument();


            try
            {
                // If either the header or the detail list is null, nothing is drawn, saved or
                // logged and the method simply returns.
                if (taxInvoice != null && taxInvoiceDetails != null)
                {
                    string PDF = TaxInvoiceNo + ".pdf";
                    // The whole receipt sits on one page. Its width is fixed at 210 while text is
                    // laid out against rightMargin 200, which leaves a small gutter on the right.
                    PdfPage PAGE = DOC.AddPage();
                    PAGE.Width = 210;

                    // Only the real pass measures first. The nested call passes get_height true,
                    // so it cannot recurse again.
                    if (!get_height)
                    {
                        GetHeight = 0;
                        // The measuring pass overwrites the shared cursor and fonts, which is why
                        // they are all reset below after it returns. If it throws, its own catch
                        // logs the error and GetHeight stays at the 0 set just above.
                        TaxInvoice(true, false, taxInvoice, taxInvoiceDetails, memberDetails);
                        // GetHeight is read as points. For example, a layout whose last line lands
                        // at y 600 gives a page 650 tall once the 50 padding from the measuring
                        // pass is added.
                        PAGE.Height = XUnit.FromPoint(GetHeight);
                    }

                    // All positions below are x, y page coordinates with y growing downward; each
                    // DrawString places text relative to the current CurrentY.
                    XGraphics gfx = XGraphics.FromPdfPage(PAGE);

                    // Unicode encoding is needed so the Thai labels and terms render with their
                    // proper glyphs.
                    XPdfFontOptions _FontOptions = new XPdfFontOptions(PdfFontEncoding.Unicode);

                    // isPrintI decides whether the footer includes the extra-care terms text; only
                    // the grouped item listing can turn it on.
                    bool isPrintI = false;

                    string sellerBranchID = string.Empty;
                    string receiverBranchID = string.Empty;
                    string packageCode = string.Empty;
                    string custRefNo = string.Empty;
                    string cnno = string.Empty;
                    string sellerCompanyID = string.Empty;
                    string receiverCompanyID = string.Empty;
                    string bankCode = string.Empty;
                    string bankAmount = string.Empty;
                    string memberNo = string.Empty;
                    string bankAccountName = string.Empty;
                    string bankAccountNo = string.Empty;
                    string bankAccountType = string.Empty;
                    string bankAccountBranchname = string.Empty;
                    string subamt = string.Empty;
                    string receiptStaffCode = string.Empty;

                    // The vatable flag from the profile only switches the number label between tax
                    // invoice number and receipt number.
                    bool isVatable = Master.oProfile.fcVatable;
                    string counterName = taxInvoice.receiptStaff;
                    // subTotal is the pre-VAT amount. Every gross figure printed below is subTotal
                    // + vatAmt, and the net figure is that minus discount.
                    double discount = taxInvoice.totalDiscount;
                    double subTotal = taxInvoice.totalAmount;
                    double vatAmt = taxInvoice.totalVat;
                    double Total = taxInvoice.totalAmount + taxInvoice.totalVat;
                    string paymentName = taxInvoice.receivedType;

                    string _CompanyName = taxInvoice.companyName;
                    string _CompanyBranch = taxInvoice.branchName;
                    string _CompanyaddLine1 = taxInvoice.address1;
                    string _CompanyaddLine2 = taxInvoice.address2 + " " + taxInvoice.postalCode;
                    string _CompanyTaxId = taxInvoice.taxId;
                    // printedTimes is kept as a string; exactly "0" hides the print counter on the
                    // title row.
                    string _PrintedTime = taxInvoice.printedTimes;
                    DateTime _Date = taxInvoice.taxInvoiceDate;
                    string _StaffNo = taxInvoice.userId;
                    string _StaffName = taxInvoice.userName;
                    string _CompanyTelephone = taxInvoice.telephone;
                    string _CustomerName = taxInvoice.custName;
                    string _CustomerIDCard = taxInvoice.custIdCard;
                    string _CustomerBranch = taxInvoice.custBranchName;
                    string _CustomeraddLine1 = taxInvoice.custAddress;
                    string _CustomerDistrict = taxInvoice.custDistrict;
                    string _CustomerAmphur = taxInvoice.custAmphur;
                    string _CustomerProvince = taxInvoice.custProvince;
                    string _CustomerPostalCode = taxInvoice.custPostalCode;
                    string _CustomerTelephone = taxInvoice.custTelephone;
                    bool _IsFullReceipt = taxInvoice.isFullReceipt;
                    string _CustomerTaxId = taxInvoice.custTaxId;
                    string _TaxInvoiceNo = taxInvoice.taxInvoiceNo;
                    bool _IsShortVAT = false;
                    int _CounterNo = taxInvoice.counterNo;

                    // Layout starts 5 from the left and 10 from the top. rightMargin is where
                    // right-aligned values end and the width used for every centering calculation.
                    CurrentX = 5;
                    CurrentY = 10;
                    rightMargin = 200;
                    // printInvoiceAddY stays 0, so the additions of it further down leave the
                    // cursor unchanged.
                    int printInvoiceAddY = 0;

                    // All five fonts are the same 10-point bold face. normalFont is the one the
                    // cancellation block later replaces at larger sizes, and these assignments
                    // restore it on every call.
                    InvTitleFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, _FontOptions);
                    InvSubTitleFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, _FontOptions);
                    InvoiceFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, _FontOptions);
                    detailFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, _FontOptions);
                    normalFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, _FontOptions);

                    // Each line step is the font's line height rounded to an int minus 3, which
                    // gives tight receipt spacing; the item section later switches to minus 2.
                    InvTitleHeight = Convert.ToInt32(InvTitleFont.GetHeight()) - 3;
                    InvSubTitleHeight = Convert.ToInt32(InvSubTitleFont.GetHeight()) - 3;
                    normalFontHeight = Convert.ToInt32(normalFont.GetHeight()) - 3;
                    InvoiceFontHeight = Convert.ToInt32(InvoiceFont.GetHeight()) - 3;

                    string printText = string.Empty;
                    // printText is reused as a scratch buffer for almost every string drawn, so
                    // its value at any point is simply the last line prepared.
                    int strWidth = 0;


                    //COMPANY HEADER
                    strWidth = Convert.ToInt32(gfx.MeasureString(_CompanyName, InvTitleFont).Width);
                    // Centering is (rightMargin - width) / 2 with integer division; for example, a
                    // name 61 wide starts at (200 - 61) / 2 = 69.
                    int _headerCenter = ((rightMargin - strWidth) / 2);
                    CurrentY += printInvoiceAddY;
                    // The company name and the two address lines are each centered in blue, one
                    // title height apart. The second address line is address2 followed by the
                    // postal code.
                    gfx.DrawString(_CompanyName, InvTitleFont, BlueBrush, _headerCenter, CurrentY);

                    strWidth = Convert.ToInt32(gfx.MeasureString(_CompanyaddLine1, InvTitleFont).Width);
                    _headerCenter = ((rightMargin - strWidth) / 2);

                    CurrentY += InvTitleHeight;
                    gfx.DrawString(_CompanyaddLine1, InvTitleFont, BlueBrush, _headerCenter, CurrentY);

                    strWidth = Convert.ToInt32(gfx.MeasureString(_CompanyaddLine2, InvTitleFont).Width);
                    _headerCenter = ((rightMargin - strWidth) / 2);

                    CurrentY += InvTitleHeight;
                    gfx.DrawString(_CompanyaddLine2, InvTitleFont, BlueBrush, _headerCenter, CurrentY);

                    CurrentY += InvTitleHeight;

                    // Tax ID and branch sit at the left margin, while the phone number shares the
                    // same y and is right-aligned by starting at rightMargin minus its measured
                    // width.
                    string drawStr1 = "Tax ID : " + _CompanyTaxId + "  " + _CompanyBranch;
                    int drawStrWidth1 = Convert.ToInt32(gfx.MeasureString(drawStr1, InvTitleFont).Width);

                    gfx.DrawString(drawStr1, InvTitleFont, BlueBrush, CurrentX, CurrentY);

                    string drawStr2 = "Tel : " + _CompanyTelephone;
                    int drawStrWidth2 = Convert.ToInt32(gfx.MeasureString(drawStr2, InvTitleFont).Width);

                    gfx.DrawString(drawStr2, InvTitleFont, BlueBrush, (rightMargin - drawStrWidth2), CurrentY);
                    CurrentY += InvTitleHeight;

                    // An empty ReceiptStatus selects the original receipt/tax invoice title; any
                    // other value, including whitespace, selects the copy title.
                    if (ReceiptStatus == "")
                    {
                        if (isVatable)
                            printText = "ต้นฉบับใบเสร็จรับเงิน/ใบกำกับภาษี";
                        else
                            printText = "ต้นฉบับใบเสร็จรับเงิน/ใบกำกับภาษี";
                    }
                    else
                    {
                        if (isVatable)
                            printText = "สำเนาใบเสร็จรับเงิน/ใบกำกับภาษี";
                        else
                            printText = "สำเนาใบเสร็จรับเงิน/ใบกำกับภาษี";
                    }

                    if (_IsShortVAT)
                    {
                        printText += " (อย่างย่อ)";
                    }

                    // The title is drawn in black, unlike the blue company block above it.
                    gfx.DrawString(printText, InvTitleFont, BlackBrush, CurrentX, CurrentY);


                    // Any printedTimes other than "0", including null or empty, draws "#" plus the
                    // value at the right edge of the title row and adds one extra line step.
                    if (!"0".Equals(_PrintedTime))
                    {
                        printText = "#" + _PrintedTime;
                        int rightStart = Convert.ToInt32(gfx.MeasureString(printText, InvTitleFont).Width);
                        gfx.DrawString(printText, InvTitleFont, BlackBrush, rightMargin - rightStart, CurrentY);
                        CurrentY += InvTitleHeight;
                    }

                    CurrentY += InvTitleHeight;

                    // The number printed comes from the class-level TaxInvoiceNo, not from
                    // taxInvoice.taxInvoiceNo, so that member must already hold this invoice's
                    // number.
                    if (isVatable)
                        printText = "เลขที่ใบกำกับภาษี : " + TaxInvoiceNo;
                    else
                        printText = "เลขที่ใบเสร็จ : " + TaxInvoiceNo;

                    gfx.DrawString(printText, InvTitleFont, BlackBrush, CurrentX, CurrentY);
                    // The th-TH culture uses the Thai Buddhist calendar by default, so the year
                    // prints 543 higher than the Gregorian year; the time is shown in 24-hour form
                    // and right-aligned on the number row.
                    printText = "วันที่ : " + _Date.ToString("dd/MM/yyyy HH:mm", new System.Globalization.CultureInfo("th-TH"));
                    int rightStart1 = Convert.ToInt32(gfx.MeasureString(printText, InvTitleFont).Width);
                    gfx.DrawString(printText, InvTitleFont, BlackBrush, rightMargin - rightStart1, CurrentY);

                    // Separator rows advance only 8 instead of a full line. The dashed text is
                    // centered, then nudged 4 to the right.
                    CurrentY += 8;
                    printText = "---------------------------------------------------------------------------------------";
                    strWidth = Convert.ToInt32(gfx.MeasureString(printText, InvTitleFont).Width);
                    int _Center = ((rightMargin - strWidth) / 2);
                    gfx.DrawString(printText, InvTitleFont, BlackBrush, _Center + 4, CurrentY);

                    // A full receipt prints the customer's name, street address, district and
                    // amphur, province and postal code, phone, and tax ID with branch. Otherwise
                    // only the name is printed.
                    if (_IsFullReceipt)
                    {
                        CurrentY += 8;
                        string drawStr01 = "ลูกค้า : ";
                        // The width of the customer label sets the indent for every later customer
                        // line, so they line up under the name; the name itself starts 2 further
                        // right.
                        int drawStrWidth01 = Convert.ToInt32(gfx.MeasureString(drawStr01, InvTitleFont).Width);
                        gfx.DrawString(drawStr01, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                        string drawStr02 = _CustomerName;
                        gfx.DrawString(drawStr02, InvTitleFont, BlueBrush, CurrentX + drawStrWidth01 + 2, CurrentY);
                        // Customer lines step by a title height plus 2, slightly looser than the
                        // header lines.
                        CurrentY = CurrentY + InvTitleHeight + 2;

                        string drawStr04 = _CustomeraddLine1;
                        gfx.DrawString(drawStr04, InvTitleFont, BlueBrush, CurrentX + drawStrWidth01, CurrentY);
                        CurrentY = CurrentY + InvTitleHeight + 2;

                        string drawStr06 = _CustomerDistrict + " " + _CustomerAmphur;
                        gfx.DrawString(drawStr06, InvTitleFont, BlueBrush, CurrentX + drawStrWidth01, CurrentY);
                        CurrentY = CurrentY + InvTitleHeight + 2;
                        string drawStr07 = _CustomerProvince + " " + _CustomerPostalCode;
                        gfx.DrawString(drawStr07, InvTitleFont, BlueBrush, CurrentX + drawStrWidth01, CurrentY);

                        CurrentY = CurrentY + InvTitleHeight + 2;
                        string drawStr05 = _CustomerTelephone;
                        gfx.DrawString(_CustomerTelephone, InvTitleFont, BlueBrush, CurrentX + drawStrWidth01, CurrentY);

                        CurrentY = CurrentY + InvTitleHeight + 2;
                        string drawStr03 = "Tax ID : ";
                        int drawStrWidth03 = Convert.ToInt32(gfx.MeasureString(drawStr03, InvTitleFont).Width);
                        gfx.DrawString(drawStr03, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                        string drawStr08 = _CustomerTaxId + "  " + _CustomerBranch;
                        // The tax ID value is indented by the customer label's width rather than
                        // its own label's width, so it stays in the same column as the address
                        // lines.
                        gfx.DrawString(drawStr08, InvTitleFont, BlueBrush, CurrentX + drawStrWidth01, CurrentY);

                        CurrentY += 8;
                        printText = "---------------------------------------------------------------------------------------";
                        strWidth = Convert.ToInt32(gfx.MeasureString(printText, InvTitleFont).Width);
                        _Center = ((rightMargin - strWidth) / 2);
                        gfx.DrawString(printText, InvTitleFont, BlackBrush, _Center + 4, CurrentY);

                        // isPrintI starts false in both branches; only an INSUR row in the grouped
                        // listing switches it on later.
                        isPrintI = false;
                    }
                    else
                    {
                        // The short form keeps the customer name on the line just after the
                        // separator and adds no address lines.
                        CurrentY += 8;
                        string drawStr01I = "ลูกค้า : ";
                        int drawStrWidth01I = Convert.ToInt32(gfx.MeasureString(drawStr01I, InvTitleFont).Width);
                        gfx.DrawString(drawStr01I, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                        string drawStr02I = _CustomerName;
                        gfx.DrawString(drawStr02I, InvTitleFont, BlueBrush, CurrentX + drawStrWidth01I, CurrentY);

                        CurrentY += 8;
                        printText = "---------------------------------------------------------------------------------------";
                        strWidth = Convert.ToInt32(gfx.MeasureString(printText, InvTitleFont).Width);
                        _Center = ((rightMargin - strWidth) / 2);
                        gfx.DrawString(printText, InvTitleFont, BlackBrush, _Center + 4, CurrentY);

                        isPrintI = false;
                    }

                    int iItem = 0;
                    // Both passes recompute these heights here, so the measured height and the
                    // drawn layout advance identically through the items and footer.
                    normalFontHeight = Convert.ToInt32(normalFont.GetHeight()) - 2;
                    InvoiceFontHeight = Convert.ToInt32(InvoiceFont.GetHeight()) - 2;

                    bool isDeclareValue = false;

                    // Collects the distinct consignment numbers in first-seen order; for example,
                    // rows with A, B, A give groups A then B.
                    List<string> PACNO = taxInvoiceDetails.GroupBy(x => x.consignmentNo).Select(x => x.Key).ToList();
                    // The grouped listing is used when at least one consignment number is
                    // non-blank. A blank number mixed in still gets its own numbered group.
                    if (PACNO != null && PACNO.Where(x => !string.IsNullOrWhiteSpace(x)).Any())
                    {
                        foreach (var con in PACNO)
                        {
                            // Groups are numbered from 1, and each heading is drawn at the left
                            // margin as the number, a dot and the consignment number.
                            iItem++;
                            string Consignment = con;

                            CurrentY += normalFontHeight;
                            //number.
                            printText = iItem.ToString() + ". " + Consignment;
                            int amountlength = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                            gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);

                            // The group's rows are drawn in their original order, indented 20
                            // under the heading.
                            foreach (var row in taxInvoiceDetails.Where(x => x.consignmentNo.Equals(con)))
                            {
                                string productCode = row.productId;
                                string desc = row.desc;
                                // INSUR rows show a fixed English label in this listing instead of
                                // their stored description.
                                if (productCode == "INSUR")
                                    desc = "Extra care service";
                                double Amt = row.amount;
                                double VatAmt = row.vatAmount;
                                // Printed amounts include VAT: amount plus vatAmount for the row.
                                Amt += VatAmt;

                                CurrentY += normalFontHeight;
                                //Product Description.
                                printText = desc;

                                gfx.DrawString(printText, normalFont, BlackBrush, CurrentX + 20, CurrentY);

                                //Amount.
                                int amountlength1 = Convert.ToInt32(gfx.MeasureString(String.Format("{0:#,##0.00}", Amt.ToString("###0.#0")), normalFont).Width);
                                printText = String.Format("{0:#,##0.00}", Amt.ToString("###0.#0"));
                                gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - amountlength1, CurrentY);

                                // An INSUR row turns on isPrintI, which adds the terms block to
                                // the footer, and it also takes one extra line beneath the row.
                                if (productCode == "INSUR") {
                                    if (!isPrintI)
                                    {
                                        isPrintI = true;
                                    }

                                    string _desc = row.desc;
                                    string _desc1 = _desc.Substring(20, _desc.Length - 21);
                                    string _decalre = string.Empty;
                                    // The extra line shows the declared value with grouping; for
                                    // example, 50000 gives "(ECS: 50,000)". When declareValue is 0
                                    // or less, the line is empty but still uses its vertical
                                    // space.
                                    if (row.declareValue > 0)
                                    {
                                        _decalre = "(ECS: " + row.declareValue.ToString("#,##0") + ")";
                                    }
                                    //set y
                                    CurrentY += normalFontHeight;
                                    printText = _decalre;
                                    gfx.DrawString(printText, normalFont, BlackBrush, CurrentX + 20, CurrentY);
                                }

                            }
                        }
                    }
                    else
                    {
                        // The flat listing draws every detail row with no group heading, using the
                        // same indent and the same VAT-inclusive amount as the grouped listing.
                        foreach (var row in taxInvoiceDetails)
                        {
                            string productCode = row.productId;
                            string desc = row.desc;
                            // INSUR rows get a different fixed label here. Unlike the grouped
                            // listing, this path never sets isPrintI, so no terms block follows
                            // it.
                            if (productCode == "INSUR")
                                desc = "Insurance Surcharge";
                            double Amt = row.amount;
                            double VatAmt = row.vatAmount;
                            Amt += VatAmt;

                            CurrentY += normalFontHeight;
                            //Product Description.
                            printText = desc;

                            gfx.DrawString(printText, normalFont, BlackBrush, CurrentX + 20, CurrentY);

                            //Amount.
                            int amountlength1 = Convert.ToInt32(gfx.MeasureString(String.Format("{0:#,##0.00}", Amt.ToString("###0.#0")), normalFont).Width);
                            printText = String.Format("{0:#,##0.00}", Amt.ToString("###0.#0"));
                            gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - amountlength1, CurrentY);

                            if (productCode == "INSUR")
                            {
                                string _desc = row.desc;
                                string _desc1 = _desc.Substring(20, _desc.Length - 21);
                                string _decalre = string.Empty;
                                if (row.declareValue > 0)
                                {
                                    // Here the seal number is appended; for example, declareValue
                                    // 50000 with sealNo X prints "(ECS: 50,000 TYPE: X )".
                                    _decalre = "(ECS: " + row.declareValue.ToString("#,##0") + " TYPE: " + row.sealNo + " )";
                                }
                                //set y
                                CurrentY += normalFontHeight;
                                printText = _decalre;
                                gfx.DrawString(printText, normalFont, BlackBrush, CurrentX + 20, CurrentY);
                            }
                        }
                    }



                    string sec1 = string.Empty;
                    string sec2 = string.Empty;
                    string sec3 = string.Empty;
                    string sec4 = string.Empty;
                    if (paymentName == "RABBIT")
                    {
                        sec3 = string.Format("{0:#,##0.00}", 0);
                        sec1 = string.Format("{0:#,##0.00}", subTotal + vatAmt);
                        sec4 = string.Format("{0:#,##0.00}", 0);
                        sec2 = string.Format("{0:#,##0.00}", 0);
                    }
                    else if (paymentName == "CARD")
                    {
                        sec3 = string.Format("{0:#,##0.00}", 0);
                        sec1 = string.Format("{0:#,##0.00}", 0);
                        sec4 = string.Format("{0:#,##0.00}", subTotal + vatAmt);
                        sec2 = string.Format("{0:#,##0.00}", 0);
                    }
                    else if (paymentName == "LinePay")
                    {
                        sec4 = string.Format("{0:#,##0.00}", 0);
                        sec1 = string.Format("{0:#,##0.00}", 0);
                        sec3 = string.Format("{0:#,##0.00}", subTotal + vatAmt);
                        sec2 = string.Format("{0:#,##0.00}", 0);
                    }
                    else
                    {
                        sec3 = string.Format("{0:#,##0.00}", 0);
                        sec1 = string.Format("{0:#,##0.00}", 0);
                        sec4 = string.Format("{0:#,##0.00}", 0);
                        sec2 = string.Format("{0:#,##0.00}", subTotal + vatAmt);
                    }

                    // The match ignores case and turns the WE_ALI code into a readable label for
                    // the payment line; all other payment names print exactly as stored.
                    if (paymentName.ToUpper() == "WE_ALI")
                        paymentName = "WeChat Pay, Alipay";

                    // The member block is skipped when the list is null or empty; otherwise only
                    // its first row is used.
                    if (memberDetails != null && memberDetails.Count > 0)
                    {
                        var row = memberDetails.FirstOrDefault();
                        memberNo = row.memberNo;
                        bankAccountName = row.bankAccountName;
                        bankAccountNo = row.bankAccountNo;
                        bankAccountBranchname = row.bankAccountBranchname;

                        // Two line steps leave a blank line between the items and the member
                        // details.
                        CurrentY += normalFontHeight;
                        CurrentY += normalFontHeight;

                        printText = "รหัสสมาชิก : " + memberNo;
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "ชื่อบัญชี : " + bankAccountName;
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        // A 10-character account number is masked to its first character and last
                        // four, followed by the branch in brackets; for example, 1234567890 prints
                        // as 1xx-x-xx7890. Any other length prints in full, without the branch.
                        if (bankAccountNo.Length == 10)
                            printText = "เลขที่บัญชี : " + bankAccountNo.Substring(0, 1) + "xx-x-xx" + bankAccountNo.Substring(6, 4) + " ( " + bankAccountBranchname + " ) ";
                        else
                            printText = "เลขที่บัญชี : " + bankAccountNo;
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                    }

                    // Two steps leave a blank line before the totals, whether or not the member
                    // block was drawn.
                    CurrentY += normalFontHeight;
                    CurrentY += normalFontHeight;

                    string subTotal1 = String.Format("{0:#,##0.00}", (subTotal + vatAmt));
                    int subTotallength = Convert.ToInt32(gfx.MeasureString(subTotal1, normalFont).Width);
                    // Sub Total shows the pre-VAT subTotal. Each label sits at the left margin and
                    // its value is right-aligned at rightMargin.
                    printText = "Sub Total";
                    int texLeftSub = (rightMargin / 2) + 4;
                    gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                    printText = String.Format("{0:#,##0.00}", subTotal);
                    int subTotallength1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                    gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - subTotallength1, CurrentY);

                    CurrentY += normalFontHeight;
                    printText = "VAT Amt.";
                    int texLeftVat = (rightMargin / 2) + 4;
                    gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                    printText = String.Format("{0:#,##0.00}", vatAmt);
                    int vatLength = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                    gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - vatLength, CurrentY);

                    // Total, Discount and Net Total follow. For example, subTotal 100, VAT 7 and
                    // discount 5 print 107.00, 5.00 and 102.00.
                    CurrentY += normalFontHeight;
                    printText = "Total";
                    int texLeftTotal = (rightMargin / 2) + 4;
                    gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                    printText = String.Format("{0:#,##0.00}", (subTotal + vatAmt));
                    int totalLength = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                    gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - totalLength, CurrentY);

                    CurrentY += normalFontHeight;
                    printText = "Discount";
                    gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                    printText = String.Format("{0:#,##0.00}", discount);
                    int discountLength = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                    gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - discountLength, CurrentY);

                    CurrentY += normalFontHeight;
                    printText = "Net Total";
                    gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                    printText = String.Format("{0:#,##0.00}", ((subTotal + vatAmt) - discount));
                    int NettotalLength = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                    gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - NettotalLength, CurrentY);

                    CurrentY += normalFontHeight;
                    // The amount in words is built from the same net figure shown as Net Total, so
                    // the two always agree.
                    string bahtText = ParseUtil.BahtText((subTotal + vatAmt) - discount);

                    if (_IsShortVAT)
                    {
                        CurrentY += normalFontHeight;
                        bahtText = "VAT INCLUDED";
                        strWidth = Convert.ToInt32(gfx.MeasureString(bahtText, InvTitleFont).Width);
                        _headerCenter = ((rightMargin - strWidth) / 2);
                        CurrentY += printInvoiceAddY;
                        gfx.DrawString(bahtText, InvTitleFont, BlueBrush, _headerCenter, CurrentY);
                    }
                    else
                    {
                        // The words line ends 4 past rightMargin, slightly right of the numeric
                        // column.
                        int amountlength1 = Convert.ToInt32(gfx.MeasureString(bahtText, normalFont).Width);
                        gfx.DrawString(bahtText, normalFont, BlackBrush, rightMargin + 4 - amountlength1, CurrentY);
                    }

                    // When isPrintI is set, the footer adds the extra-care terms after the staff
                    // line. The else branch draws the same footer without the terms.
                    if (isPrintI)
                    {
                        CurrentY += 8;
                        printText = "---------------------------------------------------------------------------------------";
                        int strWidthI = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        int _CenterI = ((rightMargin - strWidthI) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _CenterI + 4, CurrentY);

                        CurrentY += normalFontHeight;

                        // The payment line pairs the payment name with the net total, not the
                        // pre-discount total.
                        printText = paymentName;
                        int texLeftTotal1 = (rightMargin / 2) + 4;
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        printText = String.Format("{0:#,##0.00}", (subTotal + vatAmt) - discount);
                        int totalLength1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - totalLength1, CurrentY);

                        CurrentY += normalFontHeight;
                        printText = "---------------------------------------------------------------------------------------";
                        strWidthI = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _CenterI = ((rightMargin - strWidthI) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _CenterI + 4, CurrentY);

                        CurrentY += normalFontHeight;
                        // The staff line shows the user id and the counter number.
                        printText = "Staff : " + _StaffNo + " : " + _CounterNo;
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);

                        // Whether the Ref no appears depends on PrinterExtention.IsShowRefNo for
                        // the current ReceiptStatus. The value printed is taxInvoice.receiptStaff,
                        // right-aligned on the staff line.
                        if (PrinterExtention.IsShowRefNo(ReceiptStatus))
                        {
                            printText = "Ref no : " + counterName;
                            int counterNameLength = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                            gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - counterNameLength, CurrentY);
                        }
                        CurrentY += normalFontHeight;
                        printText = "---------------------------------------------------------------------------------------";
                        strWidthI = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _CenterI = ((rightMargin - strWidthI) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _CenterI + 4, CurrentY);
                        CurrentY += normalFontHeight;


                        // The terms text is pre-broken into fixed lines sized for this page width.
                        // The first four lines all start at the centered x of the first line, so
                        // they form one block.
                        printText = "*ข้อตกลงและเงื่อนไขการรับบริการเพิ่มวงเงินความรับผิดชอบในความ";
                        int strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        int _Center1 = ((rightMargin - strWidth1) / 2);
                        CurrentY += normalFontHeight;
                        gfx.DrawString(printText, normalFont, BlackBrush, _Center1, CurrentY);

                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);

                        printText = "สูญหายและความเสียหายของพัสดุมากกว่าค่าเสียหายพื้นฐานที่บริษัท";
                        CurrentY += normalFontHeight;
                        gfx.DrawString(printText, normalFont, BlackBrush, _Center1, CurrentY);

                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);

                        printText = "ตัวอย่างขนส่ง จำกัด (เรียกว่า “บริษัทฯ”)";
                        CurrentY += normalFontHeight;
                        gfx.DrawString(printText, normalFont, BlackBrush, _Center1, CurrentY);

                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        printText = "กำหนด*";
                        CurrentY += normalFontHeight;
                        gfx.DrawString(printText, normalFont, BlackBrush, _Center1, CurrentY);

                        CurrentY += normalFontHeight;

                        // Each section heading is centered on its own, its body lines start at the
                        // left margin, and each section ends with an extra blank step.
                        printText = "ส่วนที่ 1 บททั่วไป";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _Center1, CurrentY);
                        CurrentY += normalFontHeight;


                        printText = "ผู้ส่งยอมรับและเข้าใจว่าบริษัทฯ จะรับผิดชอบในความสูญหายและความ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "เสียหายของพัสดุมากกว่าค่าเสียหายพื้นฐานที่บริษัทฯกำหนดให้กับผู้ที่มี";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "รายชื่อเป็นผู้ส่งตามใบเสร็จนี้เท่านั้น";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;
                        CurrentY += normalFontHeight;

                        // The second section lists the cases in which liability and refunds are
                        // excluded, one lettered item per group of lines.
                        printText = "ส่วนที่ 2 ความรับผิดของบริษัทฯ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _Center1, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "บริษัทฯ สงวนสิทธิไม่รับผิดชอบในความสูญหายและความเสียหายและ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "ไม่คืนเงินในกรณีต่อไปนี้";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "(ก) ความเสียหาย/สูญหายในพัสดุอันเนื่องมาจากวิธีการบรรจุพัสดุที่ไม่ ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "เหมาะสม แข็งแรง หรือไม่ใช้วัสดุในการบรรจุตามมาตรฐานของบริษัทฯ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "(ข) ความเสียหาย/สูญหายในพัสดุอันเนื่องมาจากการเปลี่ยนแปลงตาม";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "ธรรมชาติและ/หรือตามปกติวิสัยของพัสดุ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "(ค) พัสดุไม่อยู่ในเงื่อนไขความรับผิดชอบในความเสียหาย/สูญหาย";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "ของบริษัทฯ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "(ง) ความเสียหาย/สูญหายในพัสดุอันเนื่องมาจากเหตุสุดวิสัย เช่น ภัยพิบัติ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "ทางธรรมชาติ ภัยสงคราม การก่อการร้าย การเกิดจลาจล การก่อวินาศกรรม";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "การนัดหยุดงาน เป็นต้น";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "(จ) ความเสียหาย/สูญหายในพัสดุอันเนื่องมาจากการจัดส่งล่าช้า";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "(ฉ) ผู้ส่งละเมิด/ไม่ปฏิบัติตามข้อกำหนดและเงื่อนไขต่าง ๆ ของบริษัทฯ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;
                        CurrentY += normalFontHeight;

                        // The third section gives the claim deadline in calendar days and the
                        // contact details, split across four lines.
                        printText = "ส่วนที่ 3 การแจ้งความเสียหาย/สูญหาย";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _Center1, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "ผู้ส่งติดต่อศูนย์บริการเคลมสินค้าภายใน 14 วันปฎิทิน หลังจากที่ได้รับพัสดุ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "เพื่อยื่นเอกสารต่าง ๆ ให้กับศูนย์บริการเคลมสินค้าเพื่อใช้ประกอบการ";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "พิจารณา ผ่าน Email: claims@company.example หรือ โทร";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "0000 กด 5 ภายในวันจันทร์-เสาร์ เวลาทำการ 08.30-17.30 น.";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        // Three line steps separate the claim contacts from the closing
                        // acknowledgement, whose two lines are each centered.
                        CurrentY += normalFontHeight;
                        CurrentY += normalFontHeight;
                        CurrentY += normalFontHeight;

                        printText = "ผู้ส่งได้อ่านทำความเข้าใจรับและทราบเงื่อนไขการให้บริการ ณ จุด";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _Center1, CurrentY);
                        CurrentY += normalFontHeight;

                        printText = "บริการแล้ว";
                        strWidth1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _Center1 = ((rightMargin - strWidth1) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _Center1, CurrentY);

                    }
                    else
                    {
                        // Same footer as the terms branch, in the same order: separator, payment
                        // with net total, staff with optional ref no, and a closing separator.
                        CurrentY += 8;
                        printText = "---------------------------------------------------------------------------------------";
                        int strWidthI = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        int _CenterI = ((rightMargin - strWidthI) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _CenterI + 4, CurrentY);

                        CurrentY += normalFontHeight;

                        printText = paymentName;
                        int texLeftTotal1 = (rightMargin / 2) + 4;
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);
                        printText = String.Format("{0:#,##0.00}", (subTotal + vatAmt) - discount);
                        int totalLength1 = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - totalLength1, CurrentY);

                        CurrentY += normalFontHeight;
                        printText = "---------------------------------------------------------------------------------------";
                        strWidthI = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _CenterI = ((rightMargin - strWidthI) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _CenterI + 4, CurrentY);

                        CurrentY += normalFontHeight;
                        printText = "Staff : " + _StaffNo + " : " + _CounterNo;
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);

                        if (PrinterExtention.IsShowRefNo(ReceiptStatus))
                        {
                            printText = "Ref no : " + counterName;
                            int counterNameLength = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                            gfx.DrawString(printText, normalFont, BlackBrush, rightMargin - counterNameLength, CurrentY);
                        }

                        CurrentY += normalFontHeight;
                        printText = "---------------------------------------------------------------------------------------";
                        strWidthI = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        _CenterI = ((rightMargin - strWidthI) / 2);
                        gfx.DrawString(printText, normalFont, BlackBrush, _CenterI + 4, CurrentY);
                    }



                    // A sender signature line is added when any detail's productId does not
                    // contain PKG; if every row is a PKG product, it is left out.
                    if (taxInvoiceDetails.Where(x => !x.productId.Contains("PKG")).Any())
                    {
                        int printTextWidthPromice = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        int printTextCenterXPromice = ((rightMargin - printTextWidthPromice) / 2);

                        CurrentY += normalFontHeight;

                        CurrentY += normalFontHeight;
                        // The signature line is centered, two line steps below the footer.
                        printText = "ลงชื่อ___________________________________________ ผู้ส่ง";
                        printTextWidthPromice = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        printTextCenterXPromice = ((rightMargin - printTextWidthPromice) / 2);

                        gfx.DrawString(printText, normalFont, BlackBrush, printTextCenterXPromice, CurrentY);

                    }



                    string cancelReason = string.Empty;
                    string cancelBy = string.Empty;
                    string cancelDate = string.Empty;
                    string cancelReceiptType = string.Empty;
                    // A cancelled invoice gets a # banner, a large centered notice, the reason,
                    // who cancelled it with the date, and the payment type.
                    if (taxInvoice.canceled)
                    {
                        int printTextWidth = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        int printTextCenterX = ((rightMargin - printTextWidth) / 2);

                        cancelReason = taxInvoice.canceledRemark;
                        cancelBy = taxInvoice.canceledBy;
                        cancelDate = taxInvoice.canceledDate;
                        cancelReceiptType = taxInvoice.receivedType;


                        CurrentY += normalFontHeight;
                        CurrentY += normalFontHeight;


                        // The # banner is centered with the same 4 nudge used for the dashed
                        // separators.
                        printText = "############################################################################################";
                        printTextWidth = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        printTextCenterX = ((rightMargin - printTextWidth) / 2);

                        gfx.DrawString(printText, normalFont, BlackBrush, printTextCenterX + 4, CurrentY);

                        // Replacing normalFont changes only the glyph size. normalFontHeight still
                        // holds the step measured from the 10-point font, which is why fixed +10
                        // and +2 additions supply the extra room.
                        normalFont = new XFont("TH SarabunPSK", 20, XFontStyle.Bold, _FontOptions);

                        CurrentY += normalFontHeight;
                        CurrentY += 10;

                        // The notice is measured in the 20-point font, so it is centered correctly
                        // at that size.
                        printText = "*ใบกำกับภาษีนี้ถูกยกเลิกแล้ว*";
                        printTextWidth = Convert.ToInt32(gfx.MeasureString(printText, normalFont).Width);
                        printTextCenterX = ((rightMargin - printTextWidth) / 2);

                        gfx.DrawString(printText, normalFont, BlackBrush, printTextCenterX, CurrentY);

                        // The reason is drawn at 11 points; the cancelled-by line and the
                        // payment-type line are drawn at 12 points.
                        normalFont = new XFont("TH SarabunPSK", 11, XFontStyle.Bold, _FontOptions);

                        CurrentY += normalFontHeight;
                        CurrentY += normalFontHeight;

                        printText = "เหตุผล/สาเหตุ : " + cancelReason;
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);

                        normalFont = new XFont("TH SarabunPSK", 12, XFontStyle.Bold, _FontOptions);
                        CurrentY = CurrentY + normalFontHeight + 2;

                        // The cancellation date is printed exactly as stored, inside brackets
                        // after the name of whoever cancelled.
                        printText = "ยกเลิกโดย : " + cancelBy + " [" + cancelDate + "]";
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);

                        CurrentY = CurrentY + normalFontHeight + 2;

                        // The payment type shown here is the same receivedType that labels the
                        // payment line in the footer.
                        printText = "ชำระเงินด้วย : " + cancelReceiptType;
                        gfx.DrawString(printText, normalFont, BlackBrush, CurrentX, CurrentY);

                    }

                    // The measuring pass ends here, leaving 50 below the last line for the real
                    // page height; nothing is written to disk.
                    if (get_height)
                        GetHeight = CurrentY + 50;
                    else
                    {
                        //Save PDF
                        if (!Directory.Exists(@"D:\POS\ExportTaxInvoice\"))
                        {
                            // The folder is created on demand; CreateDirectory also builds any
                            // missing parent folders.
                            Directory.CreateDirectory(@"D:\POS\ExportTaxInvoice\");
                        }
                        string fileName = @"D:\POS\ExportTaxInvoice\" + TaxInvoiceNo + ".pdf";

                        // A blank or whitespace-only ReceiptStatus writes the plain invoice-number
                        // file; any other status adds -Copy. The original and its copy therefore
                        // get separate files, and a later copy replaces the earlier one.
                        if (ReceiptStatus.Trim() == "")
                            fileName = @"D:\POS\ExportTaxInvoice\" + TaxInvoiceNo + ".pdf";
                        else
                            fileName = @"D:\POS\ExportTaxInvoice\" + TaxInvoiceNo + "-Copy.pdf";

                        // An existing file of the same name is deleted first, so the latest render
                        // always replaces it.
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }

                        DOC.Save(fileName);
                        // The log records the invoice number and the full path that was written.
                        log.Info("Saved TaxInvoice No. " + TaxInvoiceNo + " to path: " + fileName);

                        if (is_print)
                        {

                            // Printing uses the class's Print helper on the saved file, so it only
                            // happens after a successful save.
                            Print(fileName);
                            log.Info("Print TaxInvoice No. " + TaxInvoiceNo + " from path: " + fileName);
                        }
                        // The document is released once it has been saved, and printed if that was
                        // requested.
                        DOC.Dispose();
                        DOC.Close();
                    }

                }
            }
            catch (Exception ex)
            {
                // A failure in either pass is logged with the full exception and the document is
                // released; nothing is rethrown to the caller.
                log.Error("Print TaxInvoice PDF Error : " + ex);
                DOC.Dispose();
                DOC.Close();
            }
        }
    }
}
