/*
 * Lays out one page of a tax invoice or receipt with PDFsharp on a page 210 units wide. Depending
 * on get_height, it either records how tall the content came out or saves the page to its own PDF
 * file, optionally printing it. One long method moves a vertical cursor down the page as it draws
 * a centred company header, a customer block, the detail lines and a member block. On the last
 * page it also draws the totals, the payment and staff rows, the service terms, a signature line
 * and any cancellation notes. The cursor, margins, fonts, line heights, TaxInvoiceNo,
 * ReceiptStatus and GetHeight are fields of the partial PDF class that this method reads or
 * writes. A call with get_height false writes under D:\POS\ExportTaxInvoice and disposes the
 * document it was given.
 */
using PdfSharp.Drawing;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Models;
using static QRCoder.PayloadGenerator;

namespace WinPos.Function
{
    internal partial class PDF : IDisposable
    {
        /// <summary>
        /// Draws one page of a tax invoice into pdf. With get_height true it only measures the
        /// page. Otherwise it saves this page to its own file, optionally prints it, and disposes
        /// pdf. page and maxPage are printed in the header, and page also sets the item numbering.
        /// isLastPage decides whether the totals and footer follow.
        /// </summary>
        public static void CreateTaxInvoicePDFMultiPage(PdfDocument pdf, bool get_height,
                                                        bool is_print,
                                                        TaxInvoice taxInvoice,
                                                        List<TaxInvoiceDetail> taxInvoiceDetails,
                                                        List<MemberDetail> memberDetails,
                                                        List<string> conGroupPage,
                                                        int page,
                                                        int maxPage,
                                                        bool isLastPage)
        {
            // The whole page sits inside this try, including saving and printing. A failure at any
            // step skips every later step, so a page that fails while drawing is neither saved nor
            // printed.
            try
            {
                // Nothing is drawn and no page is added when the invoice or its details are null.
                if (taxInvoice != null && taxInvoiceDetails != null)
                {
                    int conCountByPage = 0;
                    // This counts the detail lines whose consignment is on this page, and it is
                    // used only for the page height. An empty or null group gives 0 and the base
                    // height.
                    if (conGroupPage != null && conGroupPage.Count > 0)
                    {
                        // A detail counts when its consignmentNo equals one of the page's entries
                        // exactly, using the list's default string equality. Each detail is
                        // counted once even if conGroupPage names its consignment twice. For
                        // example, details on consignments A, A and B with a page group of [A, A]
                        // count 2.
                        List<TaxInvoiceDetail> tmpTaxInvoiceDetail = taxInvoiceDetails
                            .Where(x => conGroupPage.Contains(x.consignmentNo))
                            .ToList();

                        conCountByPage = tmpTaxInvoiceDetail != null ? tmpTaxInvoiceDetail.Count() : 0;
                    }

                    string file_name = TaxInvoiceNo + ".pdf";

                    // AddPage appends a new page after any pages pdf already holds. Every drawing
                    // call below targets only this new page.
                    PdfPage pdfPage = pdf.AddPage();
                    pdfPage.Width = 210;
                    // Layout never checks the page bottom, so the height is sized up front: 1300
                    // plus 35 per detail line on this page. For example, 4 lines give 1300 + 140 =
                    // 1440. Units are points, so the page is 210 points wide.
                    pdfPage.Height = 1300 + (35 * conCountByPage);

                    // Every MeasureString and DrawString below goes through this graphics object.
                    // The widths used for centring and right alignment therefore come from the
                    // same font metrics that draw the text.
                    XGraphics pdfPageGrapics = XGraphics.FromPdfPage(pdfPage);
                    // Unicode encoding makes PDFsharp embed the glyphs needed for the Thai text.
                    XPdfFontOptions unicodeOption = new XPdfFontOptions(PdfFontEncoding.Unicode);

                    bool show_insurance_ref_no = false;
                    string cusName = string.Empty,
                           cusTel = string.Empty,
                           cusAddress = string.Empty,
                           cusProvince = string.Empty,
                           cusAmphur = string.Empty,
                           cusDistrict = string.Empty,
                           cusPostalCode = string.Empty,
                           cusTaxId = string.Empty,
                           cusTaxName = string.Empty,
                           cusTaxAddress = string.Empty,
                           cusTaxProvince = string.Empty,
                           cusTaxAmphur = string.Empty,
                           cusTaxDistrict = string.Empty,
                           cusTaxPostalCode = string.Empty,
                           memberNo = string.Empty,
                           bankAccountName = string.Empty,
                           bankAccountNo = string.Empty,
                           bankAccountBranchname = string.Empty;

                    // Ticket Data
                    bool fcVatable = Master.oProfile.fcVatable;
                    // receiptStaff is printed later only as the value on the optional Ref no line
                    // of the staff row.
                    string receiptStaff = taxInvoice.receiptStaff;
                    // The discount is subtracted only for the Net Total, the baht text and the
                    // payment row. The Sub Total, VAT and Total rows ignore it.
                    double discount = taxInvoice.totalDiscount;
                    // Every total below treats totalAmount as the amount before VAT and adds
                    // totalVat to it.
                    double totalAmt = taxInvoice.totalAmount;
                    double totalVat = taxInvoice.totalVat;
                    double totalAmtVat = taxInvoice.totalAmount + taxInvoice.totalVat;
                    // receivedType is read twice. First, as a code, it picks which payment string
                    // receives the total. Then, after being mapped to a display name, it labels
                    // the payment row.
                    string receivedType = taxInvoice.receivedType;
                    string companyName = taxInvoice.companyName;
                    string branchName = taxInvoice.branchName;
                    string address = taxInvoice.address1;
                    // The second address line joins address2 and the postal code with one space.
                    // For example, "Town" and "12345" give "Town 12345". A null address2 still
                    // leaves the leading space, since string concatenation treats null as empty.
                    string address2 = taxInvoice.address2 + " " + taxInvoice.postalCode;
                    string taxId = taxInvoice.taxId;
                    string printedTimes = taxInvoice.printedTimes;
                    DateTime taxInvoiceDate = taxInvoice.taxInvoiceDate;
                    // The staff row prints cashierId, not the full name, followed by counterNo.
                    string cashierId = taxInvoice.userId;
                    string cashierFullName = taxInvoice.userName;
                    string compTelephone = taxInvoice.telephone;
                    // These customer values feed the customer block. Only the name appears when
                    // isFullReceipt is false.
                    string custName = taxInvoice.custName;
                    string custIdCard = taxInvoice.custIdCard;
                    string custBranchName = taxInvoice.custBranchName;
                    string custAddress = taxInvoice.custAddress;
                    string custDistrict = taxInvoice.custDistrict;
                    string custAmphur = taxInvoice.custAmphur;
                    string custProvince = taxInvoice.custProvince;
                    string custPostalCode = taxInvoice.custPostalCode;
                    string custTelephone = taxInvoice.custTelephone;
                    bool isFullReceipt = taxInvoice.isFullReceipt;
                    string custTaxId = taxInvoice.custTaxId;
                    string taxInvoiceNo = taxInvoice.taxInvoiceNo;
                    // This is fixed at false. The abbreviated-title suffix and the VAT INCLUDED
                    // line are never drawn, and the baht-text branch always runs.
                    bool IsTaxSimple = false;
                    // counterNo is an int and prints in its default number format after the
                    // cashier id on the staff row.
                    int counterNo = taxInvoice.counterNo;

                    // CurrentX, CurrentY and the fonts are shared fields, not locals, so they are
                    // reset at the start of every page. Without the reset, CurrentY would keep the
                    // previous page's end position.
                    CurrentX = 5;
                    // Drawing begins at a y of 10, 5 units in from the left edge.
                    CurrentY = 10;
                    // With the page 210 wide, a margin at 200 leaves 10 units on the right against
                    // 5 on the left. Right-aligned text ends at 200. Centred text, placed at (200
                    // - width) / 2, is centred on x 100 rather than on the page's middle at 105.
                    rightMargin = 200;
                    // spaceTitle is 0, so adding it before the company name and before the VAT
                    // INCLUDED line moves nothing.
                    int spaceTitle = 0;

                    // All five layout fonts start as the same 10pt bold face, so the header and
                    // detail rows differ only in their line steps.
                    InvTitleFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, unicodeOption);
                    InvSubTitleFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, unicodeOption);
                    InvoiceFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, unicodeOption);
                    detailFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, unicodeOption);
                    // The cancellation block reassigns normalFont to larger sizes. It must be
                    // reset here, or the next page would start in the 12pt font left over from
                    // that block.
                    normalFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, unicodeOption);

                    // Subtracting 3 from the measured font height tightens the line spacing.
                    InvTitleHeight = Convert.ToInt32(InvTitleFont.GetHeight()) - 3;
                    InvSubTitleHeight = Convert.ToInt32(InvSubTitleFont.GetHeight()) - 3;
                    normalFontHeight = Convert.ToInt32(normalFont.GetHeight()) - 3;
                    InvoiceFontHeight = Convert.ToInt32(InvoiceFont.GetHeight()) - 3;

                    // DataText is one scratch string reused for nearly every drawn line. Each
                    // block overwrites it before drawing.
                    string DataText = string.Empty;

                    // Convert.ToInt32 rounds the measured width to the nearest whole unit, sending
                    // halves to the even number, so 120.5 becomes 120 and 121.5 becomes 122. All x
                    // positions on the page are kept as integers this way.
                    int xWidthCompName = Convert.ToInt32(pdfPageGrapics.MeasureString(companyName, InvTitleFont).Width);
                    // Centring uses x = (200 - width) / 2 with integer division. For example, a
                    // 121-unit name starts at 39.
                    int xStartCompName = (rightMargin - xWidthCompName) / 2;
                    // Each row advances CurrentY before it draws. With spaceTitle 0 the company
                    // name sits at y 10, and each address line sits one InvTitleHeight further
                    // down.
                    CurrentY += spaceTitle;
                    pdfPageGrapics.DrawString(companyName, InvTitleFont, BlueBrush, xStartCompName, CurrentY);

                    int xWidthCompAddress = Convert.ToInt32(pdfPageGrapics.MeasureString(address, InvTitleFont).Width);
                    int xStartCompAddress = (rightMargin - xWidthCompAddress) / 2;
                    CurrentY += InvTitleHeight;
                    pdfPageGrapics.DrawString(address, InvTitleFont, BlueBrush, xStartCompAddress, CurrentY);

                    int xWidthCompAddress2 = Convert.ToInt32(pdfPageGrapics.MeasureString(address2, InvTitleFont).Width);
                    int xStartCompAddress2 = (rightMargin - xWidthCompAddress2) / 2;
                    CurrentY += InvTitleHeight;
                    pdfPageGrapics.DrawString(address2, InvTitleFont, BlueBrush, xStartCompAddress2, CurrentY);

                    CurrentY += InvTitleHeight; // skip a line
                    // The company tax ID and branch name start at the left margin on the same row
                    // as the company phone.
                    string taxTelComp = "Tax ID : " + taxId + "  " + branchName;
                    int xWidthTaxtel = Convert.ToInt32(pdfPageGrapics.MeasureString(taxTelComp, InvTitleFont).Width);
                    pdfPageGrapics.DrawString(taxTelComp, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                    string telComp = "Tel : " + compTelephone;
                    int xWidthTelComp = Convert.ToInt32(pdfPageGrapics.MeasureString(telComp, InvTitleFont).Width);
                    // Right-aligned, so the text ends on rightMargin.
                    pdfPageGrapics.DrawString(telComp, InvTitleFont, BlueBrush, rightMargin - xWidthTelComp, CurrentY);

                    CurrentY += InvTitleHeight; // skip a line
                    // An empty ReceiptStatus prints the original title. Any other value prints the
                    // copy title and later gives the file a "-Copy" suffix.
                    if (ReceiptStatus == "")
                    {
                        if (fcVatable)
                            DataText = "ต้นฉบับใบเสร็จรับเงิน/ใบกำกับภาษี";
                        else
                            DataText = "ต้นฉบับใบเสร็จรับเงิน/ใบกำกับภาษี";
                    }
                    else
                    {
                        if (fcVatable)
                            DataText = "สำเนาใบเสร็จรับเงิน/ใบกำกับภาษี";
                        else
                            DataText = "สำเนาใบเสร็จรับเงิน/ใบกำกับภาษี";
                    }

                    if (IsTaxSimple)
                        DataText += " (อย่างย่อ)";
                    // The document title is drawn in black at the left margin, unlike the blue
                    // company header above it.
                    pdfPageGrapics.DrawString(DataText, InvTitleFont, BlackBrush, CurrentX, CurrentY);

                    // Any value other than the string "0", including null, prints a "#" reprint
                    // counter at the right and pushes the rest down one row.
                    if (!"0".Equals(printedTimes))
                    {
                        // For example, a printedTimes of "2" prints "#2" at the right end of the
                        // title row.
                        DataText = "#" + printedTimes;
                        int Width = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, InvTitleFont).Width);
                        pdfPageGrapics.DrawString(DataText, InvTitleFont, BlackBrush, rightMargin - Width, CurrentY);
                        CurrentY += InvTitleHeight;
                    }

                    // This step moves from the title row, or from the counter's extra row, to the
                    // row holding the invoice number and the date.
                    CurrentY += InvTitleHeight;
                    // Vatable profiles get the tax-invoice number label and others the receipt
                    // number label. Both show TaxInvoiceNo.
                    if (fcVatable)
                        DataText = "เลขที่ใบกำกับภาษี : " + TaxInvoiceNo;
                    else
                        DataText = "เลขที่ใบเสร็จ : " + TaxInvoiceNo;

                    pdfPageGrapics.DrawString(DataText, InvTitleFont, BlackBrush, CurrentX, CurrentY);

                    // The th-TH culture uses the Thai Buddhist calendar, so the year prints 543
                    // higher. For example, 2024 appears as 2567.
                    DataText = "วันที่ : " + taxInvoiceDate.ToString("dd/MM/yyyy HH:mm", new CultureInfo("th-TH"));
                    // The date is right-aligned on the same row as the invoice number.
                    int xWidthTaxInvDate = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, InvTitleFont).Width);
                    pdfPageGrapics.DrawString(DataText, InvTitleFont, BlackBrush, rightMargin - xWidthTaxInvDate, CurrentY);

                    // Separators step only 8 units, less than a text row, so the dashes sit close
                    // under the previous line. The +4 nudges the centred dashes right.
                    CurrentY += 8;  // skip a line

                    // The separator is measured in the title font each time, so its centred
                    // position follows that font's dash width.
                    DataText = "---------------------------------------------------------------------------------------";
                    int xWidthLine2 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, InvTitleFont).Width);
                    int xStartLine2 = (rightMargin - xWidthLine2) / 2;
                    pdfPageGrapics.DrawString(DataText, InvTitleFont, BlackBrush, xStartLine2 + 4, CurrentY);

                    // Full receipts add the customer's address, phone and tax ID block. Otherwise
                    // only the name and page number are shown.
                    if (isFullReceipt)
                    {
                        // Both customer branches open the same way: an 8-unit step below the
                        // separator, then the customer label, the name and the page counter on one
                        // row.
                        CurrentY += 8;
                        string custTxt = "ลูกค้า : ";
                        // The label's width becomes the indent for the address, phone and tax
                        // lines, so they start under the name. The name itself starts 2 units
                        // further right than those lines.
                        int custTxtWidth = Convert.ToInt32(pdfPageGrapics.MeasureString(custTxt, InvTitleFont).Width);
                        pdfPageGrapics.DrawString(custTxt, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                        string custNameTxt = custName;
                        pdfPageGrapics.DrawString(custNameTxt, InvTitleFont, BlueBrush, CurrentX + custTxtWidth + 2, CurrentY);

                        // For example, page 2 of 3 prints (2/3) after the label, right-aligned on
                        // the customer row.
                        DataText = "หน้า (" + page.ToString() + "/" + maxPage.ToString() + ")";
                        int widthPage = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, InvTitleFont).Width);
                        pdfPageGrapics.DrawString(DataText, InvTitleFont, BlackBrush, rightMargin - widthPage, CurrentY);
                        // Customer rows step InvTitleHeight plus 2, a 2-unit larger gap than the
                        // header rows use. With a step of 9 each row moves 11 units.
                        CurrentY = CurrentY + InvTitleHeight + 2; // skip a line

                        // The address takes three lines: street, then district with amphur, then
                        // province with postal code. Each is drawn on one line at the label-width
                        // indent.
                        string custAddressTxt = custAddress;
                        pdfPageGrapics.DrawString(custAddressTxt, InvTitleFont, BlueBrush, CurrentX + custTxtWidth, CurrentY);
                        CurrentY = CurrentY + InvTitleHeight + 2; // skip a line

                        string custAddressTxtAmphur = custDistrict + " " + custAmphur;
                        pdfPageGrapics.DrawString(custAddressTxtAmphur, InvTitleFont, BlueBrush, CurrentX + custTxtWidth, CurrentY);
                        CurrentY = CurrentY + InvTitleHeight + 2; // skip a line

                        string custAddressTxtPostal = custProvince + " " + custPostalCode;
                        pdfPageGrapics.DrawString(custAddressTxtPostal, InvTitleFont, BlueBrush, CurrentX + custTxtWidth, CurrentY);
                        // This step has no extra 2, so the phone row sits 2 units closer to the
                        // province row than the other customer rows sit to each other.
                        CurrentY += InvTitleHeight; // skip a line

                        // A null or empty phone becomes an empty string. Nothing shows, but the
                        // row is still reserved.
                        string custTelTxt = string.IsNullOrEmpty(custTelephone) ? string.Empty : custTelephone;
                        pdfPageGrapics.DrawString(custTelTxt, InvTitleFont, BlueBrush, CurrentX + custTxtWidth, CurrentY);
                        CurrentY = CurrentY + InvTitleHeight + 2; // skip a line

                        // The customer tax ID line is drawn even when custTaxId is empty, leaving
                        // only the label and the branch name.
                        string custTaxIdTxt = "Tax ID : " + custTaxId + "  " + custBranchName;
                        pdfPageGrapics.DrawString(custTaxIdTxt, InvTitleFont, BlueBrush, CurrentX + custTxtWidth, CurrentY);
                        // This uses the same short 8-unit step before the separator as the header
                        // does.
                        CurrentY += 8; // skip a line

                        DataText = "---------------------------------------------------------------------------------------";
                        xWidthLine2 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, InvTitleFont).Width);
                        xStartLine2 = (rightMargin - xWidthLine2) / 2;
                        pdfPageGrapics.DrawString(DataText, InvTitleFont, BlackBrush, xStartLine2 + 4, CurrentY);

                        show_insurance_ref_no = false;
                    }
                    else
                    {
                        // Short receipts skip the address block, so the second separator follows
                        // just 8 units below the customer row.
                        CurrentY += 8;
                        string custTxt = "ลูกค้า : ";
                        int custTxtWidth = Convert.ToInt32(pdfPageGrapics.MeasureString(custTxt, InvTitleFont).Width);
                        pdfPageGrapics.DrawString(custTxt, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                        string custNameTxt = custName;
                        pdfPageGrapics.DrawString(custNameTxt, InvTitleFont, BlueBrush, CurrentX + custTxtWidth + 2, CurrentY);

                        DataText = "หน้า (" + page.ToString() + "/" + maxPage.ToString() + ")";
                        int widthPage = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, InvTitleFont).Width);
                        pdfPageGrapics.DrawString(DataText, InvTitleFont, BlackBrush, rightMargin - widthPage, CurrentY);
                        CurrentY += 8;  // skip a line

                        DataText = "---------------------------------------------------------------------------------------";
                        xWidthLine2 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, InvTitleFont).Width);
                        xStartLine2 = (rightMargin - xWidthLine2) / 2;
                        pdfPageGrapics.DrawString(DataText, InvTitleFont, BlackBrush, xStartLine2 + 4, CurrentY);

                        show_insurance_ref_no = false;
                    }

                    // listNo starts at 1 on every call. Only page changes its base, so each page
                    // numbers its consignments from its own base.
                    int listNo = 1;
                    if (page > 1)
                    {
                        // Numbering uses a base of 100 per page, not the count of items on earlier
                        // pages. Page 1 starts at 1, page 2 at 101 and page 3 at 201.
                        listNo += ((page - 1) * 100);
                    }
                    // Detail rows use a step one unit larger than the header rows (height minus 2
                    // instead of minus 3). For example, a measured height of 12 gives a step of 10
                    // here and 9 above.
                    normalFontHeight = Convert.ToInt32(normalFont.GetHeight()) - 2;
                    InvoiceFontHeight = Convert.ToInt32(InvoiceFont.GetHeight()) - 2;
                    //Detail
                    bool insuranceListed = false;

                    // Grouped mode needs at least one non-blank consignment, and blank entries in
                    // such a list still take a number. Otherwise all details are listed flat,
                    // without numbers.
                    if (conGroupPage != null && conGroupPage.Where(x => !string.IsNullOrWhiteSpace(x)).Any())
                    {
                        // Consignments print in conGroupPage order. One listed twice prints twice,
                        // with its details twice and two numbers, because every entry runs this
                        // loop.
                        foreach (var con in conGroupPage)
                        {
                            // The consignment header and each detail row below step down one
                            // normalFontHeight before drawing.
                            CurrentY += normalFontHeight;
                            // For example, the first consignment "ABC" on page 2 prints as "101.
                            // ABC".
                            DataText = $"{listNo}. {con}";
                            int countCon = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);

                            // The header is drawn at the left margin, 20 units left of its detail
                            // rows.
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);
                            // A consignment with no matching details still prints its numbered
                            // header line.
                            List<TaxInvoiceDetail> getTaxs = taxInvoiceDetails.Where(x => x.consignmentNo.Equals(con)).ToList();
                            // Details whose consignmentNo is not on this page's list are not drawn
                            // on this page. Within a consignment, details keep their order in
                            // taxInvoiceDetails.
                            foreach (var details in getTaxs)
                            {
                                string productId = details.productId;
                                string detailDesc = details.desc;
                                // The INSUR check compares productId exactly, so only that
                                // spelling gets the fixed label. The amount row still uses the
                                // detail's own price.
                                if (productId == "INSUR")
                                    detailDesc = "Extra care service";

                                double Amounts = details.amount;
                                double VatAmounts = details.vatAmount;
                                // Each line shows its amount including VAT. For example, 100 + 7
                                // prints 107.00.
                                Amounts += VatAmounts;

                                CurrentY += normalFontHeight;
                                DataText = detailDesc;
                                // Descriptions are indented 20 units under the numbered header and
                                // are drawn on a single line.
                                pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX + 20, CurrentY);
                                // Amounts is already a string when string.Format sees it, so the
                                // "#,##0.00" pattern has no effect and line amounts print without
                                // grouping. For example, 1234.5 gives "1234.50", while the totals
                                // below give "1,234.50".
                                int xWidthTotalAmt = Convert.ToInt32(pdfPageGrapics.MeasureString(string.Format("{0:#,##0.00}", Amounts.ToString("###0.#0")), normalFont).Width);
                                string TotalAmt = string.Format("{0:#,##0.00}", Amounts.ToString("###0.#0"));
                                // The amount is right-aligned to end on rightMargin, on the same
                                // row as its description.
                                pdfPageGrapics.DrawString(TotalAmt, normalFont, BlackBrush, rightMargin - xWidthTotalAmt, CurrentY);


                                if (productId == "INSUR")
                                {
                                    // Only the grouped branch sets this flag. The service terms
                                    // after the totals therefore appear only when an INSUR line
                                    // was listed in grouped mode, never in the flat listing.
                                    if (!insuranceListed)
                                        insuranceListed = true;
                                    string desc = details.desc;
                                    string descs = desc.Substring(20, desc.Length - 21);
                                    string desc_ecs = string.Empty;
                                    // The declared-value text is added only when the value is
                                    // above zero, but a row is consumed either way.
                                    if (details.declareValue > 0)
                                    {
                                        // The "#,##0" pattern rounds to a whole number and uses
                                        // the current culture's group separator. For example,
                                        // 15000.6 prints as "(ECS: 15,001)".
                                        desc_ecs = "(ECS: " + details.declareValue.ToString("#,##0") + ")";
                                    }
                                    CurrentY += normalFontHeight;
                                    DataText = desc_ecs;
                                    pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX + 20, CurrentY);
                                }
                            }
                            // The number advances once per consignment, not per detail. For
                            // example, three consignments on page 1 take 1, 2 and 3 whatever their
                            // detail counts.
                            listNo++;
                        }
                    }
                    else
                    {
                        // Without a usable group, every detail of the invoice is listed whatever
                        // page is being drawn, and no consignment headers or numbers appear.
                        foreach (var details in taxInvoiceDetails)
                        {
                            string productId = details.productId;
                            string detailDesc = details.desc;
                            // The flat listing uses its own label for INSUR and adds sealNo after
                            // the declared value.
                            if (productId == "INSUR")
                                detailDesc = "Insurance Surcharge";

                            double Amounts = details.amount;
                            double VatAmounts = details.vatAmount;
                            Amounts += VatAmounts;

                            // Each flat row steps down one normalFontHeight before drawing, like
                            // the grouped detail rows.
                            CurrentY += normalFontHeight;
                            DataText = detailDesc;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX + 20, CurrentY);
                            int xWidthTotalAmt = Convert.ToInt32(pdfPageGrapics.MeasureString(string.Format("{0:#,##0.00}", Amounts.ToString("###0.#0")), normalFont).Width);
                            string TotalAmt = string.Format("{0:#,##0.00}", Amounts.ToString("###0.#0"));
                            pdfPageGrapics.DrawString(TotalAmt, normalFont, BlackBrush, rightMargin - xWidthTotalAmt, CurrentY);

                            if (productId == "INSUR")
                            {
                                string desc = details.desc;
                                string descs = desc.Substring(20, desc.Length - 21);
                                string desc_ecs = string.Empty;
                                if (details.declareValue > 0)
                                {
                                    // For example, a declared value of 5000 and a sealNo of "A"
                                    // print as "(ECS: 5,000 TYPE: A )". A value of 0 or less
                                    // leaves that row blank.
                                    desc_ecs = "(ECS: " + details.declareValue.ToString("#,##0") + " TYPE: "+ details.sealNo + " )";
                                }
                                CurrentY += normalFontHeight;
                                DataText = desc_ecs;
                                pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX + 20, CurrentY);
                            }
                        }
                    }

                    string tRabbit = string.Empty;
                    string tCash = string.Empty;
                    string tCard = string.Empty;
                    string tCLinepay = string.Empty;
                    // One of the four strings receives the VAT-inclusive total before discount,
                    // chosen by a case-sensitive match on receivedType. Any other value, including
                    // null, falls to cash, and the other three hold zero formatted with two
                    // decimals.
                    if (receivedType == "RABBIT")
                    {
                        tCLinepay = string.Format("{0:#,##0.00}", 0.00F);
                        tRabbit = string.Format("{0:#,##0.00}", (totalAmt + totalVat));
                        tCard = string.Format("{0:#,##0.00}", 0.00F);
                        tCash = string.Format("{0:#,##0.00}", 0.00F);
                    }
                    else if (receivedType == "CARD")
                    {
                        tCLinepay = string.Format("{0:#,##0.00}", 0.00F);
                        tRabbit = string.Format("{0:#,##0.00}", 0.00F);
                        tCard = string.Format("{0:#,##0.00}", (totalAmt + totalVat));
                        tCash = string.Format("{0:#,##0.00}", 0.00F);
                    }
                    else if (receivedType == "LinePay")
                    {
                        tCard = string.Format("{0:#,##0.00}", 0.00F);
                        tRabbit = string.Format("{0:#,##0.00}", 0.00F);
                        tCLinepay = string.Format("{0:#,##0.00}", (totalAmt + totalVat));
                        tCash = string.Format("{0:#,##0.00}", 0.00F);
                    }
                    else
                    {
                        tCLinepay = string.Format("{0:#,##0.00}", 0.00F);
                        tRabbit = string.Format("{0:#,##0.00}", 0.00F);
                        tCard = string.Format("{0:#,##0.00}", 0.00F);
                        tCash = string.Format("{0:#,##0.00}", (totalAmt + totalVat));
                    }

                    // This first mapping is case-sensitive. The other two compare in upper case,
                    // so "we_ali" also matches.
                    if ("KEWALLET".Equals(receivedType))
                    {
                        receivedType = "DRABENEX wallet";
                    }
                    // These mappings run after the payment strings above are chosen, so those
                    // comparisons saw the raw code.
                    if (receivedType.ToUpper() == "WE_ALI")
                        receivedType = "WeChat Pay, Alipay";
                    if (receivedType.ToUpper() == "RABBITCASH")
                        receivedType = "Rabbit Cash";

                    // The member block is drawn on every page, not just the last, whenever at
                    // least one member detail is given.
                    if (memberDetails != null && memberDetails.Count > 0)
                    {
                        // Only the first member's details are printed.
                        MemberDetail member = memberDetails.FirstOrDefault();
                        // The Count check above means FirstOrDefault returns the list's first
                        // entry here, not a default.
                        memberNo = member.memberNo;
                        bankAccountName = member.bankAccountName;
                        bankAccountNo = member.bankAccountNo;
                        bankAccountBranchname = member.bankAccountBranchname;

                        CurrentY += normalFontHeight;
                        // Two blank rows separate the member block from the details.
                        CurrentY += normalFontHeight;


                        // The member number and account name each take a row at the left margin,
                        // stepping normalFontHeight between them.
                        DataText = "รหัสสมาชิก : " + memberNo;
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;
                        DataText = "ชื่อบัญชี : " + bankAccountName;
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);
                        CurrentY += normalFontHeight;

                        // A 10-digit account is masked to its first digit and last four, followed
                        // by the branch name. For example, 1234567890 becomes "1xx-x-xx7890".
                        // Other lengths print in full and without the branch.
                        if (bankAccountNo.Length == 10)
                            DataText = "เลขที่บัญชี : " + bankAccountNo.Substring(0, 1) + "xx-x-xx" + bankAccountNo.Substring(6, 4) + " ( " + bankAccountBranchname + " ) ";
                        else
                            DataText = "เลขที่บัญชี : " + bankAccountNo;

                        // The account row is the last member row. The two steps that follow are
                        // taken whether or not a member block was drawn.
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);
                    }
                    // These two steps run on every page. They put the totals, or the page's end,
                    // two rows below the last drawn line.
                    CurrentY += normalFontHeight;
                    CurrentY += normalFontHeight;
                    // Totals, payment, the staff line, terms, signature and cancellation notes
                    // appear on the last page only. Earlier pages end after the details.
                    if (isLastPage)
                    {
                        string subTotal = string.Format("{0:#,##0.00}", totalAmt + totalVat);

                        int SubTotalamt = Convert.ToInt32(pdfPageGrapics.MeasureString(subTotal, normalFont).Width);
                        DataText = "Sub Total";
                        int startPos = (rightMargin / 2) + 4;
                        // Each total row puts its label at the left margin and its amount
                        // right-aligned on rightMargin, then steps one normalFontHeight.
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                        // Sub Total shows the amount before VAT. With totalAmt 100, totalVat 7 and
                        // discount 10, the five rows read 100.00, 7.00, 107.00, 10.00 and 97.00.
                        string subTotalamt2 = string.Format("{0:#,##0.00}", totalAmt);
                        int SubTotalamt2 = Convert.ToInt32(pdfPageGrapics.MeasureString(subTotalamt2, normalFont).Width);
                        pdfPageGrapics.DrawString(subTotalamt2, normalFont, BlackBrush, rightMargin - SubTotalamt2, CurrentY);

                        CurrentY += normalFontHeight;

                        DataText = "VAT Amt.";
                        startPos = (rightMargin / 2) + 4;
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                        DataText = string.Format("{0:#,##0.00}", totalVat);
                        int SubTotalamt3 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, rightMargin - SubTotalamt3, CurrentY);

                        CurrentY += normalFontHeight;

                        DataText = "Total";
                        startPos = (rightMargin / 2) + 4;
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                        // Total is the VAT-inclusive amount before discount, the same figure the
                        // payment strings above were built from.
                        DataText = string.Format("{0:#,##0.00}", totalAmt + totalVat);
                        int SubTotalamt4 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, rightMargin - SubTotalamt4, CurrentY);

                        CurrentY += normalFontHeight;

                        DataText = "Discount";
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                        // The discount is printed as a positive figure, and Net Total below
                        // subtracts it.
                        DataText = string.Format("{0:#,##0.00}", discount);
                        int SubTotalamt5 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, rightMargin - SubTotalamt5, CurrentY);

                        CurrentY += normalFontHeight;

                        DataText = "Net Total";
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                        // A discount larger than the VAT-inclusive total gives a negative net
                        // total, printed with a leading minus, for example -5.00.
                        DataText = string.Format("{0:#,##0.00}", totalAmt + totalVat - discount);
                        int SubTotalamt6 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                        pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, rightMargin - SubTotalamt6, CurrentY);

                        CurrentY += normalFontHeight;

                        // The net total after discount is written out in words. It is drawn
                        // right-aligned, extending 4 units past the margin.
                        DataText = ParseUtil.BahtText(totalAmt + totalVat - discount);

                        if (IsTaxSimple)
                        {
                            CurrentY += normalFontHeight;
                            DataText = "VAT INCLUDED";
                            xWidthCompName = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, InvTitleFont).Width);
                            xStartCompName = (rightMargin - xWidthCompName) / 2;
                            CurrentY += spaceTitle;
                            pdfPageGrapics.DrawString(DataText, InvTitleFont, BlueBrush, xStartCompName, CurrentY);
                        }
                        else
                        {
                            int xWidthAlphabat = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            // The words end at x 204, 6 units inside the 210-wide page.
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, rightMargin + 4 - xWidthAlphabat, CurrentY);
                        }

                        // Both branches draw the same payment and staff block. The insured branch
                        // adds the service terms after it.
                        if (insuranceListed)
                        {
                            // The payment block starts only 8 units under the baht text, then a
                            // separator, so it is not a full row below.
                            CurrentY += 8;  // skip a line

                            DataText = "---------------------------------------------------------------------------------------";
                            int xWidthLine1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            int xStartLine1 = (rightMargin - xWidthLine1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartLine1 + 4, CurrentY);

                            CurrentY += normalFontHeight;  // skip a line

                            // The payment label shows the mapped name for KEWALLET, WE_ALI and
                            // RABBITCASH. Any other code prints as it is, for example "CARD".
                            DataText = receivedType;
                            startPos = (rightMargin / 2) + 4;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            // The payment row repeats the net total after discount, not the
                            // pre-discount amount.
                            DataText = string.Format("{0:#,##0.00}", (totalAmt + totalVat - discount));
                            int SubTotalamt7 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, rightMargin - SubTotalamt7, CurrentY);

                            CurrentY += normalFontHeight;

                            DataText = "---------------------------------------------------------------------------------------";
                            xWidthLine1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartLine1 = (rightMargin - xWidthLine1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartLine1 + 4, CurrentY);

                            CurrentY += normalFontHeight;

                            // For example, cashierId "U01" at counter 3 prints "Staff : U01 : 3".
                            DataText = "Staff : " + cashierId + " : " + counterNo;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            // PrinterExtention.IsShowRefNo decides from ReceiptStatus whether this
                            // line is shown. The value printed is receiptStaff.
                            if (PrinterExtention.IsShowRefNo(ReceiptStatus))
                            {
                                // The reference is right-aligned on the staff row, so the staff
                                // text and the reference share one row.
                                DataText = "Ref no : " + receiptStaff;
                                int xWidthRefNo = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                                pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, rightMargin - xWidthRefNo, CurrentY);
                            }

                            CurrentY += normalFontHeight;

                            DataText = "---------------------------------------------------------------------------------------";
                            int xWidthLine3 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            int xStartLine3 = (rightMargin - xWidthLine3) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartLine3 + 4, CurrentY);


                            // The terms start two rows below the separator: one step here and one
                            // before the first line is drawn.
                            CurrentY += normalFontHeight;

                            DataText = "*ข้อตกลงและเงื่อนไขการรับบริการเพิ่มวงเงินความรับผิดชอบในความ";
                            int xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            int xStartCondition1 = (rightMargin - xWidthCondition1) / 2;

                            CurrentY += normalFontHeight;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCondition1, CurrentY);


                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            // The continuation lines reuse the first line's start x. The block
                            // thus keeps one left edge under a centred first line.
                            DataText = "สูญหายและความเสียหายของพัสดุมากกว่าค่าเสียหายพื้นฐานที่บริษัท";
                            CurrentY += normalFontHeight;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCondition1, CurrentY);

                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            DataText = "บริษัท ตัวอย่าง ขนส่ง (เรียกว่า “บริษัทฯ”)";
                            CurrentY += normalFontHeight;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCondition1, CurrentY);


                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            DataText = "กำหนด*";
                            CurrentY += normalFontHeight;

                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCondition1, CurrentY);
                            // The section 1 heading follows on the very next row with no blank
                            // row, unlike sections 2 and 3, which each get one.
                            CurrentY += normalFontHeight;

                            DataText = "ส่วนที่ 1 บททั่วไป";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            // Section headings are centred on x 100 by their own measured width.
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCondition1, CurrentY);


                            CurrentY += normalFontHeight;
                            // Body lines are drawn at the left margin. Only the section headings
                            // use the centred x.
                            DataText = "ผู้ส่งยอมรับและเข้าใจว่าบริษัทฯ จะรับผิดชอบในความสูญหายและความ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "เสียหายของพัสดุมากกว่าค่าเสียหายพื้นฐานที่บริษัทฯกำหนดให้กับผู้ที่มี";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "รายชื่อเป็นผู้ส่งตามใบเสร็จนี้เท่านั้น";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            // Two steps here leave one blank row before the section 2 heading.
                            CurrentY += normalFontHeight;
                            CurrentY += normalFontHeight;
                            DataText = "ส่วนที่ 2 ความรับผิดของบริษัทฯ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCondition1, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "บริษัทฯ สงวนสิทธิไม่รับผิดชอบในความสูญหายและความเสียหายและ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "ไม่คืนเงินในกรณีต่อไปนี้";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);


                            CurrentY += normalFontHeight;
                            // Each exclusion item and its continuation line are separate fixed
                            // strings, each on its own row at the left margin.
                            DataText = "(ก) ความเสียหาย/สูญหายในพัสดุอันเนื่องมาจากวิธีการบรรจุพัสดุที่ไม่ ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "เหมาะสม แข็งแรง หรือไม่ใช้วัสดุในการบรรจุตามมาตรฐานของบริษัทฯ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "(ข) ความเสียหาย/สูญหายในพัสดุอันเนื่องมาจากการเปลี่ยนแปลงตาม";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "ธรรมชาติและ/หรือตามปกติวิสัยของพัสดุ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "(ค) พัสดุไม่อยู่ในเงื่อนไขความรับผิดชอบในความเสียหาย/สูญหาย";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "ของบริษัทฯ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "(ง) ความเสียหาย/สูญหายในพัสดุอันเนื่องมาจากเหตุสุดวิสัย เช่น ภัยพิบัติ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "ทางธรรมชาติ ภัยสงคราม การก่อการร้าย การเกิดจลาจล การก่อวินาศกรรม";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "การนัดหยุดงาน เป็นต้น";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "(จ) ความเสียหาย/สูญหายในพัสดุอันเนื่องมาจากการจัดส่งล่าช้า";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "(ฉ) ผู้ส่งละเมิด/ไม่ปฏิบัติตามข้อกำหนดและเงื่อนไขต่าง ๆ ของบริษัทฯ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            // One blank row separates the list of exclusions from the section 3
                            // heading.
                            CurrentY += normalFontHeight;
                            CurrentY += normalFontHeight;
                            DataText = "ส่วนที่ 3 การแจ้งความเสียหาย/สูญหาย";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCondition1, CurrentY);

                            CurrentY += normalFontHeight;
                            // The claim instructions are fixed lines of text, drawn one per row at
                            // the left margin.
                            DataText = "ผู้ส่งติดต่อศูนย์บริการเคลมสินค้าภายใน 14 วันปฎิทิน หลังจากที่ได้รับพัสดุ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "เพื่อยื่นเอกสารต่าง ๆ ให้กับศูนย์บริการเคลมสินค้าเพื่อใช้ประกอบการ";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "พิจารณา ผ่าน Email: claims@courier.example หรือ โทร";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "02-000-0000 กด 5 ภายในวันจันทร์-เสาร์ เวลาทำการ 08.30-17.30 น.";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY += normalFontHeight;
                            // Three blank rows set the acknowledgement apart from the claim
                            // section.
                            CurrentY += normalFontHeight;
                            CurrentY += normalFontHeight;
                            // The acknowledgement and its final word are each centred by their own
                            // widths, so the two rows do not share a left edge.
                            DataText = "ผู้ส่งได้อ่านทำความเข้าใจรับและทราบเงื่อนไขการให้บริการ ณ จุด";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCondition1, CurrentY);

                            CurrentY += normalFontHeight;
                            DataText = "บริการแล้ว";
                            xWidthCondition1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCondition1 = (rightMargin - xWidthCondition1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCondition1, CurrentY);
                        }
                        else
                        {
                            // This branch ends at the third separator, so the signature or the
                            // cancellation text comes straight after it.
                            CurrentY += 8;  // skip a line

                            DataText = "---------------------------------------------------------------------------------------";
                            int xWidthLine1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            int xStartLine1 = (rightMargin - xWidthLine1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartLine1 + 4, CurrentY);

                            CurrentY += normalFontHeight;  // skip a line

                            DataText = receivedType;
                            startPos = (rightMargin / 2) + 4;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            DataText = string.Format("{0:#,##0.00}", (totalAmt + totalVat - discount));
                            int SubTotalamt7 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, rightMargin - SubTotalamt7, CurrentY);

                            CurrentY += normalFontHeight;

                            DataText = "---------------------------------------------------------------------------------------";
                            xWidthLine1 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartLine1 = (rightMargin - xWidthLine1) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartLine1 + 4, CurrentY);


                            CurrentY += normalFontHeight;

                            DataText = "Staff : " + cashierId + " : " + counterNo;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            if (PrinterExtention.IsShowRefNo(ReceiptStatus))
                            {
                                DataText = "Ref no : " + receiptStaff;
                                int xWidthRefNo = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                                pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, rightMargin - xWidthRefNo, CurrentY);
                            }

                            CurrentY += normalFontHeight;

                            DataText = "---------------------------------------------------------------------------------------";
                            int xWidthLine3 = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            int xStartLine3 = (rightMargin - xWidthLine3) / 2;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartLine3 + 4, CurrentY);
                        }
                        // The signature line is drawn when any detail's productId lacks "PKG". An
                        // invoice of only PKG items gets none.
                        if (taxInvoiceDetails.Where(x => !x.productId.Contains("PKG")).Any())
                        {
                            int xWidthSignature = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            int xStartSignature = (rightMargin - xWidthSignature) / 2;

                            // Two steps put the signature line two rows below the last separator,
                            // whichever payment branch ran.
                            CurrentY += normalFontHeight;
                            CurrentY += normalFontHeight;

                            // The signature line is centred on x 100 by its own width, measured
                            // just before drawing.
                            DataText = "ลงชื่อ___________________________________________ ผู้ส่ง";
                            xWidthSignature = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartSignature = (rightMargin - xWidthSignature) / 2;

                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartSignature, CurrentY);
                        }
                        string issuesTxt = string.Empty;
                        string staffTxt = string.Empty;
                        string dateTxt = string.Empty;
                        string paymentTxt = string.Empty;
                        // Cancellation details print only on the last page, and only when
                        // taxInvoice.canceled is set. Earlier pages of a cancelled invoice look
                        // the same as those of a valid one.
                        if (taxInvoice.canceled)
                        {
                            int xWidthCanceled = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            int xStartCanceled = (rightMargin - xWidthCanceled) / 2;

                            // The remark, the cancelling user and the date print as stored.
                            // dateTxt is already a string, so its format is whatever the invoice
                            // carries.
                            issuesTxt = taxInvoice.canceledRemark;
                            staffTxt = taxInvoice.canceledBy;
                            dateTxt = taxInvoice.canceledDate;
                            // This prints the invoice's raw receivedType code, not the display
                            // name mapped above.
                            paymentTxt = taxInvoice.receivedType;

                            // Two row steps separate the cancellation block from the signature or
                            // from the last separator.
                            CurrentY += normalFontHeight;
                            CurrentY += normalFontHeight;

                            // The hash banner is measured and centred in the 10pt font, then
                            // shifted 4 units right like the dash separators.
                            DataText = "############################################################################################";
                            xWidthCanceled = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCanceled = (rightMargin - xWidthCanceled) / 2;

                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCanceled + 4, CurrentY);

                            // Line steps keep using normalFontHeight, which was measured for the
                            // 10pt font. The extra 10 units leave room for the 20pt banner.
                            normalFont = new XFont("TH SarabunPSK", 20, XFontStyle.Bold, unicodeOption);
                            CurrentY += normalFontHeight;
                            CurrentY += 10;

                            // The banner text is measured with the new 20pt font, so it is centred
                            // by its larger width.
                            DataText = "*ใบกำกับภาษีนี้ถูกยกเลิกแล้ว*";
                            xWidthCanceled = Convert.ToInt32(pdfPageGrapics.MeasureString(DataText, normalFont).Width);
                            xStartCanceled = (rightMargin - xWidthCanceled) / 2;

                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, xStartCanceled, CurrentY);

                            // The remark row uses an 11pt font but still steps two 10pt-based rows
                            // down from the banner.
                            normalFont = new XFont("TH SarabunPSK", 11, XFontStyle.Bold, unicodeOption);
                            CurrentY += normalFontHeight;
                            CurrentY += normalFontHeight;
                            DataText = "เหตุผล/สาเหตุ : " + issuesTxt;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            // The canceller and payment rows use 12pt and step the 10pt-based
                            // height plus 2. For example, with a step of 10 each row moves 12.
                            normalFont = new XFont("TH SarabunPSK", 12, XFontStyle.Bold, unicodeOption);
                            CurrentY = CurrentY + normalFontHeight + 2; // skip a line
                            DataText = "ยกเลิกโดย : " + staffTxt + " [" + dateTxt + "]";
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY = CurrentY + normalFontHeight + 2; // skip a line
                            // For example, a WE_ALI payment shows WE_ALI here, while the payment
                            // row above shows the mapped name.
                            DataText = "ชำระเงินด้วย : " + paymentTxt;
                            pdfPageGrapics.DrawString(DataText, normalFont, BlackBrush, CurrentX, CurrentY);
                        }
                    }

                    // In the measuring pass this records the used height plus 50 units and leaves
                    // the document open. No file is written.
                    if (get_height)
                        GetHeight = CurrentY + 50;
                    else
                    {
                        // The export folder is created on first use, and CreateDirectory also
                        // creates any missing parent folders.
                        if (!Directory.Exists(@"D:\POS\ExportTaxInvoice\"))
                            Directory.CreateDirectory(@"D:\POS\ExportTaxInvoice\");

                        // Each page gets its own file, and copies get a "-Copy" suffix. For
                        // example, page 2 of a copy is saved as TaxInvoiceNo-2-Copy.pdf in that
                        // folder.
                        string saveFile = @"D:\POS\ExportTaxInvoice\" + TaxInvoiceNo + "-" + page.ToString() + ".pdf";
                        // A ReceiptStatus of only spaces counts as empty after Trim, so it gets no
                        // -Copy suffix. The header compared it without trimming and drew the copy
                        // title.
                        if (ReceiptStatus.Trim() == "")
                            saveFile = @"D:\POS\ExportTaxInvoice\" + TaxInvoiceNo + "-" + page.ToString() + ".pdf";
                        else
                            saveFile = @"D:\POS\ExportTaxInvoice\" + TaxInvoiceNo + "-" + page.ToString() + "-Copy.pdf";

                        // Removing an existing file lets a reprint of the same page replace it.
                        if (File.Exists(saveFile))
                        {
                            File.Delete(saveFile);
                        }

                        pdf.Save(saveFile);
                        // The log records the full path, which includes the page number and any
                        // -Copy suffix.
                        log.Info("Saved TaxInvoice No. " + TaxInvoiceNo + " to path: " + saveFile);

                        // Printing reads the saved file, so it has to follow Save.
                        if (is_print)
                        {
                            Print(saveFile);
                            log.Info("Print TaxInvoice No. " + TaxInvoiceNo + " from path: " + saveFile);
                        }

                        // After a saving call the document is disposed, so the caller must pass a
                        // fresh PdfDocument for each page. The saved file holds every page added
                        // to this document so far, not only the current one.
                        pdf.Dispose();
                        pdf.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown. A failed measuring pass leaves GetHeight at its
                // previous value, and the document is disposed here even in measuring mode.
                log.Error("Print TaxInvoice PDF Error : " + ex);
                pdf.Dispose();
                pdf.Close();
            }
        }
    }
}
