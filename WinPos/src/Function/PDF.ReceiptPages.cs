/*
 * Builds one page of a receipt as a PDF from saved receipt records and writes it to disk, keeping
 * its layout state in the static members of PDF. CurrentX and CurrentY move down the page, and the
 * fonts and their line steps are rebuilt on every call. ReceiptNo and ReceiptStatus, which the
 * caller sets beforehand, pick the title, the copy wording and the file name. A call draws the
 * company header, the customer block and the items of the consignments in conGroupPage; only with
 * isLastPage true does it add totals, payment, loyalty, footer text, terms, survey coupon and
 * cancellation notes. It then saves the whole document under D:\POS\ExportReceipt, prints it when
 * asked and disposes the document on every path, so each PdfDocument serves one call, and since
 * positions and fonts are static, calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Services;
using QRCoder;
using Newtonsoft.Json;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Drawing.Layout;
namespace WinPos.Function
{
    partial class PDF: IDisposable
    {
        /// <summary>
        /// Draws one page of a receipt (the consignments named in conGroupPage) into pdf, then
        /// saves it to the export folder and optionally prints it. Totals, payment, loyalty, terms,
        /// survey and cancellation blocks appear only when isLastPage is true. page and maxPage are
        /// only used for the page label and the line numbering.
        /// </summary>
        public void CreateReceiptPDFMultiPage(PdfDocument pdf, bool is_print, SaveReceiptProfile saveReceiptProfile, SaveReceiptHead saveReceiptHead, List<SaveReceiptDetail> saveReceiptDetails, ResSaveReceiptloyaltyDetailModel loyaltyDetailModel, List<TaxInvoiceDetail> taxInvoiceDetail, List<string> conGroupPage, int page, int maxPage, bool isLastPage)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = new DataSet();
            DataTable dtTemp;

            string branchName = string.Empty;
            string branchId = string.Empty;
            string branchTel = string.Empty;
            string operatingDate = string.Empty;

            string comment = string.Empty;
            string receiptStaff = string.Empty;

            string receiptText1 = string.Empty;
            string receiptText2 = string.Empty;
            string receiptText3 = string.Empty;
            string receiptText4 = string.Empty;
            string receiptText5 = string.Empty;

            int len;
            // x is shared by every centred line in the method and is not reset between blocks.
            // Several rules drawn at x + 4 further down reuse whatever the last centring left in
            // it instead of measuring again.
            int x;
            int cons = 0;
            string strRemark = string.Empty;
            string strState = string.Empty;
            string strCity = string.Empty;
            string strGrandTotalVat = string.Empty;

            try
            {
                // With no profile or no details, nothing is drawn or saved, but the finally block
                // still disposes pdf.
                if (saveReceiptProfile != null && saveReceiptDetails != null)
                {
                    branchName = saveReceiptProfile.branchName;
                    branchId = saveReceiptProfile.branchId;
                    branchTel = saveReceiptProfile.mobile1;
                    operatingDate = saveReceiptProfile.operatingDate;

                    comment = Models.Master.oMasterData.Profile.note;

                    // The five footer lines are read from the shared master profile rather than
                    // from saveReceiptProfile, so every receipt printed with the same master data
                    // gets the same footer text.
                    receiptText1 = Models.Master.oMasterData.Profile.receiptText1;
                    receiptText2 = Models.Master.oMasterData.Profile.receiptText2;
                    receiptText3 = Models.Master.oMasterData.Profile.receiptText3;
                    receiptText4 = Models.Master.oMasterData.Profile.receiptText4;
                    receiptText5 = Models.Master.oMasterData.Profile.receiptText5;

                    //Total Consignment
                    List<SaveReceiptDetail> saveReceiptDetailGroup = new List<SaveReceiptDetail>();
                    // Only details whose consignment number is in this page's group count toward
                    // the page height, so details belonging to other pages of the same receipt add
                    // nothing here.
                    if (conGroupPage != null && conGroupPage.Count > 0)
                    {
                        saveReceiptDetailGroup = saveReceiptDetails.Where(d => conGroupPage.Contains(d.consignmentNo)).ToList();
                        // cons is the total qty of the details whose consignment number appears in
                        // this page's group, not the number of consignments. It is 0 when the
                        // group is null or empty, which also leaves the page at its base height.
                        cons = saveReceiptDetailGroup != null ? saveReceiptDetailGroup.Sum(d => d.qty) : 0;
                    }

                    //Height
                    int height = 0;
                    // receiptTextWidth is added to the page height below, not to any width; it
                    // holds either 0 or the 150-point allowance for the footer text.
                    int receiptTextWidth = 0;
                    // This must stay the same test as the one guarding the footer text block
                    // further down. The extra 150 of page height reserved here is only meant for
                    // the case where that block is actually drawn.
                    if (!string.IsNullOrWhiteSpace(receiptText1) &&
                        (!string.IsNullOrWhiteSpace(receiptText2) || !string.IsNullOrWhiteSpace(receiptText3) || !string.IsNullOrWhiteSpace(receiptText4) || !string.IsNullOrWhiteSpace(receiptText5)))
                    {
                        receiptTextWidth += 150;
                    }

                    string path = ReceiptNo + ".pdf"; //ชื่อไฟล์ = ReceiptNo & ".pdf"

                    // The page is appended to whatever pdf already holds. Its 210-point width,
                    // about 74 mm, is what the 200 right edge and the fixed column offsets below
                    // are laid out against.
                    PdfPage page1 = pdf.AddPage(); // เพิ่มหน้า PDF 
                    page1.Width = 210; //ความกว้าง PDF
                    // Page size is fixed before anything is drawn and never grows, so anything
                    // drawn past this height falls outside the page. The height grows by 35 per
                    // parcel on this page, plus 150 when the custom footer text is printed. For
                    // example, 3 parcels with footer text gives 1300 + 105 + 0 + 150 = 1555.
                    page1.Height = 1300 + (35 * cons) + height + receiptTextWidth; //ความสูง PDF

                    // Every draw and every MeasureString for this page goes through this one
                    // graphics object, and the centring arithmetic below depends on widths
                    // measured with it.
                    XGraphics graphicsPDF = XGraphics.FromPdfPage(page1); //Fresh PDF
                    // Unicode encoding makes PdfSharp embed the glyphs, which the Thai text on the
                    // receipt needs in order to render.
                    XPdfFontOptions font_options = new XPdfFontOptions(PdfFontEncoding.Unicode); //PDF Thai Font (Unicode)

                    // totalAmount is not summed in the item loop; it is assigned once from all
                    // details after that loop.
                    double totalAmount = 0;
                    string staffCode = saveReceiptHead.receiptStaff;
                    // The discount comes from the receipt head, so it is applied once against the
                    // whole receipt total on the last page and is never split across pages.
                    double totalDiscount = saveReceiptHead.totalDiscount;

                    // lCCH starts as the raw payment code from the head. It is tested against the
                    // known codes to place the net amount, then renamed for printing; it must not
                    // be null, because ToUpper is called on it further down.
                    string lCCH = saveReceiptHead.receivedType;
                    string name = saveReceiptHead.companyName;
                    string branch = saveReceiptHead.branchName;
                    string addr1 = saveReceiptHead.address1;
                    string addr2 = saveReceiptHead.address2 + " " + saveReceiptHead.postalCode;
                    string tax = saveReceiptHead.taxId;
                    string printTimes = saveReceiptHead.printedTimes;
                    DateTime date = saveReceiptHead.receiptDate;
                    double grandTotal = saveReceiptHead.totalReceived;
                    double balance = saveReceiptHead.totalReceived - (saveReceiptHead.totalAmount - saveReceiptHead.totalDiscount);
                    // rider holds the head's userId, and it is what the Staff line prints together
                    // with the counter number, not the receiptStaff code.
                    string rider = saveReceiptHead.userId;
                    string riderName = saveReceiptHead.userName;
                    // The Tel shown beside the company tax ID comes from the head's telephone
                    // field, not from the customer phone or the profile's mobile number.
                    string riderTel = saveReceiptHead.telephone;

                    string custName = saveReceiptHead.custName;
                    string custBranch = saveReceiptHead.custBranchName;
                    string custAddress = saveReceiptHead.custAddress;
                    string custDistrict = saveReceiptHead.custDistrict;
                    string custAmphur = saveReceiptHead.custAmphur;
                    string custProvince = saveReceiptHead.custProvince;
                    string custPostal = saveReceiptHead.custPostalCode;
                    // The customer phone is printed on a full receipt and is also passed to the
                    // survey service on the last page.
                    string custTel = saveReceiptHead.custTelephone;
                    // isFullReceipt picks between the two customer-block layouts below; both draw
                    // the name, page label and optional COD account on the same lines.
                    bool isFullReceipt = saveReceiptHead.isFullReceipt;
                    string custTaxId = saveReceiptHead.custTaxId;
                    double _totalVat = saveReceiptHead.totalVat;
                    // The counter number is an int, so it prints as plain digits after the staff
                    // id, for example counter 3 ends the Staff line with ": 3".
                    int _counterNo = saveReceiptHead.counterNo;

                    // These are shared fields, so they are reset on every call. Each page starts
                    // at the top, with a right edge of 200 inside the 210-wide page.
                    CurrentX = 5;
                    CurrentY = 10;
                    rightMargin = 200; //X
                    // Without a logo file logoHeight stays 0, so the company name is drawn
                    // straight at the starting CurrentY of 10.
                    int logoHeight = 0;
                    // These assignments replace the static fonts of PDF so they carry the Unicode
                    // option. Later blocks replace normalFont again with other sizes, and because
                    // the field is static the last size set is what any other method in PDF sees
                    // until it sets its own.
                    InvTitleFont = new XFont("TH SarabunPSK", 9, XFontStyle.Bold, font_options);
                    InvSubTitleFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, font_options);
                    InvoiceFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, font_options);
                    detailFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, font_options);
                    normalFont = new XFont("TH SarabunPSK", 9, XFontStyle.Bold, font_options);
                    InvTitleFont8 = new XFont("TH SarabunPSK", 8, XFontStyle.Bold, font_options);

                    // Each line step is the font height minus 3 to keep lines tight. The body
                    // section re-derives some of these with different offsets further down.
                    InvTitleHeight = Convert.ToInt32(InvTitleFont.GetHeight()) - 3;
                    InvSubTitleHeight = Convert.ToInt32(InvSubTitleFont.GetHeight()) - 3;
                    normalFontHeight = Convert.ToInt32(normalFont.GetHeight()) - 3;
                    InvoiceFontHeight = Convert.ToInt32(InvoiceFont.GetHeight()) - 3;

                    var str = string.Empty;
                    string conName = string.Empty;
                    // The logo path is the receipt_logo value of the shared printer settings.
                    // File.Exists returns false for a null, empty or missing path, so any of these
                    // simply leaves the logo out.
                    var concertName = Models.Master.oPrinter.receipt_logo;
                    var imagePath = concertName;
                    // The logo is optional and is centred as if it were 125 wide: (200 − 125) / 2
                    // = 37. Its pixel size is used directly as page units, and the text below
                    // starts its height minus 4 lower.
                    if (File.Exists(imagePath))
                    {
                        var bitmap = new Bitmap(imagePath);
                        var x1 = (rightMargin - 125) / 2;
                        logoHeight = bitmap.Height - 4;
                        graphicsPDF.DrawImage(ToXImage(bitmap), x1, CurrentY, bitmap.Width, bitmap.Height);
                        // The 8-point step plus logoHeight set the gap under the logo. With a logo
                        // 60 pixels tall, the name baseline lands at 10 + 8 + 56 = 74.
                        CurrentY = CurrentY + 8;
                    }

                    len = Convert.ToInt32(graphicsPDF.MeasureString(name, InvTitleFont).Width);
                    // Integer centring inside the right edge, for example a width of 121 gives
                    // (200 − 121) / 2 = 39.
                    x = (rightMargin - len) / 2;
                    CurrentY = CurrentY + logoHeight;
                    // DrawString places text with its baseline at the given y, so each
                    // InvTitleHeight step moves one line down from the previous baseline.
                    graphicsPDF.DrawString(name, InvTitleFont, BlueBrush, x, CurrentY);

                    len = Convert.ToInt32(graphicsPDF.MeasureString(addr1, InvTitleFont).Width);
                    x = (rightMargin - len) / 2;
                    // Text wider than the 200 span gives a negative x through the same formula,
                    // for example a width of 230 gives −15, so the line starts left of the page
                    // edge.
                    CurrentY = CurrentY + InvTitleHeight;
                    graphicsPDF.DrawString(addr1, InvTitleFont, BlueBrush, x, CurrentY);

                    len = Convert.ToInt32(graphicsPDF.MeasureString(addr2, InvTitleFont).Width);
                    x = (rightMargin - len) / 2;
                    CurrentY = CurrentY + InvTitleHeight;
                    graphicsPDF.DrawString(addr2, InvTitleFont, BlueBrush, x, CurrentY);

                    CurrentY = CurrentY + InvTitleHeight;
                    // The company tax ID and branch name share one line, left-aligned at CurrentX
                    // 5, while the phone is right-aligned on the same baseline.
                    string Tax = "Tax ID : " + tax + "  " + branch;
                    len = Convert.ToInt32(graphicsPDF.MeasureString(Tax, InvTitleFont).Width);
                    graphicsPDF.DrawString(Tax, InvTitleFont, BlueBrush, CurrentX, CurrentY);

                    string telephone = "Tel : " + riderTel;
                    len = Convert.ToInt32(graphicsPDF.MeasureString(telephone, InvTitleFont).Width);
                    graphicsPDF.DrawString(telephone, InvTitleFont, BlueBrush, rightMargin - len, CurrentY);

                    CurrentY = CurrentY + InvTitleHeight;
                    // An empty ReceiptStatus means this is the original. Any other value prints
                    // the copy title. The same status also picks the footer and the file name.
                    if (ReceiptStatus == "") str = "ต้นฉบับใบเสร็จรับเงิน";
                    else str = "สำเนาใบเสร็จรับเงิน";

                    graphicsPDF.DrawString(str, InvTitleFont, BlackBrush, CurrentX, CurrentY);

                    // Only the exact string "0" hides the print counter. Any other value,
                    // including null or empty, prints "#" followed by it.
                    if (!("0").Equals(printTimes))
                    {
                        str = "#" + printTimes;
                        len = Convert.ToInt32(graphicsPDF.MeasureString(str, InvTitleFont).Width);
                        graphicsPDF.DrawString(str, InvTitleFont, BlackBrush, rightMargin - len, CurrentY);
                    }

                    CurrentY = CurrentY + InvTitleHeight;
                    // ReceiptNo is the static field the caller sets before this call; the same
                    // value later names the exported file, so the printed number and the file name
                    // agree.
                    str = "เลขที่ใบเสร็จ : " + ReceiptNo;
                    graphicsPDF.DrawString(str, InvTitleFont, BlackBrush, CurrentX, CurrentY);

                    // The th-TH culture uses the Thai Buddhist calendar, so the year prints 543
                    // ahead of the Gregorian year.
                    str = "วันที่ : " + date.ToString("dd/MM/yyyy HH:mm", new CultureInfo("th-TH"));
                    // The date is right-aligned on the receipt number's line by subtracting its
                    // measured width from 200.
                    len = Convert.ToInt32(graphicsPDF.MeasureString(str, InvTitleFont).Width);
                    graphicsPDF.DrawString(str, InvTitleFont, BlackBrush, rightMargin - len, CurrentY);

                    // Separator rows are a fixed run of dashes centred by the same formula and
                    // then nudged 4 to the right; the 8-point step keeps them close to the text
                    // above.
                    CurrentY = CurrentY + 8;
                    conName = "---------------------------------------------------------------------------------------";
                    len = Convert.ToInt32(graphicsPDF.MeasureString(conName, InvTitleFont).Width);
                    x = (rightMargin - len) / 2;
                    graphicsPDF.DrawString(conName, InvTitleFont, BlackBrush, x + 4, CurrentY);

                    // A full receipt adds the customer's address, phone and tax ID lines. The
                    // short form shows only the name, page label and COD account.
                    if (isFullReceipt)
                    {
                        // The full form steps 8 below the rule before the customer name, the same
                        // gap the short form uses, so both forms start the customer block at the
                        // same height.
                        CurrentY = CurrentY + 8;
                        string custName1 = "ลูกค้า : ";
                        int width = Convert.ToInt32(graphicsPDF.MeasureString(custName1, InvTitleFont).Width);
                        graphicsPDF.DrawString(custName1, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                        string custName2 = custName;
                        graphicsPDF.DrawString(custName2, InvTitleFont, BlueBrush, CurrentX + width + 2, CurrentY);
                        // The label prints the caller's page and maxPage as given, so page 2 of 3
                        // shows (2/3) at the right edge.
                        conName = "หน้า (" + page.ToString() + "/" + maxPage.ToString() + ")";
                        int wi = Convert.ToInt32(graphicsPDF.MeasureString(conName, InvTitleFont).Width);
                        graphicsPDF.DrawString(conName, InvTitleFont, BlackBrush, rightMargin - wi, CurrentY);

                        //COD Account
                        var codAccountFirst = saveReceiptDetails.FirstOrDefault(d => !string.IsNullOrWhiteSpace(d.codAccount) && d.codSurcharge > 0)?.codAccount ?? string.Empty;
                        // The account shown comes from the first detail in the whole receipt, not
                        // only this page, that has both a non-blank account and a surcharge above
                        // 0, so every page of the receipt repeats the same account.
                        if (!string.IsNullOrWhiteSpace(codAccountFirst))
                        {
                            CurrentY = CurrentY + InvTitleHeight;
                            string codAccount1 = "COD A/C : ";
                            width = Convert.ToInt32(graphicsPDF.MeasureString(codAccount1, InvTitleFont).Width);
                            graphicsPDF.DrawString(codAccount1, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                            graphicsPDF.DrawString(codAccountFirst, InvTitleFont, BlueBrush, CurrentX + width + 2, CurrentY);
                        }


                        CurrentY = CurrentY + InvTitleHeight;
                        string custAddr1 = custAddress;
                        // width holds the width of the "COD A/C : " label when that line was
                        // drawn, otherwise the width of the customer label. The address indent
                        // therefore shifts depending on whether a COD account exists.
                        graphicsPDF.DrawString(custAddr1, InvTitleFont, BlueBrush, CurrentX + width, CurrentY);

                        // District and amphur are joined with a space on one line, and province
                        // and postal code on the next, all indented by the same width as the
                        // address line.
                        CurrentY = CurrentY + InvTitleHeight;
                        string custAddr2 = custDistrict + " " + custAmphur;
                        graphicsPDF.DrawString(custAddr2, InvTitleFont, BlueBrush, CurrentX + width, CurrentY);

                        CurrentY = CurrentY + InvTitleHeight;
                        string custAddr3 = custProvince + " " + custPostal;
                        graphicsPDF.DrawString(custAddr3, InvTitleFont, BlueBrush, CurrentX + width, CurrentY);

                        CurrentY = CurrentY + InvTitleHeight;
                        string custAddr4 = custTel;
                        graphicsPDF.DrawString(custTel, InvTitleFont, BlueBrush, CurrentX + width, CurrentY);

                        CurrentY = CurrentY + InvTitleHeight;
                        // custBranch must not be null for a full receipt, because the branch test
                        // below trims it. The comparison is exact after trimming, so any other
                        // spelling of the head-office value still gets the branch prefix.
                        string custAddr5 = string.Empty;
                        // Any branch other than the head-office value gets a branch prefix before
                        // its name.
                        if ((custBranch.Trim() != "สำนักงานใหญ่"))
                            custAddr5 = "Tax ID : " + custTaxId + "  " + "สาขาที่  " + custBranch;
                        else
                            custAddr5 = "Tax ID : " + custTaxId + "  " + custBranch;
                        graphicsPDF.DrawString(custAddr5, InvTitleFont, BlueBrush, CurrentX, CurrentY);


                        CurrentY = CurrentY + 8;
                        conName = "---------------------------------------------------------------------------------------";
                        len = Convert.ToInt32(graphicsPDF.MeasureString(conName, InvTitleFont).Width);
                        x = (rightMargin - len) / 2;
                        graphicsPDF.DrawString(conName, InvTitleFont, BlackBrush, x + 4, CurrentY);
                    }
                    else
                    {
                        CurrentY = CurrentY + 8;
                        string custName1 = "ลูกค้า : ";
                        int width = Convert.ToInt32(graphicsPDF.MeasureString(custName1, InvTitleFont).Width);
                        graphicsPDF.DrawString(custName1, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                        string custName2 = custName;
                        graphicsPDF.DrawString(custName2, InvTitleFont, BlueBrush, CurrentX + width + 2, CurrentY);
                        conName = "หน้า (" + page.ToString() + "/" + maxPage.ToString() + ")";
                        int wi = Convert.ToInt32(graphicsPDF.MeasureString(conName, InvTitleFont).Width);
                        graphicsPDF.DrawString(conName, InvTitleFont, BlackBrush, rightMargin - wi, CurrentY);

                        //COD Account
                        var codAccountFirst = saveReceiptDetails.FirstOrDefault(d => !string.IsNullOrWhiteSpace(d.codAccount) && d.codSurcharge > 0)?.codAccount ?? string.Empty;
                        if (!string.IsNullOrWhiteSpace(codAccountFirst))
                        {
                            CurrentY = CurrentY + InvTitleHeight;
                            string codAccount1 = "COD A/C : ";
                            width = Convert.ToInt32(graphicsPDF.MeasureString(codAccount1, InvTitleFont).Width);
                            graphicsPDF.DrawString(codAccount1, InvTitleFont, BlueBrush, CurrentX, CurrentY);
                            graphicsPDF.DrawString(codAccountFirst, InvTitleFont, BlueBrush, CurrentX + width + 2, CurrentY);
                        }

                        // In the short form this separator comes 8 points under the name line, or
                        // under the COD line when one was drawn.
                        CurrentY = CurrentY + 8;
                        conName = "---------------------------------------------------------------------------------------";
                        len = Convert.ToInt32(graphicsPDF.MeasureString(conName, InvTitleFont).Width);
                        x = (rightMargin - len) / 2;
                        graphicsPDF.DrawString(conName, InvTitleFont, BlackBrush, x + 4, CurrentY);
                    }

                    // Column headers sit at fixed x positions: Description at 25, then QTY, DISC
                    // and the amount heading at colSize plus 10, 40 and 65, that is x 100, 130 and
                    // 155.
                    CurrentY = CurrentY + 10;
                    conName = "Description";
                    graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, 25, CurrentY);

                    // Headers are placed from colSize 90. Detail rows reset it to 98, so the row
                    // columns sit slightly right of their headers.
                    int colSize = 90;
                    conName = "QTY";
                    graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, colSize + 10, CurrentY);

                    conName = "DISC";
                    graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, colSize + 40, CurrentY);

                    conName = "AMT Before Disc.";
                    graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, colSize + 65, CurrentY);

                    // The Thai header row repeats the same columns 12 points lower with its own
                    // offsets, giving x 30, 98, 127 and 160.
                    CurrentY = CurrentY + 12;
                    conName = "รายการ";
                    graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, 30, CurrentY);

                    conName = "จำนวน";
                    graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, colSize + 8, CurrentY);

                    conName = "ส่วนลด";
                    graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, colSize + 37, CurrentY);

                    conName = "ยอดก่อนส่วนลด";
                    graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, colSize + 70, CurrentY);

                    // A rule of 115 dots closes the header; only 4 points separate it from the
                    // Thai headings, so it sits just under them.
                    CurrentY = CurrentY + 4;
                    conName = new string('.', 115);
                    len = Convert.ToInt32(graphicsPDF.MeasureString(conName, InvTitleFont).Width);
                    x = (rightMargin - len) / 2;
                    graphicsPDF.DrawString(conName, InvTitleFont, BlackBrush, x + 4, CurrentY);

                    // Numbering carries on across pages by assuming at most 100 lines per page, so
                    // page 3 starts at 201. A page with more than 100 details would reuse numbers
                    // that belong to the next page.
                    int no = 1;
                    if (page > 1)
                    {
                        no = no + ((page - 1) * 100);
                    }

                    // From here on the body uses a step of font height minus 2 for normal text,
                    // one more than the header used.
                    normalFontHeight = Convert.ToInt32(normalFont.GetHeight()) - 2;
                    InvoiceFontHeight = Convert.ToInt32(InvoiceFont.GetHeight()) - 5;
                    bool isRemark = false;
                    bool isBox = false;
                    bool isFuelCharge = false;
                    // The surcharge total restarts at 0 on every call, so it only ever holds the
                    // consignments drawn on the current page.
                    double totalCodSurCharge = 0;

                    if (saveReceiptDetails != null)
                    {
                        var totalQty = saveReceiptDetails.Sum(d => d.qty).ToString();
                        // With a null or empty group the item loop is skipped entirely and no
                        // consignment lines are drawn on this page, while the header and, on the
                        // last page, the totals still print.
                        if (conGroupPage != null && conGroupPage.Count > 0)
                        {
                            // Output follows the order of conGroupPage, not the order of
                            // saveReceiptDetails. A consignment number listed twice in the group
                            // prints twice.
                            foreach (var item in conGroupPage)
                            {
                                // Every detail needs a non-null consignmentNo, since Equals is
                                // called on it. One number can match several details, and each of
                                // them prints as its own numbered entry.
                                List<SaveReceiptDetail> saveReceiptDetailGroupPrints = saveReceiptDetails.Where(d => d.consignmentNo.Equals(item)).ToList();

                                foreach (var saveReceiptDetail in saveReceiptDetailGroupPrints)
                                {
                                    string receiver_name = saveReceiptDetail.recipientName;
                                    string remark = saveReceiptDetail.remark;
                                    // This sum only covers consignments on this page. It feeds the
                                    // points base amount in the loyalty block.
                                    totalCodSurCharge = totalCodSurCharge + saveReceiptDetail.codSurcharge;

                                    // Any remark on a non-truckload shipment sets isRemark, even
                                    // one containing "SCL" that is not printed below. isRemark
                                    // later swaps the terms footer for the short signature footer.
                                    if (!string.IsNullOrWhiteSpace(remark) && !saveReceiptDetail.shipmentType.IsTruckloadProject())
                                    {
                                        isRemark = true;
                                    }

                                    // Each consignment takes a step for its number line and
                                    // another for the recipient, then further steps for the remark
                                    // line and for each listed item.
                                    CurrentY = CurrentY + normalFontHeight;
                                    // A missing COD amount becomes empty text, so the line ends in
                                    // a space. For example entry 3 for consignment C1 with a COD
                                    // amount of 500.00 and no kg line prints "3. C1 500.00".
                                    string codAmountText = string.IsNullOrEmpty(saveReceiptDetail.codAmount) ? "" : saveReceiptDetail.codAmount;
                                    // The lot tag is added when any line's description contains
                                    // "kg". A null description counts as no match.
                                    string consignmentText = saveReceiptDetail.detail.Any(d => d.desc?.IndexOf("kg") > -1)
                                                                ? $"{no}. {item} [Lot x {saveReceiptDetail.qty}] {codAmountText}"
                                                                : $"{no}. {item} {codAmountText}";

                                    len = Convert.ToInt32(graphicsPDF.MeasureString(consignmentText, normalFont).Width);
                                    graphicsPDF.DrawString(consignmentText, normalFont, BlackBrush, CurrentX, CurrentY);

                                    CurrentY = CurrentY + normalFontHeight;
                                    conName = "ผู้รับ : " + receiver_name;
                                    graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX + 7, CurrentY);
                                    // The remark line needs all three: a non-blank remark, no
                                    // "SCL" in it, and a shipment type that is not a truckload
                                    // project. Contains is case-sensitive, so a remark with
                                    // lower-case "scl" still prints.
                                    if (!string.IsNullOrWhiteSpace(remark) && !remark.Contains("SCL") && !saveReceiptDetail.shipmentType.IsTruckloadProject())
                                    {
                                        CurrentY = CurrentY + normalFontHeight;
                                        // The remark is wrapped in parentheses after a fixed label
                                        // and indented 17 from the left edge.
                                        conName = "Transportation - แก้ที่อยู่ใหม่  (" + remark + ")";
                                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX + 17, CurrentY);
                                    }

                                    foreach (var detail in saveReceiptDetail.detail)
                                    {
                                        // COD lines are never listed as items, but they are still
                                        // counted in totalAmount.
                                        if (!("COD").Equals(detail.productId))
                                        {
                                            string des = "";
                                            string productId = detail.desc;
                                            double amt = detail.amount;
                                            int qty = detail.qty;
                                            double disc = detail.discount;
                                            des = productId;

                                            // Item lines step 2 less than normalFontHeight, so
                                            // they pack tighter under their consignment than the
                                            // number and recipient lines do.
                                            CurrentY = CurrentY + normalFontHeight - 2;
                                            conName = des;
                                            graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, CurrentX + 10, CurrentY);

                                            colSize = 98;
                                            // Quantities use thousands separators with no
                                            // decimals, so 1200 prints as 1,200 at x 103.
                                            conName = string.Format("{0:#,##0}", qty);
                                            graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, colSize + 5, CurrentY);

                                            // Discounts always show two decimals, so 15 prints as
                                            // 15.00 at x 133.
                                            conName = string.Format("{0:#,##0.00}", disc);
                                            graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, colSize + 35, CurrentY);

                                            len = Convert.ToInt32(graphicsPDF.MeasureString(string.Format("{0:#,##0.00}", amt.ToString("###0.#0")), normalFont).Width);
                                            // string.Format uses the current thread culture, so
                                            // the thousands and decimal separators of every amount
                                            // follow the machine's regional settings; with an
                                            // English culture 1234.5 prints as 1,234.50.
                                            conName = string.Format("{0:#,##0.00}", amt);
                                            graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, rightMargin - len, CurrentY);
                                            // The non-standard box note is repeated under every
                                            // listed line of that consignment, not once per
                                            // consignment.
                                            if (!saveReceiptDetail.isPkgStd)
                                            {
                                                isBox = true;
                                                CurrentY = CurrentY + normalFontHeight;
                                                conName = "  (กล่องไม่ได้มาตรฐาน)";
                                                graphicsPDF.DrawString(conName, InvTitleFont8, BlackBrush, CurrentX + 12, CurrentY);
                                            }
                                        }
                                    }

                                    // The counter moves once per detail, not per item line, so a
                                    // consignment with three listed items still uses a single
                                    // number.
                                    no = no + 1;
                                }
                            }
                        }
                    }

                    // totalAmount adds up every line of every detail on the receipt, COD lines
                    // included, not just the consignments on this page. The totals drawn on the
                    // last page therefore cover the whole receipt.
                    totalAmount = saveReceiptDetails.Sum(s => s.detail.Sum(ss => ss.amount));
                    // The fuel total is the receipt's FUEL lines, for the Sub Total and the fuel line.
                    double _fuelChargeTotal = saveReceiptDetails.Sum(s => s.detail.Where(ss => ("FUEL").Equals(ss.productId)).Sum(ss => ss.amount));
                    string strPaymentType = string.Empty;
                    string strCheckNo = string.Empty;
                    string strMoneyCH = string.Empty;
                    string strMoneyCC = string.Empty;
                    if (lCCH == "RABBIT")
                    {
                        strMoneyCH = string.Format("{0:#,##0.00}", 0);
                        strMoneyCC = string.Format("{0:#,##0.00}", (totalAmount - totalDiscount));
                        strCheckNo = string.Format("{0:#,##0.00}", 0);
                        strPaymentType = string.Format("{0:#,##0.00}", 0);
                    }
                    else if (lCCH == "CARD")
                    {
                        strMoneyCH = string.Format("{0:#,##0.00}", 0);
                        strMoneyCC = string.Format("{0:#,##0.00}", 0);
                        strCheckNo = string.Format("{0:#,##0.00}", (totalAmount - totalDiscount));
                        strPaymentType = string.Format("{0:#,##0.00}", 0);
                    }
                    else if (lCCH == "LinePay")
                    {
                        strCheckNo = string.Format("{0:#,##0.00}", 0);
                        strMoneyCC = string.Format("{0:#,##0.00}", 0);
                        strMoneyCH = string.Format("{0:#,##0.00}", (totalAmount - totalDiscount));
                        strPaymentType = string.Format("{0:#,##0.00}", 0);
                    }
                    else
                    {
                        strMoneyCH = string.Format("{0:#,##0.00}", 0);
                        strMoneyCC = string.Format("{0:#,##0.00}", 0);
                        strCheckNo = string.Format("{0:#,##0.00}", 0);
                        strPaymentType = string.Format("{0:#,##0.00}", (totalAmount - totalDiscount));
                    }

                    // These mappings only change the printed payment label. The amount branches
                    // above have already compared against the raw code.
                    if ("KEWALLET".Equals(lCCH))
                    {
                        lCCH = "DRABENEX wallet";
                    }

                    // ToUpper makes these two comparisons case-insensitive, unlike the exact match
                    // on the wallet code above.
                    if (lCCH.ToUpper() == "RABBITCASH")
                        lCCH = "Rabbit Cash";

                    if (lCCH.ToUpper() == "WE_ALI")
                        lCCH = "WeChat Pay, Alipay";

                    // Earlier pages skip straight from their item list to saving, so money totals,
                    // payment and footers only ever appear on the page built with isLastPage true.
                    if (isLastPage)
                    {
                        // The extra 5 points set the totals a little apart from the last item
                        // line.
                        CurrentY = CurrentY + normalFontHeight + 5;
                        string subTotal = string.Format("{0:#,##0.00}", (totalAmount - totalDiscount));
                        len = Convert.ToInt32(graphicsPDF.MeasureString(subTotal, normalFont).Width);
                        conName = "Sub Total (ยอดรวม)";
                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);

                        // The "Sub Total" line shows the amount before fuel. The subTotal string
                        // (amount minus discount) is only reused later on the payment line.
                        // Example: total 500, fuel 20, discount 50 prints 480, then 50, then 20,
                        // with a net and payment line of 450.
                        string transPortCharge = string.Format("{0:#,##0.00}", (totalAmount - _fuelChargeTotal));
                        int transPortChargeLen = Convert.ToInt32(graphicsPDF.MeasureString(transPortCharge, normalFont).Width);
                        graphicsPDF.DrawString(transPortCharge, normalFont, BlackBrush, rightMargin - transPortChargeLen, CurrentY);

                        // The discount is right-aligned against 200 by its own measured width, so
                        // it ends at the same right edge as the figure above.
                        CurrentY = CurrentY + normalFontHeight;
                        conName = "Total Discount (รวมส่วนลด)";
                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);

                        conName = string.Format("{0:#,##0.00}", totalDiscount);
                        int totalDiscountLen = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, rightMargin - totalDiscountLen, CurrentY);

                        // The fuel line also appears when the master receipt has a fuel charge but
                        // no FUEL line was on the receipt, in which case it shows 0.00.
                        if ((Models.Master.oReceipt.fuelCharge > 0) || (_fuelChargeTotal > 0))
                        {
                            CurrentY = CurrentY + normalFontHeight;
                            conName = "Additional Fuel Charge Total";
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);

                            conName = string.Format("{0:#,##0.00}", _fuelChargeTotal);
                            int fuelCharge = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, rightMargin - fuelCharge, CurrentY);
                        }

                        // The net total has no separate fuel term because FUEL lines are already
                        // part of totalAmount, so adding the fuel figure again would count it
                        // twice.
                        CurrentY = CurrentY + normalFontHeight;
                        conName = "Net Total (ยอดสุทธิ)";
                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                        string grandTotalString = string.Format("{0:#,##0.00}", (totalAmount - totalDiscount));
                        len = Convert.ToInt32(graphicsPDF.MeasureString(grandTotalString, normalFont).Width);
                        graphicsPDF.DrawString(grandTotalString, normalFont, BlackBrush, rightMargin - len, CurrentY);

                        // Two steps leave one blank line before the amount in words.
                        CurrentY = CurrentY + normalFontHeight;
                        CurrentY = CurrentY + normalFontHeight;

                        // The net amount is written out in words, right-aligned 4 units past the
                        // usual edge.
                        string bahtText = ParseUtil.BahtText(totalAmount - totalDiscount);
                        len = Convert.ToInt32(graphicsPDF.MeasureString(bahtText, normalFont).Width);
                        graphicsPDF.DrawString(bahtText, normalFont, BlackBrush, rightMargin + 4 - len, CurrentY);

                        CurrentY = CurrentY + 8;
                        conName = "---------------------------------------------------------------------------------------";
                        len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                        x = (rightMargin - len) / 2;
                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);

                        // The payment line prints the renamed payment label and then subTotal. Its
                        // x comes from the Sub Total figure's width, so both figures start at the
                        // same x; when the two strings differ in width their right edges differ.
                        CurrentY = CurrentY + normalFontHeight;
                        str = lCCH;
                        graphicsPDF.DrawString(str, normalFont, BlackBrush, CurrentX, CurrentY);
                        graphicsPDF.DrawString(subTotal, normalFont, BlackBrush, rightMargin - transPortChargeLen, CurrentY);

                        CurrentY = CurrentY + normalFontHeight;
                        // The staff line shows the head's userId and the counter number joined by
                        // " : ".
                        str = "Staff : " + rider + " : " + _counterNo;
                        graphicsPDF.DrawString(str, normalFont, BlackBrush, CurrentX, CurrentY);
                        // The reference shown is the receipt staff code, and it only appears for
                        // statuses that allow it.
                        if (ReceiptStatus.IsShowRefNo())
                        {
                            str = "Ref no : " + staffCode;
                            int width = Convert.ToInt32(graphicsPDF.MeasureString(str, normalFont).Width);
                            graphicsPDF.DrawString(str, normalFont, BlackBrush, rightMargin - width, CurrentY);
                        }

                        // Unlike the header's COD account, this lookup takes the first non-blank
                        // account without checking the surcharge.
                        var codAccount = saveReceiptDetails.Where(d => !string.IsNullOrWhiteSpace(d.codAccount)).Select(d => d.codAccount).FirstOrDefault();
                        // Without a tax invoice list, the COD note shows when any detail has a COD
                        // account. With a list, it shows when the list has no COD line, which
                        // includes an empty list.
                        if ((!string.IsNullOrWhiteSpace(codAccount) && taxInvoiceDetail == null)
                            || (taxInvoiceDetail != null && !taxInvoiceDetail.Where(d => d.productId == "COD").Any()))
                        {
                            CurrentY = CurrentY + normalFontHeight;
                            conName = "---------------------------------------------------------------------------------------";
                            // x still holds the centred position computed for the previous
                            // separator, so this rule lines up with it.
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);

                            CurrentY = CurrentY + normalFontHeight;
                            conName = "หมายเหตุ : COD Surcharge จะถูกหักจากยอดเงิน COD ที่โอนคืนหลัง";
                            // The COD note is two fixed lines, both left-aligned, with the break
                            // placed inside the text itself.
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            conName = "จากจัดส่งพัสดุสำเร็จ";
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                        }

                        // This rule measures and centres again, so x is fresh for the loyalty
                        // block and the lines after it.
                        CurrentY = CurrentY + normalFontHeight;
                        conName = "---------------------------------------------------------------------------------------";
                        len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                        x = (rightMargin - len) / 2;
                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);

                        //Loyalty Detail
                        if (loyaltyDetailModel != null)
                        {
                            // Every loyalty value is copied up front; the branches below print
                            // only the ones that apply to them.
                            var sendToLoyalty = loyaltyDetailModel.sendtoLoyalty;
                            var loyaltyNumber = loyaltyDetailModel.loyaltyNumber;
                            var tier = loyaltyDetailModel.tier;
                            var tel = loyaltyDetailModel.tel;
                            var name1 = loyaltyDetailModel.name;
                            double rewardPoint = loyaltyDetailModel.rewardPoint;
                            double currentPoint = loyaltyDetailModel.currentPoint;
                            double useKEDollar = loyaltyDetailModel.useKEDollar;
                            double currentKEDollar = loyaltyDetailModel.currentKEDollar;
                            var eventCode = loyaltyDetailModel.eventCode;
                            var eventDescription = loyaltyDetailModel.eventDescription;
                            double jalratroPointEarningExtra = loyaltyDetailModel.jalratroPointEarningExtra;
                            // paidAmount feeds only the points-feature branch, where it is printed
                            // as the base amount after rounding by Convert.ToInt32.
                            double paidAmount = loyaltyDetailModel.PaidAmount;
                            // The member block is drawn only when a loyalty number is present. A
                            // model without one prints nothing here.
                            if (!string.IsNullOrWhiteSpace(loyaltyNumber))
                            {
                                conName = "*****ข้อมูลสมาชิก DRABENEX CLUB*****";
                                // The heading is centred with its own xWidth, so x keeps the value
                                // from the last rule for anything that reuses it.
                                var width = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                                var xWidth = (rightMargin - width) / 2;
                                CurrentY = CurrentY + normalFontHeight;

                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, xWidth, CurrentY);
                                // With the points feature on, the block shows tier and estimated
                                // points. With it off, it shows the member number and either a
                                // pending-update note or the points earned this time.
                                if (FeatureSettingExtensions.FeatureActive(FeatureNames.IMPDrabenexPoint))
                                {
                                    CurrentY = CurrentY + normalFontHeight;
                                    conName = "ระดับสมาชิก : " + tier;
                                    graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight;
                                    conName = "ลูกค้า : " + name1 + "/" + "เบอร์โทร : " + tel;
                                    graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight;

                                    double Amount = totalCodSurCharge + (totalAmount - totalDiscount);
                                    // When the receipt is canceled, earned points and extra points
                                    // are shown negated, and the balance is left as currentPoint.
                                    // Example: current 100, reward 12, extra 3 prints 12 and a
                                    // balance of 115. Canceled, it prints -12 and a balance of 97.
                                    double RewardPoint = saveReceiptHead.canceled ? rewardPoint * -1 : rewardPoint;
                                    double CurrentPoint = saveReceiptHead.canceled ? currentPoint : (currentPoint + rewardPoint);
                                    double jalratroPointExtra = saveReceiptHead.canceled ? jalratroPointEarningExtra * -1 : jalratroPointEarningExtra;
                                    double useKeDollar = saveReceiptHead.canceled ? useKEDollar * -1 : useKEDollar;
                                    double CurrentKEDollar = saveReceiptHead.canceled ? currentKEDollar : (currentKEDollar - useKEDollar);

                                    // With the points feature on, the base amount comes from
                                    // paidAmount. The other branch prints its own sum of COD
                                    // surcharge plus the net total instead.
                                    conName = "ค่าขนส่งและค่าบริการที่นำมาคิด POINT : " + Convert.ToInt32(paidAmount);
                                    graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight;
                                    // Convert.ToInt32 on a double rounds to the nearest even
                                    // integer, so 12.5 prints as 12 and 13.5 prints as 14.
                                    conName = "DRABENEX POINT ที่ได้รับโดยประมาณ : " + Convert.ToInt32(RewardPoint) + string.Format("/คงเหลือ : {0}", Convert.ToInt32(CurrentPoint + jalratroPointExtra));
                                    graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                }
                                else
                                {
                                    CurrentY = CurrentY + normalFontHeight;
                                    conName = "รหัสสมาชิก : " + loyaltyNumber;
                                    graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight;
                                    conName = "ลูกค้า : " + name1 + "/" + "เบอร์โทร : " + tel;
                                    graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                    CurrentY = CurrentY + normalFontHeight;
                                    // When sendtoLoyalty is false no amounts are printed at all,
                                    // only the two-line notice; when it is true, the base amount,
                                    // earned points and balance follow.
                                    if (!sendToLoyalty)
                                    {
                                        conName = "DRABENEX POINT และ DRABENEX CASH จะอัพเดทภายใน 24 ชั่วโมง ลูกค้า";
                                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                        CurrentY = CurrentY + normalFontHeight;
                                        conName = "สามารถตรวจสอบคะแนนสะสมได้ผ่านแอพพลิเคชั่น DRABENEX EXPRESS";
                                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                    }
                                    else
                                    {
                                        // The canceled handling repeats the feature branch, so the
                                        // figures on the points line match in both branches; only
                                        // the base amount differs.
                                        double Amount = totalCodSurCharge + (totalAmount - totalDiscount);
                                        double RewardPoint = saveReceiptHead.canceled ? rewardPoint * -1 : rewardPoint;
                                        double CurrentPoint = saveReceiptHead.canceled ? currentPoint : (currentPoint + rewardPoint);
                                        double jalratroPointExtra = saveReceiptHead.canceled ? jalratroPointEarningExtra * -1 : jalratroPointEarningExtra;
                                        double useKeDollar = saveReceiptHead.canceled ? useKEDollar * -1 : useKEDollar;
                                        double CurrentKEDollar = saveReceiptHead.canceled ? currentKEDollar : (currentKEDollar - useKEDollar);

                                        // Amount is this page's COD surcharge plus the whole
                                        // receipt's net total. Example: surcharge 15 and net 450
                                        // prints 465.
                                        conName = $"ค่าขนส่งและค่าบริการที่นำมาคิด POINT : {Convert.ToInt32(Amount)}";
                                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                        CurrentY = CurrentY + normalFontHeight;
                                        conName = "DRABENEX POINT ที่ได้รับครั้งนี้ : " + Convert.ToInt32(RewardPoint) + string.Format("/คงเหลือ : {0}", Convert.ToInt32(CurrentPoint + jalratroPointExtra));
                                        graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                    }
                                }

                                // The member block ends with a rule, then the point note, then
                                // another rule, and each rule is centred afresh.
                                CurrentY = CurrentY + normalFontHeight;
                                conName = "---------------------------------------------------------------------------------------";
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);

                                CurrentY = CurrentY + normalFontHeight;
                                // The spend threshold per point is filled into the template here,
                                // as 25.
                                conName = "หมายเหตุ : - ทุกยอดใช้จ่าย [Price] บาท/ใบเสร็จจะได้รับ 1 DRABENEX POINT".Replace("[Price]", "25");
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                // The extra condition line under the point note prints only when
                                // the points feature is on.
                                if (FeatureSettingExtensions.FeatureActive(FeatureNames.IMPDrabenexPoint))
                                {
                                    CurrentY = CurrentY + normalFontHeight;
                                    conName = "โดยจะสะสม POINT หลังจากเซ็นรับสำเร็จเท่านั้น";
                                    graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                                }
                                CurrentY = CurrentY + normalFontHeight;
                                conName = "---------------------------------------------------------------------------------------";
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);
                            }
                        }

                        // This uses the same condition that reserved the extra page height, so the
                        // first text line only prints when at least one of the other four lines
                        // exists too.
                        if (!string.IsNullOrWhiteSpace(receiptText1) &&
                            (!string.IsNullOrWhiteSpace(receiptText2) || !string.IsNullOrWhiteSpace(receiptText3) || !string.IsNullOrWhiteSpace(receiptText4) || !string.IsNullOrWhiteSpace(receiptText5)))
                        {
                            // Two steps leave a blank line before the custom text. Each line is
                            // trimmed before it is measured, so leading or trailing spaces do not
                            // shift its centring.
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            conName = receiptText1.Trim();
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);

                            // Lines two to five are each skipped when blank, so a gap in the
                            // settings leaves no empty row on the receipt.
                            if (!string.IsNullOrWhiteSpace(receiptText2))
                            {
                                CurrentY = CurrentY + normalFontHeight;
                                conName = receiptText2.Trim();
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                            }

                            if (!string.IsNullOrWhiteSpace(receiptText3))
                            {
                                CurrentY = CurrentY + normalFontHeight;
                                conName = receiptText3.Trim();
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                            }

                            if (!string.IsNullOrWhiteSpace(receiptText4))
                            {
                                CurrentY = CurrentY + normalFontHeight;
                                conName = receiptText4.Trim();
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                            }

                            if (!string.IsNullOrWhiteSpace(receiptText5))
                            {
                                CurrentY = CurrentY + normalFontHeight;
                                conName = receiptText5.Trim();
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                            }

                            CurrentY = CurrentY + normalFontHeight;
                            conName = "---------------------------------------------------------------------------------------";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);
                        }



                        // Both operands are plain booleans, so the non-short-circuit | gives the
                        // same result as ||. A copy receipt or any remark selects the short
                        // signature footer, otherwise the terms, QR codes and signature block are
                        // drawn.
                        if (!string.IsNullOrWhiteSpace(ReceiptStatus) | isRemark)
                        {
                            // Three steps leave space above the signature line, which starts at
                            // CurrentX rather than being centred.
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            conName = "ลงชื่อ.................................................................................................................................";
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            // Thank You is centred two steps below the signature line.
                            conName = "Thank You";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                        }
                        else
                        {
                            // The terms use an 8pt font, but normalFontHeight still holds the step
                            // measured for 9pt, so line spacing does not shrink with the text.
                            normalFont = new XFont("TH SarabunPSK", 8, XFontStyle.Bold, font_options);

                            // Dynamic images are drawn 200 × 125, and the position advances 140 so
                            // the separator clears them.
                            if (FeatureSettingExtensions.FeatureActive(FeatureNames.DynamicReceipt) && DynamicReceiptCommon.PicPosition01 != null)
                            {
                                CurrentY = CurrentY + 10;
                                graphicsPDF.DrawImage(ToXImage(DynamicReceiptCommon.PicPosition01), CurrentX, CurrentY, 200, 125);

                                CurrentY = CurrentY + 140;
                                conName = "---------------------------------------------------------------------------------------";
                                // x here still holds whatever the last centring before this point
                                // set, so this rule's start depends on the block drawn before it.
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);
                            }

                            // With both images present, the second starts 150 below the first: the
                            // 140 advance plus the next 10.
                            if (FeatureSettingExtensions.FeatureActive(FeatureNames.DynamicReceipt) && DynamicReceiptCommon.PicPosition02 != null)
                            {
                                CurrentY = CurrentY + 10;
                                graphicsPDF.DrawImage(ToXImage(DynamicReceiptCommon.PicPosition02), CurrentX, CurrentY, 200, 125);

                                CurrentY = CurrentY + 140;
                                conName = "---------------------------------------------------------------------------------------";
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);
                            }


                            // The first three lines are centred on their own widths; from the
                            // fourth on, text starts at CurrentX and the measured len is not used
                            // for placement.
                            conName = "*โปรดเก็บใบนำฝาก ไว้เพื่อเป็นหลักฐานในการเคลมสินค้า*";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                            conName = "ผู้ส่งพัสดุกับบริษัท ตัวอย่าง ขนส่ง (ประเทศไทย) จำกัด (มหาชน) (เรียกว่า \"บริษัท\")";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                            conName = "ตกลงและยินยอมปฏิบัติตามข้อความ และ QR code ที่แนบไว้ต่อไปนี้";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                            conName = "*  ยอมรับและตกลงปฏิบัติตามข้อกำหนดและเงื่อนไขต่างๆ ที่ระบุใน";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            // Line breaks are fixed inside the strings; nothing wraps text to the
                            // 200-point span, so a longer string would run past the right edge.
                            conName = "https://th.parcel-service.example รวมทั้งข้อกำหนด";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "และเงื่อนไขการใช้บริการขนส่งสินค้าเรียกเก็บเงินปลายทาง";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "ที่ระบุใน https://th.parcel-service.example/th/terms-and-conditions-of-cod";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "กรณีเกิดข้อโต้แย้งใด ๆ โดยไม่เป็นไปตามข้อกำหนดและเงื่อนไขดังกล่าว";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "ผู้ส่งไม่สามารถเรียกร้องค่าความเสียหายใด ๆ กับบริษัทฯ ได้";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "*ผู้ส่งรับรองว่าพัสดุที่นำส่งมิได้เป็นสิ่งของอันตราย ต้องห้าม หรือ ผิดกฎหมาย";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "มีการบรรจุพัสดุอย่างแข็งแรง เหมาะสมตามมาตรฐานของบริษัทฯ";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "*หากต้องการเรียกร้องในกรณีที่เกิดความเสียหายหรือสูญหาย ลูกค้าต้องยื่นคำร้องเป็น";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "ลายลักษณ์อักษรต่อทีมรับข้อร้องเรียนของตัวอย่าง ขนส่งภายในเจ็ด(7) วันหลังจากส่งมอบ";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "     *  บริษัทฯ สงวนสิทธิที่จะไม่รับผิดชอบต่อพัสดุต่อไปนี้";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "(ก) พัสดุที่มีความเสี่ยงหรือมีส่วนประกอบใด ๆ ที่แตกหักง่าย หรือ พัสดุที่บรรจุไม่เหมาะสม";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "(ข) สิ่งมีชีวิต สิ่งผิดกฎหมายทุกชนิด ของเหลวทุกชนิด วัตถุไวไฟ และวัตถุอันตรายต่าง ๆ";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "อาหาร ผลไม้ (ยกเว้น ผลไม้ที่บรรจุกล่องผลไม้ตัวอย่าง ขนส่งอย่างเหมาะสม)";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "(ค) สิ่งของที่มีมูลค่าสูง สิ่งของที่ประเมินค่าไม่ได้";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "*  ค่าเสียหายพื้นฐาน กรณีพัสดุสูญหายหรือเสียหาย ตามมูลค่าจริงไม่เกิน 2000 บาท";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "กรณีผู้ส่งประสงค์จะรับบริการเพิ่มวงเงินความรับผิดชอบในความสูญหายและความเสียหาย";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "ของพัสดุมากกว่าค่าเสียหายพื้นฐานที่บริษัทฯกำหนด กรุณาติดต่อเจ้าหน้าที่ของบริษัทฯ";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                            conName = "เกี่ยวกับบริการดังกล่าว";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            CurrentY = CurrentY + normalFontHeight;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);

                            // normalFont is left at 10pt after this point, not the 9pt set at the
                            // top. The survey and separator lines below are drawn at this size.
                            normalFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, font_options);
                            CurrentY = CurrentY + normalFontHeight;
                            conName = "Track and Trace";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            // The two headings are centred and then pushed −60 and +70 to form two
                            // columns above the QR codes.
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x - 60, CurrentY);

                            conName = "Terms and Conditions";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 70, CurrentY);

                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + 5;
                            string qrcordLink = "https://th.parcel-service.example/th/track";
                            // A new QR bitmap is built from the fixed link on every last page and
                            // is drawn at 70 × 70 whatever its pixel size.
                            Bitmap bitmap1 = new Bitmap(ByteToBmp(QRCoder.GenerateQrCodePayIn(qrcordLink)));
                            // Both QR codes are placed relative to the x computed for the "Terms
                            // and Conditions" heading, so changing that heading's text moves both
                            // codes.
                            graphicsPDF.DrawImage(ToXImage(bitmap1), x - 50, CurrentY, 70, 70);

                            string qrcordLin = "https://th.parcel-service.example/th/terms-and-conditions-of-carriage";
                            Bitmap bitmap3 = new Bitmap(ByteToBmp(QRCoder.GenerateQrCodePayIn(qrcordLin)));
                            // The two codes sit 115 apart, at x − 50 and x + 65. For a heading 100
                            // wide, x is 50, so the codes start at 0 and 115 and the second ends
                            // at 185, inside the 200 edge.
                            graphicsPDF.DrawImage(ToXImage(bitmap3), x + 65, CurrentY, 70, 70);
                            // This advance is 65 while the codes are 70 high. The following lines
                            // rely on the two extra line steps to clear the images.
                            CurrentY = CurrentY + 65;
                            CurrentY = CurrentY + normalFontHeight;

                            CurrentY = CurrentY + normalFontHeight;
                            conName = "ติดตามสถานะพัสดุ";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            // Each caption is centred on its own width and then shifted by the
                            // same −50 or +65 used for its code.
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x - 50, CurrentY);

                            conName = "ข้อกำหนดเงื่อนไข";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 65, CurrentY);

                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            // The sender signature line, the bracket line and Thank You are each
                            // centred on their own widths, one step apart.
                            conName = "ลงชื่อ___________________________________________ ผู้ส่ง";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            conName = "      (                                                    )";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);
                            CurrentY = CurrentY + normalFontHeight;
                            conName = "Thank You";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);

                            CurrentY = CurrentY + normalFontHeight;
                            conName = "---------------------------------------------------------------------------------------";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);
                        }

                        // The survey service is asked on every last page built, copies included,
                        // and the coupon only appears when both the feature flag and the service
                        // allow it.
                        NpsService _npsService = new NpsService();
                        // Because && stops at a false operand, the survey service is only called
                        // when the NpsSurvey feature is active.
                        if (FeatureSettingExtensions.FeatureActive(FeatureNames.NpsSurvey) && _npsService.NpsSurvey(2, custTel, ReceiptNo))
                        {
                            QRCoder _qrCoder = new QRCoder();
                            // The QR content comes from NpsCommon.QrCodeUrl, a shared value, so
                            // every receipt built in the same run encodes the same link until that
                            // value changes.
                            Bitmap qrCode = _qrCoder.GenerateQrCodeNPS(NpsCommon.QrCodeUrl);
                            // If there is no QR image or no end date, the whole coupon block is
                            // skipped. Otherwise EndDate.Value below would throw.
                            if (qrCode != null && NpsCommon.EndDate != null)
                            {
                                CurrentY += 30;
                                conName = "---------------------------------------------------------------------------------------";
                                // x still holds the centred position of the last drawn text, so
                                // this separator is offset from that.
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);

                                // Thai fonts of 14, 12 and 8 points set the coupon heading, body
                                // lines and small print; they are resolved through the font
                                // resolver set up for PDF.
                                XFont normalFont19 = new XFont("Noto Sans Thai", 14, XFontStyle.Bold, font_options);
                                XFont normalFont20 = new XFont("Noto Sans Thai", 12, XFontStyle.Bold, font_options);
                                XFont normalFont17 = new XFont("Noto Sans Thai", 8, XFontStyle.Bold, font_options);

                                CurrentY = CurrentY + normalFontHeight;
                                CurrentY = CurrentY + normalFontHeight;
                                conName = "รับคูปองแทนเงินสด";
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont19).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont19, BlackBrush, x, CurrentY);

                                // The figure is drawn in a 44-point face 10 below CurrentY, and
                                // the word after it is placed at x + 50 whatever the figure's
                                // width. For example, if the figure measures 40 wide, x is 80 and
                                // the word starts at 130.
                                XFont normalFont21 = new XFont("Arimo", 44, XFontStyle.Bold, font_options);
                                CurrentY = CurrentY + normalFontHeight + 20;
                                conName = "30";
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont21).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont21, BlackBrush, x, CurrentY + 10);
                                graphicsPDF.DrawString("บาท", normalFont20, BlackBrush, x + 50, CurrentY + 5);

                                // The minimum-spend line steps normalFontHeight + 12 below the
                                // large figure and uses the 8-point face.
                                CurrentY = CurrentY + normalFontHeight + 12;
                                conName = "สำหรับการจัดส่งขั้นต่ำ 100 บาท";
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont17).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont17, BlackBrush, x, CurrentY);

                                // The QR code is drawn at the position before the next advance, so
                                // it sits under the minimum-spend line. The following +70 step
                                // clears its 75 height.
                                int currentY = CurrentY;
                                graphicsPDF.DrawImage(ToXImage(qrCode), CurrentX + 60, currentY, 75, 75);

                                CurrentY = CurrentY + normalFontHeight + 70;
                                conName = "เมื่อแสดงความคิดเห็น";
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont20).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont20, BlackBrush, x, CurrentY);

                                CurrentY = CurrentY + normalFontHeight + 3;
                                conName = "ผ่าน QR Code นี้";
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont20).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont20, BlackBrush, x, CurrentY);

                                CurrentY = CurrentY + normalFontHeight + 4;
                                // EndDate is formatted with th-TH, so the month is abbreviated in
                                // Thai and the two-digit year is taken from the Buddhist calendar.
                                conName = "วันนี้ – " + NpsCommon.EndDate.Value.ToString("dd MMM yy", new CultureInfo("th-TH"));
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont17).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont17, BlackBrush, x, CurrentY);

                                CurrentY = CurrentY + normalFontHeight;
                                CurrentY = CurrentY + normalFontHeight;
                                conName = "---------------------------------------------------------------------------------------";
                                len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                                x = (rightMargin - len) / 2;
                                graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);
                            }
                        }

                        // The third dynamic image sits outside the footer branch, so copies and
                        // remark receipts get it too.
                        if (FeatureSettingExtensions.FeatureActive(FeatureNames.DynamicReceipt) && DynamicReceiptCommon.PicPosition03 != null)
                        {
                            CurrentY = CurrentY + 10;
                            graphicsPDF.DrawImage(ToXImage(DynamicReceiptCommon.PicPosition03), CurrentX, CurrentY, 200, 125);

                            CurrentY = CurrentY + 140;
                            conName = "---------------------------------------------------------------------------------------";
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);
                        }

                        var canceledRemark = string.Empty;
                        var canceledBy = string.Empty;
                        var canceledOn = string.Empty;
                        var receivedType = string.Empty;

                        // The cancellation notes are drawn for any canceled head, original or
                        // copy, after every other footer including the third image.
                        if (saveReceiptHead.canceled)
                        {
                            canceledRemark = saveReceiptHead.canceledRemark;
                            canceledBy = saveReceiptHead.canceledBy;
                            canceledOn = saveReceiptHead.canceledDate;
                            receivedType = saveReceiptHead.receivedType;

                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            // A row of hashes sets the cancellation block apart; it is centred
                            // like the dash rules with the same 4-point nudge.
                            conName = "############################################################################################";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x + 4, CurrentY);

                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + 10;
                            // Fonts change to 20, 11 and 12 here, but the line step stays
                            // normalFontHeight from the 9pt measurement. Larger lines get only the
                            // fixed +10 and +2 padding.
                            normalFont = new XFont("TH SarabunPSK", 20, XFontStyle.Bold, font_options);
                            conName = "*ใบเสร็จรับเงินนี้ถูกยกเลิกแล้ว*";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            // The large notice is centred on its width measured in the 20-point
                            // face.
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, x, CurrentY);

                            normalFont = new XFont("TH SarabunPSK", 11, XFontStyle.Bold, font_options);
                            CurrentY = CurrentY + normalFontHeight;
                            CurrentY = CurrentY + normalFontHeight;
                            // The reason, the canceller and the payment type all start at
                            // CurrentX; their measured centring is not used for placement.
                            conName = "เหตุผล/สาเหตุ : " + canceledRemark;
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);

                            normalFont = new XFont("TH SarabunPSK", 12, XFontStyle.Bold, font_options);
                            CurrentY = CurrentY + normalFontHeight + 2;
                            // canceledOn is a string and is printed inside the brackets exactly as
                            // stored.
                            conName = "ยกเลิกโดย : " + canceledBy + " [" + canceledOn + "]";
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);

                            CurrentY = CurrentY + normalFontHeight + 2;
                            // This prints the head's raw receivedType, not the renamed label shown
                            // on the payment line.
                            conName = "ชำระเงินด้วย : " + receivedType;
                            len = Convert.ToInt32(graphicsPDF.MeasureString(conName, normalFont).Width);
                            x = (rightMargin - len) / 2;
                            graphicsPDF.DrawString(conName, normalFont, BlackBrush, CurrentX, CurrentY);
                        }
                    }

                    // The export folder is fixed and created on first use.
                    if (!Directory.Exists(@"D:\POS\ExportReceipt\"))
                        Directory.CreateDirectory(@"D:\POS\ExportReceipt\");

                    string ExportPath = @"D:\POS\ExportReceipt\" + ReceiptNo + ".pdf";
                    // An original is saved as "<receipt>-<page>.pdf". A copy is saved as
                    // "<receipt> - <page>-Copy.pdf", with spaces around the first dash. Reprints
                    // of the same page and status overwrite the earlier file.
                    if (ReceiptStatus.Trim() == "")
                        ExportPath = @"D:\POS\ExportReceipt\" + ReceiptNo + "-" + page.ToString() + ".pdf";
                    else
                        ExportPath = @"D:\POS\ExportReceipt\" + ReceiptNo + " - " + page.ToString() + "-Copy.pdf";

                    // The file is deleted first so a reprint replaces the earlier export instead
                    // of failing on an existing file.
                    if (File.Exists(ExportPath))
                    {
                        File.Delete(ExportPath);
                    }
                    // Save writes the whole document, so every page already added to pdf also ends
                    // up in this file, not just the page built by this call.
                    pdf.Save(ExportPath);
                    // The log entry records the receipt number and the full path each time a page
                    // is saved.
                    log.Info($"Saved Receipt No. {ReceiptNo} to path: {ExportPath}");

                    // Printing runs only when is_print is true; with false the page is just saved.
                    if (is_print == true)
                    {
                        // Printing reads the file just saved, so it only runs after Save succeeds.
                        // A failing Save skips printing through the catch.
                        Print(ExportPath);
                        log.Info($"Print Receipt No. {ReceiptNo} from path: {ExportPath}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions end here after being logged, so the caller gets no signal that the
                // page was not saved or printed.
                log.Error("Print Receipt PDF Error : " + ex.ToString());
            }
            finally
            {
                // The document is disposed on every path: after a normal save, when the null check
                // skips all drawing, and after a logged error. Callers must not touch pdf after
                // this method returns.
                pdf.Dispose();
                pdf.Close();
            }
        }
    }
}
