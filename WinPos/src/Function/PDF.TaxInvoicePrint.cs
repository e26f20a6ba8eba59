/*
 * Builds a tax invoice as one PDF document per page, then uploads the resulting page files to the
 * server API. The public entry stores the status and invoice number in fields and runs the page
 * loop. It then reads _maxPageTaxInvoice, which the loop leaves set, to know how many page files
 * to look for. Pages are split by distinct consignment number. Each page's slice is passed to
 * CreateTaxInvoicePDFMultiPage with the page number, page count and last-page flag, which are also
 * kept in fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data;
using PdfSharp.Pdf;
using WinPos.Models;
using System.Configuration;
using WinPos.Log;
using WinPos.Common;
using System.Collections;
using System.Net;

namespace WinPos.Function
{
    partial class PDF : IDisposable
    {
        /// <summary>
        /// Failures here are logged and shown in a message box but not rethrown, so the caller
        /// still goes on to its upload loop.
        /// </summary>
        private void ProcessPrintTaxInvoiceMultiPagePDF(string printerName, string logoPath, string receiptNo, TaxInvoice taxInvoice, List<TaxInvoiceDetail> taxInvoiceDetails, List<MemberDetail> memberDetails)
        {
            try
            {
                if (taxInvoiceDetails != null && taxInvoiceDetails.Count > 0)
                {
                    int _maxPage = 1;
                    int _Page2 = 0;
                    // Pages hold up to 100 distinct consignments each, so they are counted too.
                    int consignmentCount = taxInvoiceDetails.Select(x => x.consignmentNo).Distinct().Count();
                    if (consignmentCount > ConstantCenter.MaxConsignmentPerPage)
                    {
                        // With the remainder step this gives the ceiling of count over the
                        // per-page limit. With M per page and 2M+1 consignments, 2-1 gives 1, the
                        // remainder raises it to 2, and _maxPage becomes 3; exactly 2M gives 2
                        // pages.
                        _Page2 = (consignmentCount / ConstantCenter.MaxConsignmentPerPage) - 1;
                        if (consignmentCount % ConstantCenter.MaxConsignmentPerPage != 0)
                        {
                            _Page2++;
                        }
                    }
                    _maxPage = _maxPage + _Page2;

                    if (_maxPage > 0)
                    {
                        for (int i = 1; i <= _maxPage; i++)
                        {
                            // A new document is created for each page; the upload step later looks
                            // for one file per page number.
                            PdfSharp.Pdf.PdfDocument PDF = new PdfSharp.Pdf.PdfDocument();
                            bool _last = i == _maxPage ? true : false;
                            _pageTaxInvoice = i;

                            // Page i gets the distinct consignment numbers starting at position
                            // (i-1) times the limit, at most the limit of them, so the last page
                            // may hold fewer.
                            _conGroupPage = taxInvoiceDetails.Select(x => x.consignmentNo).Distinct().Skip((i - 1) * ConstantCenter.MaxConsignmentPerPage).Take(ConstantCenter.MaxConsignmentPerPage).ToList();

                            _maxPageTaxInvoice = _maxPage;
                            _isLastPage = _last;

                            CreateTaxInvoicePDFMultiPage(PDF, false, false, taxInvoice, taxInvoiceDetails, memberDetails,
                                                                                _conGroupPage, _pageTaxInvoice, _maxPageTaxInvoice, _isLastPage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error($"ProcessPrintReceiptMultiPagePDF Error : {ex?.ToString()}");
                MessageBox.Show("ไม่สามารถปริ้นท์ใบเสร็จได้ : " + ex?.ToString());
            }
        }

        public void PrintTaxInvoiceMultiPagePDF(string printerName, string logoPath, string taxInvoiceNo, string status, Boolean Print, TaxInvoice taxInvoice, List<TaxInvoiceDetail> taxInvoiceDetails, List<MemberDetail> memberDetails)
        {
            try
            {
                ReceiptStatus = status;
                TaxInvoiceNo = taxInvoiceNo;
                ProcessPrintTaxInvoiceMultiPagePDF(printerName, logoPath, taxInvoiceNo, taxInvoice, taxInvoiceDetails, memberDetails);


                // Loops over the page count set by ProcessPrintTaxInvoiceMultiPagePDF; that field
                // is only assigned when there are detail rows.
                for (int i = 1; i <= _maxPageTaxInvoice; i++)
                {
                    string checkfile;

                    // A blank status means the original; any other status picks the file with the
                    // -Copy suffix.
                    if (status.Trim() == "")
                        checkfile = @"D:\POS\ExportTaxInvoice\" + TaxInvoiceNo + "-" + i + ".pdf";
                    else
                        checkfile = @"D:\POS\ExportTaxInvoice\" + TaxInvoiceNo + "-" + i + "-Copy.pdf";


                    // Page files that are not on disk are skipped without an error.
                    if (File.Exists(checkfile))
                    {

                        string refType = "TaxInvoice";
                        using (WebAPIUtil _workerAPI = new WebAPIUtil())
                        {
                            Hashtable parameterForm = new Hashtable();
                            parameterForm.Add("branchId", Models.Master.oProfile.branchId);
                            // refNo is the invoice number plus the page suffix, without the Copy
                            // marker, for both variants.
                            parameterForm.Add("refNo", TaxInvoiceNo + "-" + i);
                            parameterForm.Add("refType", refType);
                            parameterForm.Add("printedBy", Models.Master.oUser.UserID);

                            HttpStatusCode _resultUploadFile = _workerAPI.WebApiUploadFile(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Shipment", "SaveTempPDF", ConfigurationManager.AppSettings["ExportTaxInvoice"].ToString(), TaxInvoiceNo + "-" + i, parameterForm);
                            // Any non-OK status stops the remaining pages; the catch below logs
                            // it, shows the message and rethrows to the caller.
                            if (!_resultUploadFile.Equals(HttpStatusCode.OK)) throw new Exception("ไม่สามารถ บันทึกข้อมูล PDF ที่ Server ได้");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                log.Error("PrintTaxInvoiceMultiPagePDF Sorry there is a problem printing" + Environment.NewLine + ex);
                MessageBox.Show(ex.Message);
                throw ex;
            }
        }
    }
}
