/*
 * Runs the program's PDF writers, printing, reports and back-end clients against a local HTTP
 * listener or Backend.Server, then checks the requests they sent and the text or page sizes of the
 * PDFs they wrote. Client tests wrap their call in Serve, which answers each request with one
 * fixed reply and hands back what was asked. Printing tests find their output in the cups-pdf
 * folder by write time, after the call, and poll because printing finishes later than the call
 * returns. Tests share the program's static state (Master, PDF, ScanCompleteDto), so each sets
 * what it reads before calling, and some reset it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using WinPos.Common;
using WinPos.Function;
using WinPos.Models;
using WinPos.Models.SOP;
using WinPos.Views;
using Newtonsoft.Json;
using System.Windows.Forms;
using Xunit;

namespace WinPos.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so the constructor below runs before each one.
    /// </summary>
    public class FunctionTests
    {
        public FunctionTests()
        {
            // Several request paths checked below carry this branch id, such as
            // "/PrintReceipt/TH0001?".
            Master.oProfile.branchId = "TH0001"; // the stand-in's branch
            // Keeps an existing profile; a new empty one is created only when none has been loaded
            // yet.
            Master.oMasterData.Profile = Master.oMasterData.Profile ?? new Profile();
        }

        // Answers the back end's address (App.config's 127.0.0.1:18080) with `reply` while `call` runs; gives back
        // each request as "METHOD url body".
        private static List<string> Serve(string reply, Action call)
        {
            // The listener is only open inside this block, so any request the call makes after it
            // returns is not seen.
            using (Listener listener = new Listener(reply, Backend.Server.DefaultPort))
            {
                call();
                // ToList reads the requests here, before the listener is disposed at the end of
                // the block.
                return listener.Requests.Select(r => r.Method + " " + r.Url + " " + r.Body).ToList();
            }
        }

        [Fact]
        public void PdfIsPrintedOnTheReceiptPrinterOnPaperWiderThanItsFirstPage()
        {
            // The SCL slip is a 210 x 210 point page: PDF.Print (through the Spire.Pdf replacement)
            // prints it to the receipt printer on a custom paper of (210 + 50) x 210 hundredths of an
            // inch, which is 187 x 151 points.
            string file = @"D:\POS\ExportSCLQrCode\" + DateTime.Now.ToString("yyyyMMdd") + @"\SCL0002.pdf";
            // Writes the SCL QR slip into the dated ExportSCLQrCode folder named in file, which
            // both the text check and the print below read.
            new PDF().PrintSCLQrCode("PDF", "SCL0002", "13/12/2026 10:00");
            string text = PdfText(file);
            Assert.Contains("SCL0002", text);
            Assert.Contains("13/12/2026 10:00", text);
            // Print sends to Master.oPrinter.Receipt, so that printer must be set first.
            Master.oPrinter.Receipt = "PDF";
            // CUPS_PDF_OUT, where set, moves the folder that cups-pdf writes into.
            string folder = Environment.GetEnvironmentVariable("CUPS_PDF_OUT") ?? "/var/spool/cups-pdf/out";
            // Pages that earlier tests sent may still be coming out: this page is the first after the queue is empty.
            for (int i = 0; i < 100 && Process.Start(new ProcessStartInfo("lpstat", "-o") { RedirectStandardOutput = true, UseShellExecute = false }).StandardOutput.ReadToEnd().Length > 0; i++)
                System.Threading.Thread.Sleep(200);
            // Taken only after the queue has drained, so the file search below matches only this
            // job's output.
            DateTime start = DateTime.Now;

            PDF.Print(file);

            // Polls up to 100 times at 200 ms, about 20 seconds, until pdfinfo reports a page
            // size; a file still being written gives output without it, and the loop keeps trying.
            string info = "";
            for (int i = 0; i < 100 && !info.Contains("Page size"); i++)
            {
                System.Threading.Thread.Sleep(200);
                // The earliest PDF written since start is taken, which is this job's page.
                FileInfo printed = new DirectoryInfo(folder).GetFiles("*.pdf").Where(f => f.LastWriteTime >= start).OrderBy(f => f.LastWriteTime).FirstOrDefault();
                if (printed != null)
                    info = Process.Start(new ProcessStartInfo("pdfinfo", "\"" + printed.FullName + "\"") { RedirectStandardOutput = true, UseShellExecute = false }).StandardOutput.ReadToEnd();
            }
            // Exactly one page, with the newline stopping a count such as 10 from matching.
            Assert.Matches(@"Pages:\s+1\n", info);
            // The width may carry decimals; only the height's leading 151 is matched.
            Assert.Matches(@"Page size:\s+187(\.\d+)? x 151", info);
        }

        private static string PdfText(string file)
        {
            // The "-" argument makes pdftotext write the text to standard output; the path is
            // quoted because it holds backslashes and may hold spaces.
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            // Standard output is read to its end before WaitForExit, so a full pipe cannot leave
            // the child blocked while this waits.
            string text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return text;
        }

        /// <summary>
        /// A complete receipt head reused by the receipt tests: 50 due and 100 received.
        /// </summary>
        private static SaveReceiptHead ReceiptHead()
        {
            return new SaveReceiptHead { companyName = "Parcel Co", branchName = "สาขาทดสอบ", address1 = "1 Road", address2 = "Bangkok", postalCode = "10110", taxId = "0105", telephone = "021", printedTimes = "1",
                userId = "U1", userName = "Clerk", receiptStaff = "U1", receivedType = "เงินสด", custName = "Somsri", custTelephone = "089", custAddress = "2 Road",
                custDistrict = "D", custAmphur = "A", custProvince = "P", custPostalCode = "10120", custTaxId = "", custBranchName = "", receiptDate = new DateTime(2026, 12, 13), totalAmount = 50, totalReceived = 100 };
        }

        /// <summary>
        /// One consignment, CN0001, with one detail line of 50 for one item.
        /// </summary>
        private static List<SaveReceiptDetail> ReceiptDetails()
        {
            return new List<SaveReceiptDetail>
            {
                new SaveReceiptDetail { consignmentNo = "CN0001", recipientName = "Somchai", qty = 1, shipmentType = "NORMAL", remark = "", codAmount = "0", codAccount = "", deliveryRoute = "R1", estDelDate = "14/12/2026",
                    detail = new List<detail> { new detail { receiptNo = "R0001", itemNo = 1, desc = "Box S", amount = 50, qty = 1 } } }
            };
        }

        [Fact]
        public void ReceiptPdfIsWrittenWithTheReceiptsText()
        {
            // The test expects the receipt PDF named from the receipt number with a "-1" suffix.
            string file = @"D:\POS\ExportReceipt\R0001-1.pdf";
            // CreateReceiptPDFMultiPage reads the receipt number and status from these static
            // fields, so they are set before it runs.
            PDF.ReceiptNo = "R0001";
            PDF.ReceiptStatus = "";
            List<SaveReceiptDetail> details = ReceiptDetails();
            // 21.5 gives the total a satang part, so the amount in words ends in fifty satang.
            details[0].detail[0].amount = 21.5;
            new PDF().CreateReceiptPDFMultiPage(new PdfSharp.Pdf.PdfDocument(), false, new SaveReceiptProfile { branchName = "สาขาทดสอบ", branchId = "TH0001", mobile1 = "081", operatingDate = "13/12/2026" },
                ReceiptHead(), details, null, null, new List<string> { "CN0001" }, 1, 1, true);

            string text = PdfText(file);
            Assert.Contains("CN0001", text);
            Assert.Contains("สาขาทดสอบ", text);
            // The total in words: baht then satang, without "ถ้วน" (exactly), which only a whole amount takes.
            Assert.Contains("ยี่สิบเอ็ดบาทห้าสิบสตางค์", text);
        }

        [Fact]
        public void TaxInvoicePdfIsWrittenWithTheInvoicesText()
        {
            string file = @"D:\POS\ExportTaxInvoice\T0001.pdf";
            // PDF.TaxInvoice names its file from this static field, matching the file path above.
            PDF.TaxInvoiceNo = "T0001";
            PDF.ReceiptStatus = "";
            PDF.TaxInvoice(false, false,
                new TaxInvoice { taxInvoiceNo = "T0001", companyName = "Parcel Co", branchName = "สาขาทดสอบ", address1 = "1 Road", address2 = "Bangkok", postalCode = "10110", taxId = "0105", telephone = "021",
                    printedTimes = "1", userId = "U1", userName = "Clerk", receiptStaff = "U1", receivedType = "เงินสด", custName = "บริษัท ลูกค้า", custIdCard = "", custBranchName = "", custAddress = "2 Road",
                    custDistrict = "D", custAmphur = "A", custProvince = "P", custPostalCode = "10120", custTaxId = "0106", custTelephone = "022", taxInvoiceDate = new DateTime(2026, 12, 13), totalAmount = 50, isFullReceipt = true },
                new List<TaxInvoiceDetail> { new TaxInvoiceDetail { consignmentNo = "CN0002", productId = "BOX", itemNo = "1", desc = "Box S", amount = 50, sealNo = "", discount = "0" } },
                new List<MemberDetail>());

            string text = PdfText(file);
            Assert.Contains("T0001", text);
            Assert.Contains("บริษัท ลูกค้า", text);
            Assert.Contains("P 10120", text); // the customer's postal code, not the company's
        }

        [Fact]
        public void ReceiptFetchedFromTheBackEndComesOutOnThePdfPrinter()
        {
            // Same cups-pdf folder as the first printing test, overridable through CUPS_PDF_OUT.
            string folder = Environment.GetEnvironmentVariable("CUPS_PDF_OUT") ?? "/var/spool/cups-pdf/out";
            // One second before the call, so a PDF stamped just before this point is still counted
            // by the LastWriteTime check below.
            DateTime start = DateTime.Now.AddSeconds(-1);
            // The reply is serialized from the same PrintReceipt model the client reads it back
            // into.
            string reply = JsonConvert.SerializeObject(new PrintReceipt { profile = new SaveReceiptProfile { branchName = "สาขาทดสอบ", branchId = "TH0001", mobile1 = "081", operatingDate = "13/12/2026" },
                receiptHead = ReceiptHead(), receiptDetail = ReceiptDetails() });
            using (Printer printer = new Printer())
            {
                PrintReceipt receipt = null;
                List<string> requests = Serve(reply, () => receipt = printer.PrintReceipt("R0001", "U1", "PC1"));
                // The receipt's parameters follow the "?" as a query string on a GET.
                Assert.StartsWith("GET /serverless/Print/PrintReceipt/TH0001?", requests[0]);
                // Printed from the fetched receipt; the parts the reply did not carry, such as the
                // tax invoice and loyalty detail, keep their deserialized defaults.
                printer.PrintReceiptMultiPage("PDF", "", "R0001", receipt.profile, receipt.receiptHead, receipt.receiptDetail, "", receipt.TaxInvoice, receipt.taxInvoiceDetail, receipt.loyaltyDetail, true);
            }

            string text = "";
            // Polls for up to about 20 seconds until the concatenated text of every PDF written
            // since start holds the receipt number.
            for (int i = 0; i < 100 && !text.Contains("R0001"); i++)
            {
                System.Threading.Thread.Sleep(200);
                text = string.Concat(new DirectoryInfo(folder).GetFiles("*.pdf").Where(f => f.LastWriteTime >= start).Select(f => PdfText(f.FullName)));
            }
            Assert.Contains("R0001", text);
            Assert.Contains("CN0001", text);
        }

        [Fact]
        public void DailyRevenueReportIsFilledFromTheReply()
        {
            ResDailyRevenueReportModel report = null;
            // The reply's "informaionDetail" key is spelled as the model's property, which is what
            // lets it fill.
            List<string> requests = Serve("{\"informaionDetail\":{\"detail\":[{\"consignmentNo\":\"CN0003\",\"qty\":2}]}}",
                () => report = new Report().GetReportDailyRevenue(new DateTime(2026, 12, 1), new DateTime(2026, 12, 13)));

            Assert.StartsWith("GET /serverless/Report/ReportDailyRevenue/TH0001?", requests[0]);
            // Dates go in the query as yyyyMMdd.
            Assert.Contains("dateFrom=20261201", requests[0]);
            Assert.NotNull(report.informaionDetail);
        }

        [Fact]
        public void PickUpManifestStatusesAndConsignmentInfoAreSent()
        {
            // StartSOPLScanComplete reads its batch and statuses from this static, so it is filled
            // before the call.
            ScanCompleteDto.PrintPickupManifest = new PrintPickupManifestModel
            {
                BatchNo = "BATCH01",
                SendConsignmentInfo = true,
                SyncStatuses = new List<SyncStatusRequest> { new SyncStatusRequest { consignments = "CN0004", routeCode = "R1", linehualRoute = "L1" } }
            };
            List<string> requests = Serve("{\"resultCode\":\"200\"}", () => new frmMain().StartSOPLScanComplete());

            // The trailing space in each StartsWith pins the path's end, since Serve puts a space
            // between the URL and the body; the status sync is sent before the consignment info.
            Assert.StartsWith("POST /posweb/pos/v2/sync-status-to-telsavia ", requests[0]);
            Assert.Contains("CN0004", requests[0]);
            Assert.StartsWith("POST /serverless/MDE/ConsignmentInfo ", requests[1]);
            Assert.Contains("BATCH01", requests[1]);
        }
    
        [Fact]
        public void MdeExportFromTheMainWindowWritesTheWorkbookAndTheSorterFile()
        {
            // A fresh folder, so files from an earlier run cannot satisfy the checks.
            string folder = Path.Combine(Path.GetTempPath(), "mde" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string date = DateTime.Now.ToString("yyyyMMdd");
            int rows = -1;
            object amount = null;
            // The menu click below blocks in modal loops, so this timer drives the dialogs that
            // open meanwhile.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                // Only the topmost open form is handled on each tick.
                Form top = Application.OpenForms.Cast<Form>().Last();
                // rows < 0 makes search and export happen once; on a later tick the same screen is
                // closed instead.
                if (top is frmEODExport export && rows < 0)
                {
                    ((Button)export.Controls.Find("btnSearch", true)[0]).PerformClick();
                    DataGridView grid = (DataGridView)export.Controls.Find("dgvShipmentForBatch", true)[0];
                    (rows, amount) = (grid.Rows.Count, grid.Rows.Cast<DataGridViewRow>().FirstOrDefault()?.Cells["amount"].Value);
                    Button exportButton = (Button)export.Controls.Find("btnExportMDE", true)[0];
                    // BeginInvoke lets this tick return before the export click opens its own
                    // dialogs, which later ticks answer.
                    export.BeginInvoke((Action)exportButton.PerformClick);
                }
                else if (top is frmEODExport done)
                    done.Close();
                else if (top.GetType().Name == "DialogForm")
                {
                    ((FolderBrowserDialog)top.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(top)).SelectedPath = folder;
                    // The folder browser's form holds its FolderBrowserDialog in the private owner
                    // field; the path is set there before the dialog is accepted.
                    top.DialogResult = DialogResult.OK;
                }
                else if (top is frmShowDialogInformation information)
                    information.DialogResult = DialogResult.OK;
            };

            FormsTests.WithBackend(() =>
            {
                // Surcharge 98.69 plus VAT 1.31 gives the 100.00 amount asserted below; package 2
                // has no sizes of its own, only type S.
                new Shipment().SaveShipment(new SaveShipmentRq { branchId = "B001", shipment = new SaveShipment { consignmentNo = "CN0005", serviceCode = "ND", qty = 1, weight = 1.5, surcharge = 98.69, totalVat = 1.31 },
                    packageDetail = new List<SavePackageDetail> { new SavePackageDetail { packageNo = 1, weight = 1.5, breadth = 30, length = 30, height = 30 }, new SavePackageDetail { packageNo = 2, packageType = "S" } } });
                using (var pst = new frmPST()) FormsTests.Answer(() => pst.ShowDialog()); // start-up, as program.cs runs it
                using (frmMain main = new frmMain())
                {
                    main.Show();
                    timer.Start();
                    main.MainMenuStrip.Items["mnuEODExport"].PerformClick();
                    // Reached only after the export screen opened by the menu has closed.
                    timer.Stop();
                }
            });

            string branch = Master.oProfile.branchId;
            // Listed at its amount with its VAT; the SWB line's CBM from the packages' sizes (30 x 30 x 30 cm, and size S's box 20 x 30 x 10).
            Assert.Equal((1, 100.0), (rows, Math.Round(Convert.ToDouble(amount), 2)));
            // The workbook is named branch-MDE-date.xls in the chosen folder.
            using (OfficeOpenXml.ExcelPackage workbook = new OfficeOpenXml.ExcelPackage(new FileInfo(folder + "\\" + branch + "-MDE-" + date + ".xls")))
                Assert.Equal("CN0005", workbook.Workbook.Worksheets["Consignments"].Cells["B2"].Text);
            // The CBM is 30 x 30 x 30 cm = 0.027 m³ plus size S's 20 x 30 x 10 cm = 0.006 m³,
            // giving 0.033; the line starts with CRLF and empty fields sit between the tabs.
            Assert.Equal("\r\nCN0005\t\t\tND\t1\t1.5\t0.033\r\n", File.ReadAllText(folder + "\\" + "SWB_" + branch.ToUpper() + "_" + date + ".txt"));
        }

        [Fact]
        public void ETaxListsTheDaysInvoices()
        {
            // Checks only the status code of the reply to GetTempToETax.
            FormsTests.WithBackend(() => Assert.Equal("200", new EOD().GetTempToETax().status.statusCode));
        }

        [Fact]
        public void PickUpManifestOfABatchIsExportedWithItsShipmentsAndBags()
        {
            // The stand-in's batch BT0001261130001 (data/batches.json): one shipment outside a bag, one bag of two. The report goes through
            // the CrystalDecisions stand-in: its preview is closed, then ExportToDisk writes the PDF. The statuses and the batch's consignment info are sent.
            string pdf = Directory.GetCurrentDirectory() + "\\ExportPDF/PICKEDUP-BT0001261130001-TH0001.pdf";
            // Removed first so only a PDF written by this run can pass the text checks.
            File.Delete(pdf);
            Timer close = new Timer { Interval = 200 };
            // Each tick closes the report preview, if open, which lets the export to disk go on.
            close.Tick += (s, e) => Application.OpenForms.OfType<frmPreviewPrint>().FirstOrDefault()?.Close();
            close.Start();
            var backend = new Backend.Server();
            backend.Start();
            // Answer closes any message box; an empty list means the manifest printed without one.
            try { Assert.Empty(FormsTests.Answer(() => new Printer().PrintPickUpManifest("BT0001261130001", true, true, true))); }
            finally { backend.Stop(); }
            close.Stop();

            // The server's stored batch gains ediSent once the batch's consignment info reaches
            // it.
            Assert.NotNull(backend.Store.Find("batch", "BT0001261130001")["ediSent"]);

            string text = PdfText(pdf);
            Assert.Contains("con_no: TH000126113000001", text);
            Assert.Contains("con_no: BG0001261130001", text);
            Assert.Contains("sum_shipment: 3", text);
            Assert.Contains("sum_boxes: 6", text);
            // One status per package of the shipment (1 of 2, 2 of 2), then one for the bag.
            Assert.Equal(new[] { "BATCH BT0001261130001 TH000126113000001 1 2 BKK02", "BATCH BT0001261130001 TH000126113000001 2 2 BKK02", "BATCH BT0001261130001 BG0001261130001" },
                ScanCompleteDto.PrintPickupManifest.SyncStatusSOPLRequest.SyncStatusSOPLDetailLists.Select(d => "BATCH " + d.BatchNumber + " " + d.ConsignmentBarcode));
        }

        // One call of each back-end client: the request it makes and the reply it reads.

        [Fact]
        public void LoyaltyCustomerIsLookedUp()
        {
            ResSearchCustomerLoyaltyModel result = null;
            List<string> requests = Serve("{\"ResultCode\":\"200\",\"CustomerDetailList\":[{\"ActiveStatus\":\"A\"}]}",
                () => result = new Loyalty().GetCustomerLoyalty(new ReqSearchCustomerLoyaltyModel()));
            // The loyalty look-up is a POST, though it only reads.
            Assert.StartsWith("POST /loyalty/RALRIVEX_Customer_Details ", requests[0]);
            Assert.Equal("A", result.CustomerDetailList[0].ActiveStatus);
        }

        [Fact]
        public void MemberIsSaved()
        {
            SaveMemberRs result = null;
            List<string> requests = Serve("{\"statusCode\":\"200\"}", () => result = new Member().SaveMember(new SaveMemberRq()));
            Assert.StartsWith("POST /serverless/Shipment/SaveMember ", requests[0]);
            Assert.Equal("200", result.statusCode);
        }

        [Fact]
        public void SenderHistoryIsSaved()
        {
            ResSaveSenderHistoryModel result = null;
            List<string> requests = Serve("{\"statusCode\":\"200\"}", () => result = new Function.MasterData().SaveSenderHistory(new ReqSaveSenderHistoryModel()));
            Assert.StartsWith("POST /serverless/MasterData/SaveSenderHistory ", requests[0]);
            Assert.Equal("200", result.statusCode);
        }

        [Fact]
        public void StockProductsAreListed()
        {
            ResGetProductByShopCodeModel result = null;
            // The shop code goes in the path, not the query.
            List<string> requests = Serve("{\"order\":{\"minOrderAmount\":500}}", () => result = new StockOrder().GetProductByShopCode("TH0001"));
            Assert.StartsWith("GET /serverless/Stock/GetProductByShopCode/", requests[0]);
            Assert.Equal(500, result.order.minOrderAmount);
        }

        [Fact]
        public void WithholdingTaxDetailIsSearched()
        {
            ResGetTaxDetailModel result = null;
            List<string> requests = Serve("{\"detail\":[{\"custTaxId\":\"0105\"}]}", () => result = new WHT().SearchTaxDetail(new ReqGetTaxDetailModel()));
            Assert.StartsWith("POST /serverless/WithHoldingTax/SearchTaxDetail ", requests[0]);
            Assert.Equal("0105", result.detail[0].custTaxId);
        }

        [Fact]
        public void SclCapacityIsReserved()
        {
            ResUpdateTransactionCapacityModel result = null;
            List<string> requests = Serve("{\"item1\":200,\"item2\":\"OK\"}",
                () => result = new SCL().UpdateTransactionCapacity(new ReqUpdateTransactionCapacityModel { branch = "TH0001", status = "Reserve", pkg = 2 }));
            // The capacity reservation is sent to the CMS scan path.
            Assert.StartsWith("POST /cms/v1/scanqrcode ", requests[0]);
            Assert.Equal(200, result.item1);
        }

        [Fact]
        public void CutoffIsSaved()
        {
            ResSaveCutoffDeviceModel result = null;
            List<string> requests = Serve("{\"cutoffTime\":\"18:00\"}", () => result = new Cutoff().SaveCutoffDevice(new ReqSaveCutoffDeviceModel()));
            // The cutoff is saved with PUT.
            Assert.StartsWith("PUT /serverless/Cutoff/SaveCutoffDeviceV2 ", requests[0]);
            Assert.Equal("18:00", result.cutoffTime);
        }

        [Fact]
        public void ClubMemberIsRegistered()
        {
            Models.FirstMile.ResRegisMember result = null;
            List<string> requests = Serve("{\"code\":\"200\"}",
                () => result = new Firstmile().MemberServiceRegis(new Models.FirstMile.ReqRegisMember { mobileNo = "0812345678" }));
            Assert.StartsWith("POST /firstmile/members/register ", requests[0]);
            // The mobile number is carried in the request body.
            Assert.Contains("0812345678", requests[0]);
            Assert.Equal("200", result.code);
        }

        [Fact]
        public void EdcPaymentIsSavedAndMarkedOnTheReceipt()
        {
            bool saved = false;
            // One call makes two requests, the save and then the update, and Serve answers both
            // with the same reply.
            List<string> requests = Serve("{\"statusCode\":\"200\"}", () => saved = new EDCRabbit().SaveEDCRabbitTransaction(7, "00", "APPROVED", "VISA", "4111",
                "INV1", 120, "TID1", "", "REF1", "APP1", "00", "M1", "", "", "", 0, null, "TX1"));
            Assert.True(saved);
            Assert.StartsWith("POST /serverless/Shipment/SaveEDCTran ", requests[0]);
            Assert.StartsWith("PUT /serverless/Shipment/UpdateEDCRabbitReq ", requests[1]);
            // The invoice number is written onto the shared receipt as well.
            Assert.Equal("INV1", Master.oReceipt.edc_rabbit_invoice_number);
            // Resets the shared receipt so later tests do not see this invoice number.
            Master.oReceipt = new Master.Receipt();
        }
}
}
