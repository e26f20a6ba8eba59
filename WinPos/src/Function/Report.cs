/*
 * Fetches branch reports from a web API and turns one day of end-of-day data into a multi-sheet
 * Excel workbook. Each fetch method fills a Hashtable with yyyyMMdd dates and any filter. It then
 * passes that table, the ApiUrl setting, the serverless id and key from Config and the signed-in
 * branch to WebAPIUtil.GetWebAPI, and returns the typed result. The two workbook methods share one
 * pipeline: get the response, copy each of its lists into a named DataTable in one DataSet, ask
 * the user for a folder, delete any earlier file, then load each table into its own sheet with
 * EPPlus and save. They differ in where the response comes from and in a few header texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Table;
using WinPos.Extensions;
using WinPos.Models;

namespace WinPos.Function
{
    /// <summary>
    /// Wraps the branch report calls to the web API and builds the end-of-day accounting workbook.
    /// It holds no resources of its own, so disposing it only sets a flag.
    /// </summary>
    class Report : IDisposable
    {
        /// <summary>
        /// Starts false and becomes true on the first Dispose(bool) call. Nothing else in the class
        /// reads it. It guards only the dispose body and does not stop the report methods from
        /// running after disposal.
        /// </summary>
        private bool disposedValue = false;
        /// <summary>
        /// One logger is shared by every instance. The A/C export methods use it to record where
        /// each file was written.
        /// </summary>
        private static readonly WinPos.Log.ILogService log = new WinPos.Log.FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This field is reused by several fetch methods, which overwrite it on each call. A shared
        /// instance should not run two fetches at once.
        /// </summary>
        Hashtable ht;
        /// <summary>
        /// Dates are formatted with this fixed culture so the yyyyMMdd digits are always Gregorian.
        /// The thread culture of the machine could use another calendar and shift the year the API
        /// receives.
        /// </summary>
        readonly CultureInfo enGB = new CultureInfo("en-US");
        private string json = string.Empty;
        /// <summary>
        /// Created once, when the type is first used. Each method below opens its own local Config
        /// in a using block, and that local hides this field inside the block. The id and key read
        /// in those methods therefore come from the local instance and not from this one.
        /// </summary>
        static readonly Config config = new Config();
        /// <summary>
        /// Nothing needs to be set up here. The culture object is built by its field initializer,
        /// and ht stays null until one of the fetches that assign the shared field has run.
        /// </summary>
        public Report()
        {
            
        }

        /// <summary>
        /// Follows the standard dispose pattern. The flag makes repeat calls do nothing, and there
        /// is no managed state to release yet.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The body runs once per instance. A second call finds the flag already set and
            // returns without doing anything, so calling Dispose twice is harmless.
            if (!disposedValue)
            {
                // disposing is true on the IDisposable path below. A finalizer path would pass
                // false, and managed objects must then be left alone because they may already have
                // been finalized.
                if (disposing)
                {
                    // Dispose managed state (managed objects).
                }

                // The flag is set whatever disposing was, so neither the managed path nor a
                // finalizer path repeats the cleanup later.
                disposedValue = true;
            }
        }

        /// <summary>
        /// This is an explicit interface implementation. Code holding a Report variable reaches it
        /// only through a cast to IDisposable or a using statement, because the method is not
        /// visible on the class itself.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // There is no finalizer, so this call only keeps the pattern intact if one is added
            // later.
            GC.SuppressFinalize(this);
        }

        #region GetReportDailyRevenue
        /// <summary>
        /// Fetches daily revenue for the signed-in branch over an inclusive date range. Both dates
        /// go to the API as yyyyMMdd, so any time of day is dropped.
        /// </summary>
        public ResDailyRevenueReportModel GetReportDailyRevenue(DateTime dateForm,DateTime dateTo)
        {
            // Each call creates its own WebAPIUtil, and the using block disposes it when the
            // request returns or throws. No client object outlives the call or is shared with the
            // other report methods.
            using (var api = new Common.WebAPIUtil())
            {
                // This local Config hides the static field of the same name for the rest of the
                // block. The id and key passed below come from this short-lived instance, which is
                // disposed right after the request.
                using (var config = new Config())
                {
                    // A local table is used here, not the shared field, so this call leaves the
                    // field untouched.
                    var ht = new Hashtable();
                    // The yyyyMMdd pattern zero-pads month and day, so each value sent is exactly
                    // eight digits with the year first. This also means the strings sort in the
                    // same order as the dates they stand for.
                    ht.Add("dateFrom", dateForm.ToString("yyyyMMdd", enGB));
                    // The range is not checked here. A dateTo earlier than dateForm is sent as
                    // given, and what comes back for such a range is decided by the server.
                    ht.Add("dateTo", dateTo.ToString("yyyyMMdd", enGB));
                    // The base URL comes from the ApiUrl app setting. If that key is missing,
                    // ToString throws before any request is made.
                    return api.GetWebAPI<ResDailyRevenueReportModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportDailyRevenue",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht, false,false);

                }
            }
        }
        #endregion
        #region GetNoneShipmentManifest
        /// <summary>
        /// Fetches the none-shipment manifest for the branch over a date range. It follows the same
        /// request shape as the revenue report.
        /// </summary>
        public ResNoneShipmentManifestModel GetNoneShipmentManifest(DateTime dateForm, DateTime dateTo)
        {
            // The request is built exactly like the revenue fetch. Only the action name and the
            // response type differ, so a change to the shared arguments has to be made in both
            // places.
            using (var api = new Common.WebAPIUtil())
            {
                using (var config = new Config())
                {
                    // Like the revenue fetch, this method keeps its table local. It does not
                    // overwrite the shared ht field, unlike most of the fetches that follow.
                    var ht = new Hashtable();
                    ht.Add("dateFrom", dateForm.ToString("yyyyMMdd", enGB));
                    ht.Add("dateTo", dateTo.ToString("yyyyMMdd", enGB));
                    // The branch comes from Master.oProfile, so a profile must be loaded before
                    // this call. With a null profile, reading branchId throws while the argument
                    // list is evaluated, before any request leaves the machine.
                    return api.GetWebAPI<ResNoneShipmentManifestModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportNoneShipmentManifest",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht,false,false);
                }
            }
        }
        #endregion
        #region GetBatchNoScanout
        /// <summary>
        /// Fetches the pickup manifest batch numbers for a single day. The route name is sent
        /// exactly as written because the server matches it.
        /// </summary>
        public ResGetBatchNoModel GetBatchNoScanout(DateTime reportDate)
        {
            using (var api = new Common.WebAPIUtil())
            {
                using (var config = new Config())
                {
                    // From this method on, each fetch assigns a new table to the shared field
                    // instead of a local. After any of them returns, the field still holds the
                    // parameters of the most recent such call.
                    ht = new Hashtable();
                    // A single-day report sends one key, reportDate, in place of the dateFrom and
                    // dateTo pair used by the range reports. The value has the same eight-digit
                    // form.
                    ht.Add("reportDate", reportDate.ToString("yyyyMMdd", enGB));
                    // The second and third arguments name the controller and the action. Every
                    // fetch method in this class uses the Report controller, and the EOD routes
                    // appear only in ExportAccReport.
                    return api.GetWebAPI<ResGetBatchNoModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportPickupMenifest",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht,false,false);
                }
            }
        }
        #endregion
        #region GetReportShipmentInformation
        /// <summary>
        /// The shipment type filter is passed through as given. A null value still adds the key to
        /// the table.
        /// </summary>
        public ResReportShipmentInformationModel GetReportShipmentInformation(DateTime dateFrom, DateTime dateTo, string shipmentType)
        {
            // As in the other fetches, the WebAPIUtil is scoped to this call. An exception from
            // the request propagates to the caller, because these fetch methods have no try block
            // of their own.
            using (var api = new Common.WebAPIUtil())
            {
                using (var config = new Config())
                {
                    // Assigning a new Hashtable replaces whatever table the previous fetch left in
                    // the field. The old table is not cleared or reused; it is simply dropped.
                    ht = new Hashtable();
                    ht.Add("dateFrom", dateFrom.ToString("yyyyMMdd", enGB));
                    ht.Add("dateTo", dateTo.ToString("yyyyMMdd", enGB));
                    // The three keys are distinct literals, and Hashtable.Add throws only on a
                    // null or repeated key. These Add calls therefore cannot fail, whatever the
                    // arguments hold.
                    ht.Add("shipmentType", shipmentType);
                    // The route name is sent exactly as written because the server matches it.
                    // Correcting its spelling would change the endpoint.
                    return api.GetWebAPI<ResReportShipmentInformationModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportShipmentInformaion",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht,false,false);
                }
            }
        }
        #endregion
        #region GetReportBoxRevenue
        /// <summary>
        /// Fetches box revenue for the branch over a date range.
        /// </summary>
        public ResGetReportBoxRevenueModel GetReportBoxRevenue(DateTime dateFrom, DateTime dateTo)
        {
            using (var api = new Common.WebAPIUtil())
            {
                using (var config = new Config())
                {
                    // The box revenue request carries only the date pair. Unlike the receipt and
                    // shipment information reports, it sends no shipment type filter.
                    ht = new Hashtable();
                    ht.Add("dateFrom", dateFrom.ToString("yyyyMMdd", enGB));
                    ht.Add("dateTo", dateTo.ToString("yyyyMMdd", enGB));
                    return api.GetWebAPI<ResGetReportBoxRevenueModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportBoxRevenue",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht,false,false);
                }
            }
        }
        #endregion
        #region GetReceiptReport
        /// <summary>
        /// Fetches the receipt report, filtered by shipment type, over a date range.
        /// </summary>
        public ResGetReportReceiptModel GetReceiptReport(DateTime dateFrom, DateTime dateTo, string shipmentType)
        {
            using (var api = new Common.WebAPIUtil())
            {
                // The same pattern is used here: a local Config, a fresh table in the shared
                // field, and the branch passed as its own argument and not inside the table.
                using (var config = new Config())
                {
                    ht = new Hashtable();
                    ht.Add("dateFrom", dateFrom.ToString("yyyyMMdd", enGB));
                    ht.Add("dateTo", dateTo.ToString("yyyyMMdd", enGB));
                    ht.Add("shipmentType", shipmentType);
                    // Only the action name ReportReceipt separates this call from the shipment
                    // information fetch, which sends the same three keys in the same form.
                    return api.GetWebAPI<ResGetReportReceiptModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportReceipt",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht,false,false);
                }
            }
        }
        #endregion
        #region GetTaxInvoice
        /// <summary>
        /// Fetches tax invoices for the branch over a date range.
        /// </summary>
        public ResGetTaxinvoiceReportModel GetTaxInvoice(DateTime dateFrom, DateTime dateTo)
        {
            using (var api = new Common.WebAPIUtil())
            {
                using (var config = new Config())
                {
                    // Tax invoices and shop tax invoices go to two different actions with the same
                    // date pair. Callers choose which list they get by picking the method, not by
                    // passing a parameter.
                    ht = new Hashtable();
                    ht.Add("dateFrom", dateFrom.ToString("yyyyMMdd", enGB));
                    ht.Add("dateTo", dateTo.ToString("yyyyMMdd", enGB));
                    return api.GetWebAPI<ResGetTaxinvoiceReportModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportTaxinvoice",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht,false,false);
                }
            }
        }
        #endregion
        #region GetTaxInvoiceShop
        /// <summary>
        /// Fetches tax invoices from the shop for the branch over a date range.
        /// </summary>
        public ResTaxinvoiceShopReportModel GetTaxInvoiceShop(DateTime dateFrom, DateTime dateTo)
        {
            using (var api = new Common.WebAPIUtil())
            {
                using (var config = new Config())
                {
                    // Same request shape as GetTaxInvoice: two dates, the shared field and the
                    // Report controller. Only the action and the response type change.
                    ht = new Hashtable();
                    ht.Add("dateFrom", dateFrom.ToString("yyyyMMdd", enGB));
                    ht.Add("dateTo", dateTo.ToString("yyyyMMdd", enGB));
                    return api.GetWebAPI<ResTaxinvoiceShopReportModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportTaxinvoiceShop",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht,false,false);
                }
            }
        }
        #endregion
        #region GetGetReviewCounter
        /// <summary>
        /// Fetches the counter review report for a single day.
        /// </summary>
        public ResGetReviewCounterReportModel GetReviewCounter(DateTime reportDate)
        {
            using (var api = new Common.WebAPIUtil())
            {
                using (var config = new Config())
                {
                    // reportDate is the only key. Like the other fetches, the branch travels as a
                    // separate argument to GetWebAPI and is not placed inside the table.
                    ht = new Hashtable();
                    ht.Add("reportDate", reportDate.ToString("yyyyMMdd", enGB));
                    return api.GetWebAPI<ResGetReviewCounterReportModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportReviewCounter",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht,false,false);
                }
            }
        }
        #endregion
        #region GetReportDailyCOP
        /// <summary>
        /// The argument is nullable, but it must hold a value. Reading Value on null throws
        /// InvalidOperationException before any request is made.
        /// </summary>
        public ResReportDailyCOPModel GetReportDailyCOP(DateTime? datetime)
        {
            using (var api = new Common.WebAPIUtil())
            {
                using (var config = new Config())
                {
                    ht = new Hashtable();
                    ht.Add("reportDate", datetime.Value.ToString("yyyyMMdd", enGB));
                    // The request matches the other single-day fetches. Only the action name and
                    // the response type make this report different.
                    return api.GetWebAPI<ResReportDailyCOPModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "Report", "ReportDailyCOP",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                        ht,false,false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the accounting workbook for one day. If the caller passes EOD data, it is reused.
        /// If the caller passes null, the data is fetched first. The user then picks a folder, and
        /// the file is written there as &lt;branchId&gt;-ACC-&lt;yyyyMMdd&gt;.xls.
        /// </summary>
        public void ExportAccReport(DateTime reportDate, GetEODDailyReportRs getEODDailyReportRs)
        {


            // Holds the consignment of the last cash row handled. If an exception occurs, the
            // error box shows it so the record that broke the export can be found.
            string consignmentNo = string.Empty;
            string json = string.Empty;

            // The try covers everything from the request to the save. An error at any stage lands
            // in the catch below, and the method then returns normally to its caller. The message
            // box there shows the exception's ToString, which includes its type, message and stack
            // trace.
            try
            {

                using (var api = new Common.WebAPIUtil())
                {
                    using (var config = new Config())
                    {

                        // The same eight-digit string is used in the request and in the output
                        // file name. The file is therefore always named after the day that was
                        // requested, not after the day it was written.
                        var _reportDate = reportDate.ToString("yyyyMMdd", enGB);

                        // This local table hides the shared ht field, so building the EOD request
                        // leaves that field as it was.
                        var ht = new Hashtable();
                        ht.Add("reportDate", _reportDate);
                        // The EOD endpoints also need the ERP id and the current user, on top of
                        // the date.
                        ht.Add("erpId", Master.oProfile.erpId);
                        // Master.oUser must be set. Reading UserID on a null user throws before
                        // any request is made, and the catch turns that exception into the error
                        // box.
                        ht.Add("userId", Master.oUser.UserID);
                        ht.Add("userName", Master.oUser.UserName);

                        // Data is fetched only when the caller supplied none. A caller that
                        // already holds the response skips this request.
                        if (getEODDailyReportRs == null)
                        {

                            
                            // The feature flag picks the route. When EnableGetEODDailyReportV1 is
                            // on, the request goes to "EOD". Otherwise it goes to "v2/EOD". Both
                            // routes deserialize into the same response type.
                            if(FeatureSettingExtensions.FeatureCommonActive(Models.Feature.FeatureNames.EnableGetEODDailyReportV1))
                                getEODDailyReportRs = api.GetWebAPI<GetEODDailyReportRs>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                                "EOD", "GetEODDailyReport",
                                config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                                ht,false,false);
                            else
                                getEODDailyReportRs = api.GetWebAPI<GetEODDailyReportRs>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                                   "v2/EOD", "GetEODDailyReport",
                                   config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                                   ht,false,false);

                            // A null response means there is nothing to report for that date. The
                            // user is told, and the method returns before any dialog or file work.
                            if (getEODDailyReportRs == null)
                            {
                                MessageBox.Show("ไม่พบข้อมูลรายงาน ของวันที่ท่านเลือก", "ไม่สามารถแสดงรายงานได้", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Returning from inside the using blocks still disposes the Config
                                // and the WebAPIUtil. At this point no DataSet, dialog or file has
                                // been created.
                                return;
                            }
                        }

                        #region CreateDataTable
                        // Each DataTable below becomes one worksheet. The table names are the keys
                        // used later to look the tables up, so a rename must be made in both
                        // places.
                        DataSet ds = new DataSet();

                        #region CashReport
                        // Columns without a type are strings. Only the typed ones reach Excel as
                        // numbers.
                        DataTable dtCashReport = new DataTable("CashReport");
                        // The columns of this table and the values passed to Rows.Add below must
                        // line up one for one. There are 51 of each, so inserting a column means
                        // inserting a value at the same index, or every later value lands under
                        // the wrong header.
                        dtCashReport.Columns.Add("Consignment_no");
                        dtCashReport.Columns.Add("BranchID");
                        dtCashReport.Columns.Add("BranchName");
                        dtCashReport.Columns.Add("Payer_address1");
                        dtCashReport.Columns.Add("Payer_address2");
                        dtCashReport.Columns.Add("Payer_zipcode");
                        dtCashReport.Columns.Add("Payer_telephone");
                        dtCashReport.Columns.Add("Sender_name");
                        dtCashReport.Columns.Add("Sender_telephone");
                        dtCashReport.Columns.Add("Recipient_name");
                        dtCashReport.Columns.Add("Recipient_address1");
                        dtCashReport.Columns.Add("Recipient_address2");
                        dtCashReport.Columns.Add("Recipient_zipcode");
                        dtCashReport.Columns.Add("Recipient_telephone");
                        dtCashReport.Columns.Add("Recipient_contact");
                        dtCashReport.Columns.Add("Service_code");
                        dtCashReport.Columns.Add("ParcelSize");
                        dtCashReport.Columns.Add("Width (cm)");
                        dtCashReport.Columns.Add("Length (cm)");
                        dtCashReport.Columns.Add("Height (cm)");
                        dtCashReport.Columns.Add("Sum of dimension");
                        // Weight and the charge columns are typed as double so the sheet can sum
                        // them. A value that cannot convert makes Rows.Add throw.
                        dtCashReport.Columns.Add("Weight", typeof(double));
                        // The header has a space before (kg) here. GetAccReport writes the same
                        // column without the space, so the two workbooks differ in this header
                        // text.
                        dtCashReport.Columns.Add("Chargeable_Weight (kg)", typeof(double));
                        dtCashReport.Columns.Add("Surcharge", typeof(double));
                        dtCashReport.Columns.Add("VasSurcharge", typeof(double));
                        dtCashReport.Columns.Add("Discount", typeof(double));
                        dtCashReport.Columns.Add("Vat", typeof(double));
                        dtCashReport.Columns.Add("ReceiptNo");
                        dtCashReport.Columns.Add("ReceiptDate");
                        dtCashReport.Columns.Add("TaxInvoiceNo");
                        // QTY is typed int. A qty value that cannot convert to a 32-bit integer
                        // makes Rows.Add throw for that record, and the catch shows the
                        // consignment of that row.
                        dtCashReport.Columns.Add("QTY", typeof(int));
                        dtCashReport.Columns.Add("Collect_Type");
                        // DeclareValue has no type, so it is stored as a string and reaches the
                        // sheet as text. The row logic below still compares declareValue as a
                        // number.
                        dtCashReport.Columns.Add("DeclareValue");
                        dtCashReport.Columns.Add("COD_Amount", typeof(double));
                        dtCashReport.Columns.Add("COD_Account_ID");
                        // The COD column receives codCharge, while COD_Amount two columns earlier
                        // receives codAmount. The two columns hold different figures from the
                        // record.
                        dtCashReport.Columns.Add("COD");
                        // ECS receives insurCharge and PKG receives packageCharge. The headers do
                        // not match the field names, so map by position when editing this list.
                        dtCashReport.Columns.Add("ECS", typeof(double));
                        dtCashReport.Columns.Add("PKG", typeof(double));
                        dtCashReport.Columns.Add("AM", typeof(double));
                        dtCashReport.Columns.Add("PUP", typeof(double));
                        dtCashReport.Columns.Add("TRANS", typeof(double));
                        dtCashReport.Columns.Add("RAS", typeof(double));
                        dtCashReport.Columns.Add("SAT", typeof(double));
                        dtCashReport.Columns.Add("InterCharge", typeof(double));
                        // C/I is filled with the code computed in the loop below, not with a field
                        // of the record.
                        dtCashReport.Columns.Add("C/I");
                        dtCashReport.Columns.Add("SEAL_NO");
                        dtCashReport.Columns.Add("SCL");
                        // ShipmentType carries the record's own shipmentType field, which is
                        // separate from the computed code in C/I. Both end up in the sheet.
                        dtCashReport.Columns.Add("ShipmentType");
                        dtCashReport.Columns.Add("fuelCharge");
                        dtCashReport.Columns.Add("orderId");
                        dtCashReport.Columns.Add("InterRefNo");


                        // Every section checks its list for null. An absent list gives a sheet
                        // that has headers and no rows.
                        if (getEODDailyReportRs.cashReports != null)
                        {
                            // Rows are added in the order the response lists them. Nothing here
                            // sorts, groups or removes duplicate consignments.
                            foreach (CashReport d in getEODDailyReportRs.cashReports)
                            {
                                json = JsonConvert.SerializeObject(d);
                                string shipmentType = string.Empty;
                                // A row with both a COD amount and a declared value is "C/I". A
                                // row with a COD amount only is "C". Every other row is "I",
                                // including zero or negative amounts. For example, cod 500 with
                                // declare 0 gives "C".
                                if (d.codAmount > 0 && d.declareValue > 0)
                                {
                                    // Both amounts must be strictly above zero. For example, cod
                                    // 500 with declare 1000 gives C/I.
                                    shipmentType = "C/I";
                                }
                                else if (d.codAmount > 0)
                                {
                                    shipmentType = "C";
                                }
                                else
                                {
                                    // For example, cod 0 with declare 1000 lands here as I,
                                    // because both earlier tests need codAmount above zero. A
                                    // negative codAmount also ends here.
                                    shipmentType = "I";
                                }

                                // Recorded before the row is added. If masking or type conversion
                                // throws for this record, the error box names this consignment and
                                // not the one before it. After the loop the variable keeps the
                                // last cash consignment, and that number is what an error in a
                                // later table shows.
                                consignmentNo = d.consignmentNo;

                                // A receipt date equal to the minimum value is written as an empty
                                // cell, so the sheet does not show the year 0001. Other dates are
                                // written as, for example, "05 Mar 2024 14:30:00".
                                string receiptDateForAccRpt = d.receiptDate.IsMinValue() ? string.Empty : d.receiptDate.GetValueOrDefault().ToString("dd MMM yyyy HH:mm:ss");

                                // Rows.Add fills columns by position, so the argument order must
                                // follow the column order above. Each phone number that is not
                                // blank keeps its first three characters, has the next three
                                // replaced by XXX, and keeps the rest. For example, 0812345678
                                // becomes 081XXX5678. The number needs at least six characters, or
                                // Remove throws and the outer catch shows the error.
                                dtCashReport.Rows.Add(d.consignmentNo, d.branchId, d.branchName
                                    , d.payerAddress1
                                    , d.payerAddress2, d.payerZipcode, d.payerTelephone, d.senderName,
                                    string.IsNullOrWhiteSpace(d.senderTelephone) ? d.senderTelephone : d.senderTelephone.Remove(3, 3).Insert(3, "XXX"), d.recipientName,
                                    d.recipientAddress1, d.recipientAddress2, d.recipientZipcode,
                                    string.IsNullOrWhiteSpace(d.recipientTelephone) ? d.recipientTelephone : d.recipientTelephone.Remove(3, 3).Insert(3, "XXX"), d.recipientContactPerson,
                                    d.serviceCode, d.parcelSize, d.width, d.length, d.height, d.dimension,
                                    d.weight, d.chargeableWeight, d.surcharge, d.vasSurcharge, d.totalDiscount,
                                    d.totalVat, d.receiptNo, receiptDateForAccRpt,
                                    d.taxinvoiceNo, d.qty, d.receivedType, d.declareValue, d.codAmount,
                                    d.codAccountId, d.codCharge, d.insurCharge, d.packageCharge, d.amCharge,
                                    d.pupCharge, d.tranCharge, d.rasCharge, d.satCharge, d.interCharge, shipmentType,
                                    d.sealNo, d.sclLocation, d.shipmentType, d.fuelCharge, d.orderId, d.interRefNo);
                            }
                        }

                        // A DataSet refuses a second table with the same name, so every table name
                        // in this method must stay unique, or Tables.Add throws.
                        ds.Tables.Add(dtCashReport);
                        #endregion
                        #region Invoice Report
                        // This table holds the tax invoice list. Sub Total and Total Vat are typed
                        // as double so they can be summed.
                        DataTable dtInvoice = new DataTable("Invoice");
                        // Rows.Add below fills these eleven columns by position, so their order
                        // must match the argument order.
                        dtInvoice.Columns.Add("BranchID");
                        dtInvoice.Columns.Add("TaxInvoice Date");
                        dtInvoice.Columns.Add("TaxInvoice No.");
                        dtInvoice.Columns.Add("Customer Name");
                        dtInvoice.Columns.Add("Customer TaxID");
                        dtInvoice.Columns.Add("Head Office");
                        dtInvoice.Columns.Add("Branch Name");
                        // Sub Total is filled from totalAmount. The header does not match the
                        // field name.
                        dtInvoice.Columns.Add("Sub Total", typeof(double));
                        dtInvoice.Columns.Add("Total Vat", typeof(double));
                        // Grand Total has no type. Unlike Sub Total and Total Vat, it is stored as
                        // a string and lands in the sheet as text.
                        dtInvoice.Columns.Add("Grand Total");
                        dtInvoice.Columns.Add("Type");

                        // When invoiceReports is null the loop is skipped. An empty list has the
                        // same effect: the sheet gets only its header row.
                        if (getEODDailyReportRs.invoiceReports != null)
                            foreach (InvoiceReport d in getEODDailyReportRs.invoiceReports)
                            {
                                dtInvoice.Rows.Add(d.branchId, d.taxinvoiceDate, d.taxinvoiceNo,
                                    d.customerName1, d.customerTaxId, d.headOffice, d.branchName,
                                    d.totalAmount, d.totalVat, d.grandTotal, d.shipmentType);
                            }

                        ds.Tables.Add(dtInvoice);
                        #endregion
                        #region DropReceipt Report
                        // This table holds the drop receipts and is written to the sheet named
                        // "PBR/MSP".
                        DataTable dtDropReceipt = new DataTable("DropReceipt");
                        // The first nine columns describe the receipt itself. The five after the
                        // blank line hold its size and weight.
                        dtDropReceipt.Columns.Add("DropReceiptNo");
                        dtDropReceipt.Columns.Add("DropReceiptDate");
                        dtDropReceipt.Columns.Add("ConsignmentNo");
                        dtDropReceipt.Columns.Add("PackageNo");
                        dtDropReceipt.Columns.Add("SenderName");
                        dtDropReceipt.Columns.Add("RecipientName");
                        dtDropReceipt.Columns.Add("RecipientAddress");
                        dtDropReceipt.Columns.Add("PackageSize");
                        // DropReceiptAmount and the size columns after it have no type, so each is
                        // stored as a string.
                        dtDropReceipt.Columns.Add("DropReceiptAmount");

                        dtDropReceipt.Columns.Add("Width (cm)");
                        dtDropReceipt.Columns.Add("Length (cm)");
                        dtDropReceipt.Columns.Add("Height (cm)");
                        dtDropReceipt.Columns.Add("Sum of dimension (cm)");
                        // This header has a space before (kg), unlike the chargeable weight header
                        // in the cash table of GetAccReport.
                        dtDropReceipt.Columns.Add("Chargeable_Weight (kg)");

                        if (getEODDailyReportRs.dropReceiptReports != null)
                        {
                            // Each drop receipt becomes one row. Its date is formatted with the
                            // fixed culture, while the cash receipt date above uses the current
                            // thread culture, so only this date's month abbreviation is
                            // independent of the machine.
                            foreach (DropReceiptReport d in getEODDailyReportRs.dropReceiptReports)
                            {
                                // Only the day of the drop receipt date is kept, formatted with
                                // the fixed culture.
                                dtDropReceipt.Rows.Add(d.dropReceiptNo, d.dropReceiptDate.ToString("dd MMM yyyy", enGB), d.consignmentNo, d.packageNo, d.senderName, d.recipientName,
                                                        d.recipientAddress, d.packageSize, d.dropReceiptAmount,
                                                        d.width, d.length, d.height, d.dimension, d.chargeableWeight);

                            }
                        }

                        ds.Tables.Add(dtDropReceipt);
                        #endregion
                        #region LinePayInvDaily Report
                        // The three Line tables share one column layout, and their values are
                        // placed by position.
                        DataTable dtLinePayInvDaily = new DataTable("LinePayInvDaily");
                        // The columns up to Customer Branch Name are strings. Only Amount and Vat
                        // further down are typed.
                        dtLinePayInvDaily.Columns.Add("BranchID");
                        dtLinePayInvDaily.Columns.Add("TaxInvoice Date");
                        dtLinePayInvDaily.Columns.Add("Time");
                        dtLinePayInvDaily.Columns.Add("TaxInvoice No.");
                        dtLinePayInvDaily.Columns.Add("Line Transaction No.");
                        dtLinePayInvDaily.Columns.Add("Receipt No.");
                        dtLinePayInvDaily.Columns.Add("Customer Name");
                        dtLinePayInvDaily.Columns.Add("Customer TaxID");
                        dtLinePayInvDaily.Columns.Add("Customer Head Office");
                        dtLinePayInvDaily.Columns.Add("Customer Branch Name");

                        // Amount and Vat are double, so they stay numeric in the sheet. Grand
                        // Total after them has no type and is stored as text.
                        dtLinePayInvDaily.Columns.Add("Amount", typeof(double));
                        dtLinePayInvDaily.Columns.Add("Vat", typeof(double));
                        dtLinePayInvDaily.Columns.Add("Grand Total");
                        dtLinePayInvDaily.Columns.Add("Consignment List");
                        // This sheet reads lineInvoiceReportDaily, a list separate from
                        // lineInvoiceReports, which feeds the next two sheets.
                        if (getEODDailyReportRs.lineInvoiceReportDaily != null)
                        {
                            foreach (LineInvoiceReportDaily d in getEODDailyReportRs.lineInvoiceReportDaily)
                            {
                                // taxinvoiceTime fills the Time column, and consignmentList fills
                                // Consignment List as a single value per row.
                                dtLinePayInvDaily.Rows.Add(d.branchId, d.taxinvoiceDate, d.taxinvoiceTime, d.taxinvoiceNo, d.lineTransactionNo, "RecipetNo",
                                    d.customerName1, d.customerTaxId, d.customerHeadOffice, d.customerBranchName,
                                    d.totalAmount, d.totalVat, d.grandTotal, d.consignmentList);
                            }
                        }

                        ds.Tables.Add(dtLinePayInvDaily);
                        #endregion
                        #region LinePayInvoice Report
                        // Same fourteen columns as the daily Line table, in the same order.
                        // Rows.Add below relies on that order.
                        DataTable dtLinePayInvoice = new DataTable("LinePayInvoice");
                        dtLinePayInvoice.Columns.Add("BranchID");
                        dtLinePayInvoice.Columns.Add("TaxInvoice Date");
                        dtLinePayInvoice.Columns.Add("Time");
                        dtLinePayInvoice.Columns.Add("TaxInvoice No.");
                        dtLinePayInvoice.Columns.Add("Line Transaction No.");
                        dtLinePayInvoice.Columns.Add("Receipt No.");
                        dtLinePayInvoice.Columns.Add("Customer Name");
                        dtLinePayInvoice.Columns.Add("Customer TaxID");
                        dtLinePayInvoice.Columns.Add("Customer Head Office");
                        dtLinePayInvoice.Columns.Add("Customer Branch Name");
                        dtLinePayInvoice.Columns.Add("Amount", typeof(double));
                        dtLinePayInvoice.Columns.Add("Vat", typeof(double));
                        dtLinePayInvoice.Columns.Add("Grand Total");
                        dtLinePayInvoice.Columns.Add("Consignment List");
                        // If this list is null, both this sheet and the top-up sheet get no rows,
                        // because both read the same list.
                        if (getEODDailyReportRs.lineInvoiceReports != null)
                        {
                            foreach (LineInvoiceReport d in getEODDailyReportRs.lineInvoiceReports)
                            {
                                dtLinePayInvoice.Rows.Add(d.branchId, d.taxinvoiceDate, d.taxinvoiceTime, d.taxinvoiceNo, d.lineTransactionNo, "RecipetNo",
                                    d.customerName1, d.customerTaxId, d.customerHeadOffice, d.customerBranchName,
                                    d.totalAmount, d.totalVat, d.grandTotal, d.consignmentList);
                            }
                        }

                        ds.Tables.Add(dtLinePayInvoice);
                        #endregion
                        #region LineTopup Report
                        // This is the third copy of the Line column layout. All three have to
                        // change together if the values passed change.
                        DataTable dtLineTopUp = new DataTable("LineTopup");
                        dtLineTopUp.Columns.Add("BranchID");
                        dtLineTopUp.Columns.Add("TaxInvoice Date");
                        dtLineTopUp.Columns.Add("Time");
                        dtLineTopUp.Columns.Add("TaxInvoice No.");
                        dtLineTopUp.Columns.Add("Line Transaction No.");
                        dtLineTopUp.Columns.Add("Receipt No.");
                        dtLineTopUp.Columns.Add("Customer Name");
                        dtLineTopUp.Columns.Add("Customer TaxID");
                        dtLineTopUp.Columns.Add("Customer Head Office");
                        dtLineTopUp.Columns.Add("Customer Branch Name");
                        dtLineTopUp.Columns.Add("Amount", typeof(double));
                        dtLineTopUp.Columns.Add("Vat", typeof(double));
                        dtLineTopUp.Columns.Add("Grand Total");
                        dtLineTopUp.Columns.Add("Consignment List");

                        // The top-up sheet is filled from the same lineInvoiceReports list as the
                        // LinePayInvoice sheet.
                        if (getEODDailyReportRs.lineInvoiceReports != null)
                        {
                            // The list is read again from the start, so the top-up sheet repeats
                            // exactly the rows of LinePayInvoice.
                            foreach (LineInvoiceReport d in getEODDailyReportRs.lineInvoiceReports)
                            {
                                dtLineTopUp.Rows.Add(d.branchId, d.taxinvoiceDate, d.taxinvoiceTime, d.taxinvoiceNo, d.lineTransactionNo, "RecipetNo",
                                    d.customerName1, d.customerTaxId, d.customerHeadOffice, d.customerBranchName,
                                    d.totalAmount, d.totalVat, d.grandTotal, d.consignmentList);
                            }
                        }

                        ds.Tables.Add(dtLineTopUp);
                        #endregion
                        #region MPayTopup Report
                        // No MPay column is typed, so Amount reaches the sheet as text.
                        DataTable dtMPayTopup = new DataTable("MPayTopup");
                        dtMPayTopup.Columns.Add("BranchID");
                        dtMPayTopup.Columns.Add("Mpay");
                        dtMPayTopup.Columns.Add("RunNo");
                        dtMPayTopup.Columns.Add("VasId");
                        dtMPayTopup.Columns.Add("OrderId");
                        dtMPayTopup.Columns.Add("TransactionId");
                        dtMPayTopup.Columns.Add("TransactionDate");
                        dtMPayTopup.Columns.Add("System");
                        dtMPayTopup.Columns.Add("MobileTopup");
                        dtMPayTopup.Columns.Add("Description");
                        dtMPayTopup.Columns.Add("Amount");
                        dtMPayTopup.Columns.Add("By");
                        dtMPayTopup.Columns.Add("ClientName");
                        dtMPayTopup.Columns.Add("BatchNo");

                        // The loop below passes fourteen values in column order, one per header.
                        if (getEODDailyReportRs.mPayTopupReports != null)
                        {
                            foreach (MPayTopupReport d in getEODDailyReportRs.mPayTopupReports)
                            {

                                // The hostname goes into the ClientName column, and createdBy goes
                                // into By.
                                dtMPayTopup.Rows.Add(d.branchId, d.mPay, d.runNo, d.vasId,
                                d.orderId, d.transactionId, d.transactionDate, d.system, d.mobileNo, d.description,
                                d.totalAmount, d.createdBy, d.hostname,
                                d.batchNo);
                            }
                        }
                        ds.Tables.Add(dtMPayTopup);
                        #endregion
                        #region BoxRevenue Report
                        // QTY and Total are the only typed columns in this table. A value that
                        // does not convert makes Rows.Add throw.
                        DataTable dtBoxRevenue = new DataTable("BoxRevenue");
                        dtBoxRevenue.Columns.Add("BranchID");
                        dtBoxRevenue.Columns.Add("TaxInvoiceNo");
                        dtBoxRevenue.Columns.Add("TaxInvoiceDate");
                        dtBoxRevenue.Columns.Add("ReceivedType");
                        dtBoxRevenue.Columns.Add("ProductID");
                        dtBoxRevenue.Columns.Add("Description");
                        dtBoxRevenue.Columns.Add("QTY", typeof(int));
                        dtBoxRevenue.Columns.Add("Total", typeof(double));
                        dtBoxRevenue.Columns.Add("Consignment_No");
                        dtBoxRevenue.Columns.Add("Canceled_Remark");
                        dtBoxRevenue.Columns.Add("Canceled_By");
                        dtBoxRevenue.Columns.Add("canceled_date");
                        dtBoxRevenue.Columns.Add("Type");

                        // This loop sets the Type column for each box row.
                        if (getEODDailyReportRs.boxRevenueReports != null)
                            foreach (BoxRevenueReport d in getEODDailyReportRs.boxRevenueReports)
                            {
                                // Rows without a tax invoice number stay "Free". Rows with one are
                                // "Shipment" when they have a consignment or a cancel value, and
                                // "None Shipment" otherwise.
                                string shipmentType = "Free";

                                // A blank or whitespace tax invoice number leaves the type at
                                // Free, whatever the consignment or cancel values are.
                                if (!string.IsNullOrWhiteSpace(d.taxinvoiceNo))
                                {
                                    // Either field is enough. For example, a row with a tax
                                    // invoice, no consignment and any non-blank cancel text is
                                    // Shipment.
                                    if (!string.IsNullOrWhiteSpace(d.consignmentNo) || !string.IsNullOrWhiteSpace(d.cancel))
                                    {
                                        shipmentType = "Shipment";
                                    }
                                    else
                                    {
                                        // Reached only when a tax invoice number is present and
                                        // both consignmentNo and cancel are blank.
                                        shipmentType = "None Shipment";
                                    }

                                }


                                // The computed type goes last, into the Type column. canceledDate
                                // is passed as it is, with no formatting.
                                dtBoxRevenue.Rows.Add(d.branchId, d.taxinvoiceNo, d.taxinvoiceDate, d.receivedType,
                                    d.productId, d.description, d.qty, d.totalAmount,
                                    d.consignmentNo, d.canceledRemark, d.canceledBy, d.canceledDate, shipmentType);
                            }
                        ds.Tables.Add(dtBoxRevenue);
                        #endregion
                        #region TotalVolumn
                        // Boxes is int and Surcharge is double. The other four columns are
                        // strings.
                        DataTable dtTotalVolumn = new DataTable("TotalVolumn");
                        dtTotalVolumn.Columns.Add("BookingDate");
                        dtTotalVolumn.Columns.Add("Branch");
                        dtTotalVolumn.Columns.Add("SenderName");
                        dtTotalVolumn.Columns.Add("SenderMobile");
                        dtTotalVolumn.Columns.Add("Boxes", typeof(int));
                        dtTotalVolumn.Columns.Add("Surcharge", typeof(double));


                        if (getEODDailyReportRs.totalVolumn != null)
                            foreach (TotalVolumnReport d in getEODDailyReportRs.totalVolumn)
                            {
                                // branchId fills the column headed Branch, and bookingDate is
                                // passed without formatting.
                                dtTotalVolumn.Rows.Add(d.bookingDate, d.branchId, d.senderName, d.senderMobile, d.boxes, d.surcharge);
                            }

                        ds.Tables.Add(dtTotalVolumn);
                        #endregion
                        #region JalratroWalletTopUp
                        // The table is named KeWalletTopUp, but its sheet is named
                        // JalratroWalletTopUp. The lookup further down uses the table name.
                        DataTable dtJalratroWalletTopUp = new DataTable("KeWalletTopUp");
                        dtJalratroWalletTopUp.Columns.Add("branchId");
                        dtJalratroWalletTopUp.Columns.Add("vasId");
                        dtJalratroWalletTopUp.Columns.Add("orderId");
                        dtJalratroWalletTopUp.Columns.Add("mobileNo");
                        dtJalratroWalletTopUp.Columns.Add("vasDescription");
                        // amount is the only typed column here. The headers keep the camelCase
                        // field names of the record.
                        dtJalratroWalletTopUp.Columns.Add("amount", typeof(double));
                        dtJalratroWalletTopUp.Columns.Add("device");
                        dtJalratroWalletTopUp.Columns.Add("createdBy");
                        dtJalratroWalletTopUp.Columns.Add("hostname");
                        dtJalratroWalletTopUp.Columns.Add("transactionId");
                        dtJalratroWalletTopUp.Columns.Add("transactionDate");

                        // Values go in field order and match the camelCase headers one for one.
                        if (getEODDailyReportRs.jalratroWalletTopupReports != null)
                            foreach (TbJalratroWalletTopup d in getEODDailyReportRs.jalratroWalletTopupReports)
                            {
                                dtJalratroWalletTopUp.Rows.Add(d.branchId, d.vasId,
                                d.orderId, d.mobileNo, d.vasDescription, d.amount,
                                d.device, d.createdBy, d.hostname,
                                d.transactionId,d.transactionDate);
                            }

                        ds.Tables.Add(dtJalratroWalletTopUp);
                        #endregion
                        #region JalratroWalletInvoice
                        // Amount, Vat and GrandTotal have no type here, so all fifteen columns are
                        // stored as strings.
                        DataTable dtJalratroInvoice = new DataTable("JalratroWalletInvoice");
                        dtJalratroInvoice.Columns.Add("BranchID");
                        dtJalratroInvoice.Columns.Add("TaxInvoiceDate");
                        dtJalratroInvoice.Columns.Add("Time");
                        dtJalratroInvoice.Columns.Add("TaxInvoiceNo");
                        dtJalratroInvoice.Columns.Add("OrderId");
                        dtJalratroInvoice.Columns.Add("TransactionId");
                        dtJalratroInvoice.Columns.Add("ReceiptNo");
                        dtJalratroInvoice.Columns.Add("CustomerName");
                        dtJalratroInvoice.Columns.Add("CustomerTaxID");
                        dtJalratroInvoice.Columns.Add("CustomerHeadOffice");
                        dtJalratroInvoice.Columns.Add("CustomerBranchName");
                        dtJalratroInvoice.Columns.Add("Amount");
                        dtJalratroInvoice.Columns.Add("Vat");
                        dtJalratroInvoice.Columns.Add("GrandTotal");
                        dtJalratroInvoice.Columns.Add("ConsignmentList");

                        if (getEODDailyReportRs.jalratroWalletInvoiceReports != null)
                        {
                            foreach (TbJalratroWalletInvoice d in getEODDailyReportRs.jalratroWalletInvoiceReports)
                            {
                                // This record type uses PascalCase properties, unlike the
                                // camelCase lists above. The values still go in column order.
                                dtJalratroInvoice.Rows.Add(d.BranchId, d.TaxInvoiceDate, d.Time, d.TaxInvoiceNo, d.OrderId,
                                    d.TransactionId, d.ReceiptNo, d.CustomerName, d.CustomerTaxID, d.CustomerHeadOffice, d.CustomerBranchName,
                                    d.Amount, d.Vat, d.GrandTotal, d.ConsignmentList);
                            }
                        }

                        ds.Tables.Add(dtJalratroInvoice);
                        #endregion
                        #region JalratroWalletPayment
                        // The variable is called dtKeWalletPayment, but the table name is
                        // JalratroWalletPayment. Only the table name matters for the sheet lookup
                        // below.
                        DataTable dtKeWalletPayment = new DataTable("JalratroWalletPayment");
                        dtKeWalletPayment.Columns.Add("BranchID");
                        dtKeWalletPayment.Columns.Add("ReceiptDate");
                        dtKeWalletPayment.Columns.Add("ReceiptTime");
                        dtKeWalletPayment.Columns.Add("ReceiptNo");
                        dtKeWalletPayment.Columns.Add("OrderId");
                        dtKeWalletPayment.Columns.Add("TransactionId");
                        dtKeWalletPayment.Columns.Add("CustomerName");
                        dtKeWalletPayment.Columns.Add("CustomerTaxID");
                        dtKeWalletPayment.Columns.Add("CustomerHeadOffice");
                        dtKeWalletPayment.Columns.Add("CustomerBranchName");
                        dtKeWalletPayment.Columns.Add("Amount");
                        dtKeWalletPayment.Columns.Add("ConsignmentList");

                        if (getEODDailyReportRs.jalratroWalletPaymentReports != null)
                        {
                            foreach (TbJalratroWalletPayment d in getEODDailyReportRs.jalratroWalletPaymentReports)
                            {
                                // Twelve values, one per column, in the same order as the headers
                                // above.
                                dtKeWalletPayment.Rows.Add(d.BranchId, d.ReceiptDate, d.ReceiptTime, d.ReceiptNo, d.OrderId,
                                    d.TransactionId, d.CustomerName, d.CustomerTaxID, d.CustomerHeadOffice, d.CustomerBranchName,
                                    d.Amount, d.ConsignmentList);
                            }
                        }

                        ds.Tables.Add(dtKeWalletPayment);
                        #endregion

                        #region ConsignmentDetailReport
                        // Holds the dimensions of each consignment, taken from
                        // consignmentDetailReports.
                        DataTable dtCondetail = new DataTable("Condetail");
                        // The ReceiptNo field of the record is placed under this header, which
                        // names three kinds of document.
                        dtCondetail.Columns.Add("ReceiptNo/TaxinvoiceNo/DropReceiptNo");
                        dtCondetail.Columns.Add("consignment_No");
                        dtCondetail.Columns.Add("width(cm)");
                        dtCondetail.Columns.Add("length(cm)");
                        dtCondetail.Columns.Add("height(cm)");
                        // The two volume column headers are built from the Constant factors, so
                        // changing a factor also renames its column.
                        dtCondetail.Columns.Add($"W*L*H/{Constant.FACTOR3000}");
                        dtCondetail.Columns.Add($"W*L*H/{Constant.FACTOR6000}");
                        dtCondetail.Columns.Add("Weight(kg)");
                        dtCondetail.Columns.Add("Chargeable_Weight(kg)");

                        if (getEODDailyReportRs.consignmentDetailReports != null)
                        {
                            foreach (ConsignmentDetailReport d in getEODDailyReportRs.consignmentDetailReports)
                            {
                                // Breadth fills width(cm). Factor3000 and Factor6000 fill the two
                                // volume columns whose headers come from the constants.
                                dtCondetail.Rows.Add(d.ReceiptNo, d.ConsignmentNo, d.Breadth, d.Length, d.Height,
                                    d.Factor3000, d.Factor6000, d.Weight, d.ChargeableWeight);
                            }
                        }
                        ds.Tables.Add(dtCondetail);

                        #endregion

                        #region TbRabbitCashPayment
                        // All twelve columns are untyped, the same layout as the wallet payment
                        // table.
                        DataTable dtRabbitCashPayment = new DataTable("RabbitCashPayment");
                        dtRabbitCashPayment.Columns.Add("BranchID");
                        dtRabbitCashPayment.Columns.Add("ReceiptDate");
                        dtRabbitCashPayment.Columns.Add("ReceiptTime");
                        dtRabbitCashPayment.Columns.Add("ReceiptNo");
                        dtRabbitCashPayment.Columns.Add("OrderId");
                        dtRabbitCashPayment.Columns.Add("TransactionId");
                        dtRabbitCashPayment.Columns.Add("CustomerName");
                        dtRabbitCashPayment.Columns.Add("CustomerTaxID");
                        dtRabbitCashPayment.Columns.Add("CustomerHeadOffice");
                        dtRabbitCashPayment.Columns.Add("CustomerBranchName");
                        dtRabbitCashPayment.Columns.Add("Amount");
                        dtRabbitCashPayment.Columns.Add("ConsignmentList");

                        if (getEODDailyReportRs.rabbitCashPaymentReports != null)
                        {
                            foreach (TbRabbitCashPayment d in getEODDailyReportRs.rabbitCashPaymentReports)
                            {
                                dtRabbitCashPayment.Rows.Add(d.BranchId, d.ReceiptDate, d.ReceiptTime, d.ReceiptNo, d.OrderId,
                                d.TransactionId, d.CustomerName, d.CustomerTaxID, d.CustomerHeadOffice, d.CustomerBranchName,
                                d.Amount, d.ConsignmentList);
                            }
                        }

                        // This is the last table added, and its sheet is also the last tab in the
                        // workbook.
                        ds.Tables.Add(dtRabbitCashPayment);
                        #endregion
                        #endregion CreateDataTable

                        #region CheckFileExists
                        // Nothing is written until the user confirms a folder. Cancelling the
                        // dialog ends the method silently.
                        FolderBrowserDialog _dlgFolderset = new FolderBrowserDialog();
                        // path stays empty unless the user confirms a folder.
                        string path = string.Empty;
                        // The dialog is modal, so the method waits here on the UI thread until the
                        // user answers. The DataSet is already complete at this point, so
                        // cancelling discards work that is already done.
                        if (_dlgFolderset.ShowDialog() == DialogResult.OK)
                        {
                            // The chosen folder is used as it is. The file name below is joined to
                            // it with a backslash.
                            path = _dlgFolderset.SelectedPath;

                            // The file name is built from the branch and the report date, so
                            // exporting the same day again targets the same file.
                            string savePath = path + @"\" + Master.oProfile.branchId + "-ACC-" + _reportDate + ".xls";

                            string pathSet = Environment.CurrentDirectory;

                            string pathSlash = string.Empty;

                            // Any existing file is deleted first. ExcelPackage opens an existing
                            // file, and adding sheets whose names already exist in it would throw.
                            if (System.IO.File.Exists(savePath))
                                System.IO.File.Delete(savePath);
                            #endregion
                            #region Write to File
                            // FileInfo only describes the path. The file itself is written by
                            // pck.Save further down.
                            FileInfo newFile = new FileInfo(savePath);

                            // Sheets are added in this order, and that order is the tab order of
                            // the workbook.
                            using (ExcelPackage pck = new ExcelPackage(newFile))
                            {
                                #region CashReport
                                ExcelWorksheet CashReportsheet;
                                // Worksheets.Add gives an empty sheet, and the load on the next
                                // line fills it from A1.
                                CashReportsheet = pck.Workbook.Worksheets.Add("CashReport");
                                // true writes the DataColumn names as row 1, so data starts at row
                                // 2. TableStyles.None puts no Excel table object around the range.
                                CashReportsheet.Cells["A1"].LoadFromDataTable(ds.Tables["CashReport"], true, TableStyles.None);
                                // LoadFromDataTable starts at A1, so the 0-based index plus one is
                                // the 1-based sheet column. SAT is at index 42, so column 43 (AQ)
                                // is removed. Its DataTable value is built but never shown.
                                int col = ds.Tables["CashReport"].Columns.IndexOf("SAT") + 1; // Next by Name 
                                // DeleteColumn shifts each later column left by one. InterCharge
                                // moves from 44 to 43, and the C/I code moves from 45 to 44.
                                CashReportsheet.DeleteColumn(col);
                                #endregion  
                                #region Invoice
                                ExcelWorksheet Invoicesheet;
                                // Invoice and the sheets after it are loaded without removing any
                                // column.
                                Invoicesheet = pck.Workbook.Worksheets.Add("Invoice");
                                Invoicesheet.Cells["A1"].LoadFromDataTable(ds.Tables["Invoice"], true, TableStyles.None);
                                #endregion
                                #region DropReceipt
                                ExcelWorksheet DropReceiptsheet;
                                // The sheet is named PBR/MSP, while the DataSet table keeps the
                                // name DropReceipt. The lookup uses the table name.
                                DropReceiptsheet = pck.Workbook.Worksheets.Add("PBR/MSP");
                                DropReceiptsheet.Cells["A1"].LoadFromDataTable(ds.Tables["DropReceipt"], true, TableStyles.None);
                                #endregion
                                #region LinePayInvDaily
                                ExcelWorksheet LinePayInvDailysheet;
                                LinePayInvDailysheet = pck.Workbook.Worksheets.Add("LinePayInvDaily");
                                // A table lookup by name returns null when no table matches. A
                                // table renamed above without updating this key would not be
                                // found.
                                LinePayInvDailysheet.Cells["A1"].LoadFromDataTable(ds.Tables["LinePayInvDaily"], true, TableStyles.None);
                                #endregion
                                #region LinePayInvoice
                                ExcelWorksheet LinePayInvoicesheet;
                                LinePayInvoicesheet = pck.Workbook.Worksheets.Add("LinePayInvoice");
                                LinePayInvoicesheet.Cells["A1"].LoadFromDataTable(ds.Tables["LinePayInvoice"], true, TableStyles.None);
                                #endregion
                                #region LineTopup
                                ExcelWorksheet LineTopupsheet;
                                LineTopupsheet = pck.Workbook.Worksheets.Add("LineTopup");
                                // LineTopup is loaded from its own DataTable, which holds the same
                                // rows as LinePayInvoice.
                                LineTopupsheet.Cells["A1"].LoadFromDataTable(ds.Tables["LineTopup"], true, TableStyles.None);
                                #endregion
                                #region MPayTopup
                                ExcelWorksheet MPayTopupsheet;
                                MPayTopupsheet = pck.Workbook.Worksheets.Add("MPayTopup");
                                // Every MPay cell is written as a string, because no column in
                                // that table is typed.
                                MPayTopupsheet.Cells["A1"].LoadFromDataTable(ds.Tables["MPayTopup"], true, TableStyles.None);
                                #endregion
                                #region BoxRevenue
                                ExcelWorksheet BoxRevenuesheet;
                                BoxRevenuesheet = pck.Workbook.Worksheets.Add("BoxRevenue");
                                BoxRevenuesheet.Cells["A1"].LoadFromDataTable(ds.Tables["BoxRevenue"], true, TableStyles.None);
                                #endregion
                                #region TotalVolumn
                                ExcelWorksheet TotalVolumnsheet;
                                TotalVolumnsheet = pck.Workbook.Worksheets.Add("TotalVolumn");
                                TotalVolumnsheet.Cells["A1"].LoadFromDataTable(ds.Tables["TotalVolumn"], true, TableStyles.None);
                                #endregion
                                #region KeWalletTopUp
                                ExcelWorksheet KeWalletTopUpsheet;
                                KeWalletTopUpsheet = pck.Workbook.Worksheets.Add("JalratroWalletTopUp");
                                // KeWalletTopUp is the table key, and JalratroWalletTopUp is the
                                // tab name the user sees.
                                KeWalletTopUpsheet.Cells["A1"].LoadFromDataTable(ds.Tables["KeWalletTopUp"], true, TableStyles.None);
                                #endregion
                                #region JalratroInvoice
                                ExcelWorksheet JalratroInvocesheet;
                                JalratroInvocesheet = pck.Workbook.Worksheets.Add("JalratroWalletInvoice");
                                // Here the tab name and the table key are the same string.
                                JalratroInvocesheet.Cells["A1"].LoadFromDataTable(ds.Tables["JalratroWalletInvoice"], true, TableStyles.None);
                                #endregion
                                #region KeWalletPayment
                                ExcelWorksheet KeWalletPaymentsheet;
                                KeWalletPaymentsheet = pck.Workbook.Worksheets.Add("JalratroWalletPayment");
                                // The key JalratroWalletPayment is the table name, not the name of
                                // the variable that built the table.
                                KeWalletPaymentsheet.Cells["A1"].LoadFromDataTable(ds.Tables["JalratroWalletPayment"], true, TableStyles.None);
                                #endregion
                                #region Com Detail
                                ExcelWorksheet Conddetails;
                                Conddetails = pck.Workbook.Worksheets.Add("Condetail");
                                // The tab name and the table key are both Condetail.
                                Conddetails.Cells["A1"].LoadFromDataTable(ds.Tables["Condetail"], true, TableStyles.None);
                                #endregion
                                #region  Rabbit Cash Paymnet
                                ExcelWorksheet RabbitCashPayment;
                                // The tab name Rabbit Cash differs from the table key
                                // RabbitCashPayment.
                                RabbitCashPayment = pck.Workbook.Worksheets.Add("Rabbit Cash");
                                RabbitCashPayment.Cells["A1"].LoadFromDataTable(ds.Tables["RabbitCashPayment"], true, TableStyles.None);
                                #endregion
                                #region Property
                                // These three fixed strings go into the document properties of the
                                // file, not onto any sheet.
                                pck.Workbook.Properties.Title = "Generate by WinPos";
                                pck.Workbook.Properties.Author = "Anong Prasert";
                                pck.Workbook.Properties.Subject = "AUTO POS";
                                #endregion

                                // Saving writes the package to the path given to its constructor.
                                pck.Save();
                            }

                            // The box shows the full file path, while the log line below records
                            // only the folder.
                            MessageBox.Show("Export A/C file Completed to --> " + savePath);
                            // log is static, so it is reached through the class name. The entry is
                            // written only after a save that did not throw.
                            Report.log.Info("Generate A/C file to " + path + " is success.");

                            string exportPath = Directory.GetCurrentDirectory() + @"\Export";
                            // Only the folder the user picked is checked here, after the save has
                            // already succeeded.
                            if (!Directory.Exists(path))
                                Directory.CreateDirectory(path);
                            #endregion
                        }




                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including network errors, deserialization errors and masking
                // errors, ends up in this one message box together with the last consignment seen.
                // Nothing is rethrown to the caller.
                MessageBox.Show(ex + "JSON : " + consignmentNo);
            }
        }
        /// <summary>
        /// Builds the same workbook as ExportAccReport, but always fetches its data from the
        /// Report/GetAccDailyReport route and ignores the feature flag. The column names differ
        /// slightly from that method, for example "Sum of dimension (cm)" here.
        /// </summary>
        public void GetAccReport(DateTime reportDate)
        {
            
            // Same role as in ExportAccReport: it holds the last cash consignment handled and is
            // shown if the export fails.
            string consignmentNo = string.Empty;

            // Every step below runs inside this try, so this method also never throws to its
            // caller. Each failure becomes a message box.
            try
            {

                // One client serves the single request this method makes. It is disposed when the
                // block ends, even after an early return.
                using (var api = new Common.WebAPIUtil())
                {
                    using (var config = new Config())
                    {
                        // Formatted once and used for both the request and the output file name.
                        var _reportDate = reportDate.ToString("yyyyMMdd", enGB);
                        
                        // This table is local again, so the shared ht field is left unchanged.
                        var ht = new Hashtable();
                        ht.Add("reportDate", _reportDate);
                        ht.Add("erpId", Master.oProfile.erpId);
                        ht.Add("userId", Master.oUser.UserID);
                        // The same four keys as the EOD request are sent to the accounting route.
                        ht.Add("userName", Master.oUser.UserName);

                        // A separate accounting route is used here. Its response is read into the
                        // same type as the EOD data.
                        var getEODDailyReportRs = api.GetWebAPI<GetEODDailyReportRs>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                            "Report", "GetAccDailyReport",
                            config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId,
                            ht,false,false);

                        // A null response stops the export before any folder dialog is shown.
                        if (getEODDailyReportRs == null)
                        {
                            MessageBox.Show("ไม่พบข้อมูลรายงาน ของวันที่ท่านเลือก", "ไม่สามารถแสดงรายงานได้", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // This method takes no prefetched data, so it always makes the request
                            // and this null check applies on every call.
                            return;
                        }

                        #region CreateDataTable
                        // Each table below is added under its own name, and the sheet section
                        // looks the tables up by those names.
                        DataSet ds = new DataSet();

                        #region CashReport
                        // This CashReport table has the same 51 columns in the same order as in
                        // ExportAccReport, but the header text differs in a few places.
                        DataTable dtCashReport = new DataTable("CashReport");
                        dtCashReport.Columns.Add("Consignment_no");
                        dtCashReport.Columns.Add("BranchID");
                        dtCashReport.Columns.Add("BranchName");
                        dtCashReport.Columns.Add("Payer_address1");
                        dtCashReport.Columns.Add("Payer_address2");
                        dtCashReport.Columns.Add("Payer_zipcode");
                        dtCashReport.Columns.Add("Payer_telephone");
                        dtCashReport.Columns.Add("Sender_name");
                        dtCashReport.Columns.Add("Sender_telephone");
                        dtCashReport.Columns.Add("Recipient_name");
                        dtCashReport.Columns.Add("Recipient_address1");
                        dtCashReport.Columns.Add("Recipient_address2");
                        dtCashReport.Columns.Add("Recipient_zipcode");
                        dtCashReport.Columns.Add("Recipient_telephone");
                        dtCashReport.Columns.Add("Recipient_contact");
                        dtCashReport.Columns.Add("Service_code");
                        dtCashReport.Columns.Add("ParcelSize");
                        dtCashReport.Columns.Add("Width (cm)");
                        dtCashReport.Columns.Add("Length (cm)");
                        dtCashReport.Columns.Add("Height (cm)");
                        // Here the (cm) suffix is on the cash sheet, and the DropReceipt sheet of
                        // this method uses the bare Sum of dimension. ExportAccReport has them the
                        // other way round.
                        dtCashReport.Columns.Add("Sum of dimension (cm)");
                        dtCashReport.Columns.Add("Weight", typeof(double));
                        // No space before (kg) in this method's header.
                        dtCashReport.Columns.Add("Chargeable_Weight(kg)", typeof(double));
                        dtCashReport.Columns.Add("Surcharge", typeof(double));
                        dtCashReport.Columns.Add("VasSurcharge", typeof(double));
                        dtCashReport.Columns.Add("Discount", typeof(double));
                        dtCashReport.Columns.Add("Vat", typeof(double));
                        dtCashReport.Columns.Add("ReceiptNo");
                        dtCashReport.Columns.Add("ReceiptDate");
                        dtCashReport.Columns.Add("TaxInvoiceNo");
                        dtCashReport.Columns.Add("QTY", typeof(int));
                        dtCashReport.Columns.Add("Collect_Type");
                        dtCashReport.Columns.Add("DeclareValue");
                        dtCashReport.Columns.Add("COD_Amount", typeof(double));
                        dtCashReport.Columns.Add("COD_Account_ID");
                        dtCashReport.Columns.Add("COD");
                        dtCashReport.Columns.Add("ECS", typeof(double));
                        dtCashReport.Columns.Add("PKG", typeof(double));
                        dtCashReport.Columns.Add("AM", typeof(double));
                        dtCashReport.Columns.Add("PUP", typeof(double));
                        dtCashReport.Columns.Add("TRANS", typeof(double));
                        dtCashReport.Columns.Add("RAS", typeof(double));
                        // SAT keeps index 42 here too, because only header text differs, so the
                        // column removed from this sheet is again 43.
                        dtCashReport.Columns.Add("SAT", typeof(double));
                        dtCashReport.Columns.Add("InterCharge", typeof(double));
                        dtCashReport.Columns.Add("C/I");
                        dtCashReport.Columns.Add("SEAL_NO");
                        dtCashReport.Columns.Add("SCL");
                        dtCashReport.Columns.Add("ShipmentType");
                        dtCashReport.Columns.Add("fuelCharge");
                        dtCashReport.Columns.Add("orderId");
                        dtCashReport.Columns.Add("InterRefNo");

                        // A null cashReports list gives a cash sheet with only its header row.
                        if (getEODDailyReportRs.cashReports != null)
                        {
                            foreach (CashReport d in getEODDailyReportRs.cashReports)
                            {
                                string json = JsonConvert.SerializeObject(d);
                                string shipmentType = string.Empty;
                                if (d.codAmount > 0 && d.declareValue > 0)
                                {
                                    shipmentType = "C/I";
                                }
                                else if (d.codAmount > 0)
                                {
                                    shipmentType = "C";
                                }
                                else
                                {
                                    shipmentType = "I";
                                }

                                // Set before the row is built, so the error box names the record
                                // that failed.
                                consignmentNo = d.consignmentNo;
                                //it is gettting DateTime MinValue conv2Str which should be Empty
                                string receiptDateForAccRpt = d.receiptDate.IsMinValue() ? string.Empty : d.receiptDate.GetValueOrDefault().ToString("dd MMM yyyy HH:mm:ss");

                                // Values are placed by position, and both phone numbers are masked
                                // the same way as in the export method.
                                dtCashReport.Rows.Add(d.consignmentNo, d.branchId, d.branchName
                                    , d.payerAddress1
                                    , d.payerAddress2, d.payerZipcode, d.payerTelephone, d.senderName,
                                    string.IsNullOrWhiteSpace(d.senderTelephone) ? d.senderTelephone : d.senderTelephone.Remove(3, 3).Insert(3, "XXX"), d.recipientName,
                                    d.recipientAddress1, d.recipientAddress2, d.recipientZipcode,
                                    string.IsNullOrWhiteSpace(d.recipientTelephone) ? d.recipientTelephone : d.recipientTelephone.Remove(3, 3).Insert(3, "XXX"), d.recipientContactPerson,
                                    d.serviceCode, d.parcelSize, d.width, d.length, d.height, d.dimension,
                                    d.weight, d.chargeableWeight, d.surcharge, d.vasSurcharge, d.totalDiscount,
                                    d.totalVat, d.receiptNo, receiptDateForAccRpt,
                                    d.taxinvoiceNo, d.qty, d.receivedType, d.declareValue, d.codAmount,
                                    d.codAccountId, d.codCharge, d.insurCharge, d.packageCharge, d.amCharge,
                                    d.pupCharge, d.tranCharge, d.rasCharge, d.satCharge, d.interCharge, shipmentType,
                                    d.sealNo, d.sclLocation, d.shipmentType, d.fuelCharge, d.orderId, d.interRefNo);
                            }
                        }

                        // The cash table is added first, and its sheet is also the first tab.
                        ds.Tables.Add(dtCashReport);
                        #endregion
                        #region Invoice Report
                        DataTable dtInvoice = new DataTable("Invoice");
                        dtInvoice.Columns.Add("BranchID");
                        dtInvoice.Columns.Add("TaxInvoice Date");
                        dtInvoice.Columns.Add("TaxInvoice No.");
                        dtInvoice.Columns.Add("Customer Name");
                        dtInvoice.Columns.Add("Customer TaxID");
                        dtInvoice.Columns.Add("Head Office");
                        dtInvoice.Columns.Add("Branch Name");
                        dtInvoice.Columns.Add("Sub Total", typeof(double));
                        dtInvoice.Columns.Add("Total Vat", typeof(double));
                        dtInvoice.Columns.Add("Grand Total");
                        dtInvoice.Columns.Add("Type");

                        if (getEODDailyReportRs.invoiceReports != null)
                            foreach (InvoiceReport d in getEODDailyReportRs.invoiceReports)
                            {
                                // Eleven values by position, as in the export method.
                                dtInvoice.Rows.Add(d.branchId, d.taxinvoiceDate, d.taxinvoiceNo,
                                    d.customerName1, d.customerTaxId, d.headOffice, d.branchName,
                                    d.totalAmount, d.totalVat, d.grandTotal, d.shipmentType);
                            }

                        ds.Tables.Add(dtInvoice);
                        #endregion
                        #region DropReceipt Report
                        DataTable dtDropReceipt = new DataTable("DropReceipt");
                        dtDropReceipt.Columns.Add("DropReceiptNo");
                        dtDropReceipt.Columns.Add("DropReceiptDate");
                        dtDropReceipt.Columns.Add("ConsignmentNo");
                        dtDropReceipt.Columns.Add("PackageNo");
                        dtDropReceipt.Columns.Add("SenderName");
                        dtDropReceipt.Columns.Add("RecipientName");
                        dtDropReceipt.Columns.Add("RecipientAddress");
                        dtDropReceipt.Columns.Add("PackageSize");
                        dtDropReceipt.Columns.Add("DropReceiptAmount");

                        dtDropReceipt.Columns.Add("Width (cm)");
                        dtDropReceipt.Columns.Add("Length (cm)");
                        dtDropReceipt.Columns.Add("Height (cm)");
                        // The bare header is used here. Compared with ExportAccReport, it is
                        // swapped with the cash sheet header.
                        dtDropReceipt.Columns.Add("Sum of dimension");
                        dtDropReceipt.Columns.Add("Chargeable_Weight (kg)");

                        if (getEODDailyReportRs.dropReceiptReports != null)
                        {
                            foreach (DropReceiptReport d in getEODDailyReportRs.dropReceiptReports)
                            {

                                // The drop receipt date keeps only the day and is formatted with
                                // the fixed culture.
                                dtDropReceipt.Rows.Add(d.dropReceiptNo, d.dropReceiptDate.ToString("dd MMM yyyy", enGB), d.consignmentNo, d.packageNo, d.senderName, d.recipientName,
                                                        d.recipientAddress, d.packageSize, d.dropReceiptAmount,
                                                        d.width, d.length, d.height, d.dimension, d.chargeableWeight);

                            }
                        }

                        ds.Tables.Add(dtDropReceipt);
                        #endregion
                        #region LinePayInvDaily Report
                        DataTable dtLinePayInvDaily = new DataTable("LinePayInvDaily");
                        dtLinePayInvDaily.Columns.Add("BranchID");
                        dtLinePayInvDaily.Columns.Add("TaxInvoice Date");
                        dtLinePayInvDaily.Columns.Add("Time");
                        dtLinePayInvDaily.Columns.Add("TaxInvoice No.");
                        dtLinePayInvDaily.Columns.Add("Line Transaction No.");
                        dtLinePayInvDaily.Columns.Add("Receipt No.");
                        dtLinePayInvDaily.Columns.Add("Customer Name");
                        dtLinePayInvDaily.Columns.Add("Customer TaxID");
                        dtLinePayInvDaily.Columns.Add("Customer Head Office");
                        dtLinePayInvDaily.Columns.Add("Customer Branch Name");

                        dtLinePayInvDaily.Columns.Add("Amount", typeof(double));
                        dtLinePayInvDaily.Columns.Add("Vat", typeof(double));
                        dtLinePayInvDaily.Columns.Add("Grand Total");
                        dtLinePayInvDaily.Columns.Add("Consignment List");
                        // This sheet reads lineInvoiceReportDaily, while the next two read
                        // lineInvoiceReports.
                        if (getEODDailyReportRs.lineInvoiceReportDaily != null)
                        {
                            foreach (LineInvoiceReportDaily d in getEODDailyReportRs.lineInvoiceReportDaily)
                            {

                                // Fourteen values by position. Time comes from taxinvoiceTime.
                                dtLinePayInvDaily.Rows.Add(d.branchId, d.taxinvoiceDate, d.taxinvoiceTime, d.taxinvoiceNo, d.lineTransactionNo, "RecipetNo",
                                    d.customerName1, d.customerTaxId, d.customerHeadOffice, d.customerBranchName,
                                    d.totalAmount, d.totalVat, d.grandTotal, d.consignmentList);
                            }
                        }

                        ds.Tables.Add(dtLinePayInvDaily);
                        #endregion
                        #region LinePayInvoice Report
                        DataTable dtLinePayInvoice = new DataTable("LinePayInvoice");
                        dtLinePayInvoice.Columns.Add("BranchID");
                        dtLinePayInvoice.Columns.Add("TaxInvoice Date");
                        dtLinePayInvoice.Columns.Add("Time");
                        dtLinePayInvoice.Columns.Add("TaxInvoice No.");
                        dtLinePayInvoice.Columns.Add("Line Transaction No.");
                        dtLinePayInvoice.Columns.Add("Receipt No.");
                        dtLinePayInvoice.Columns.Add("Customer Name");
                        dtLinePayInvoice.Columns.Add("Customer TaxID");
                        dtLinePayInvoice.Columns.Add("Customer Head Office");
                        dtLinePayInvoice.Columns.Add("Customer Branch Name");
                        dtLinePayInvoice.Columns.Add("Amount", typeof(double));
                        dtLinePayInvoice.Columns.Add("Vat", typeof(double));
                        dtLinePayInvoice.Columns.Add("Grand Total");
                        dtLinePayInvoice.Columns.Add("Consignment List");
                        // lineInvoiceReports feeds this sheet and the top-up sheet below, as in
                        // ExportAccReport.
                        if (getEODDailyReportRs.lineInvoiceReports != null)
                        {
                            foreach (LineInvoiceReport d in getEODDailyReportRs.lineInvoiceReports)
                            {

                                dtLinePayInvoice.Rows.Add(d.branchId, d.taxinvoiceDate, d.taxinvoiceTime, d.taxinvoiceNo, d.lineTransactionNo, "RecipetNo",
                                    d.customerName1, d.customerTaxId, d.customerHeadOffice, d.customerBranchName,
                                    d.totalAmount, d.totalVat, d.grandTotal, d.consignmentList);
                            }
                        }

                        ds.Tables.Add(dtLinePayInvoice);
                        #endregion
                        #region LineTopup Report
                        DataTable dtLineTopUp = new DataTable("LineTopup");
                        dtLineTopUp.Columns.Add("BranchID");
                        dtLineTopUp.Columns.Add("TaxInvoice Date");
                        dtLineTopUp.Columns.Add("Time");
                        dtLineTopUp.Columns.Add("TaxInvoice No.");
                        dtLineTopUp.Columns.Add("Line Transaction No.");
                        dtLineTopUp.Columns.Add("Receipt No.");
                        dtLineTopUp.Columns.Add("Customer Name");
                        dtLineTopUp.Columns.Add("Customer TaxID");
                        dtLineTopUp.Columns.Add("Customer Head Office");
                        dtLineTopUp.Columns.Add("Customer Branch Name");
                        dtLineTopUp.Columns.Add("Amount", typeof(double));
                        dtLineTopUp.Columns.Add("Vat", typeof(double));
                        dtLineTopUp.Columns.Add("Grand Total");
                        dtLineTopUp.Columns.Add("Consignment List");

                        // The same list is read a second time, so the top-up sheet repeats the
                        // LinePayInvoice rows.
                        if (getEODDailyReportRs.lineInvoiceReports != null)
                        {
                            foreach (LineInvoiceReport d in getEODDailyReportRs.lineInvoiceReports)
                            {

                                dtLineTopUp.Rows.Add(d.branchId, d.taxinvoiceDate, d.taxinvoiceTime, d.taxinvoiceNo, d.lineTransactionNo, "RecipetNo",
                                    d.customerName1, d.customerTaxId, d.customerHeadOffice, d.customerBranchName,
                                    d.totalAmount, d.totalVat, d.grandTotal, d.consignmentList);
                            }
                        }

                        ds.Tables.Add(dtLineTopUp);
                        #endregion
                        #region MPayTopup Report
                        DataTable dtMPayTopup = new DataTable("MPayTopup");
                        dtMPayTopup.Columns.Add("BranchID");
                        dtMPayTopup.Columns.Add("Mpay");
                        dtMPayTopup.Columns.Add("RunNo");
                        dtMPayTopup.Columns.Add("VasId");
                        dtMPayTopup.Columns.Add("OrderId");
                        dtMPayTopup.Columns.Add("TransactionId");
                        dtMPayTopup.Columns.Add("TransactionDate");
                        dtMPayTopup.Columns.Add("System");
                        dtMPayTopup.Columns.Add("MobileTopup");
                        dtMPayTopup.Columns.Add("Description");
                        dtMPayTopup.Columns.Add("Amount");
                        dtMPayTopup.Columns.Add("By");
                        dtMPayTopup.Columns.Add("ClientName");
                        dtMPayTopup.Columns.Add("BatchNo");

                        // A null list leaves the MPay sheet with headers only.
                        if (getEODDailyReportRs.mPayTopupReports != null)
                        {
                            foreach (MPayTopupReport d in getEODDailyReportRs.mPayTopupReports)
                            {

                                // hostname lands under ClientName and createdBy under By, matching
                                // the other method.
                                dtMPayTopup.Rows.Add(d.branchId, d.mPay, d.runNo, d.vasId,
                                d.orderId, d.transactionId, d.transactionDate, d.system, d.mobileNo, d.description,
                                d.totalAmount, d.createdBy, d.hostname,
                                d.batchNo);
                            }
                        }
                        ds.Tables.Add(dtMPayTopup);
                        #endregion
                        #region BoxRevenue Report
                        DataTable dtBoxRevenue = new DataTable("BoxRevenue");
                        dtBoxRevenue.Columns.Add("BranchID");
                        dtBoxRevenue.Columns.Add("TaxInvoiceNo");
                        dtBoxRevenue.Columns.Add("TaxInvoiceDate");
                        dtBoxRevenue.Columns.Add("ReceivedType");
                        dtBoxRevenue.Columns.Add("ProductID");
                        dtBoxRevenue.Columns.Add("Description");
                        dtBoxRevenue.Columns.Add("QTY", typeof(int));
                        dtBoxRevenue.Columns.Add("Total", typeof(double));
                        dtBoxRevenue.Columns.Add("Consignment_No");
                        dtBoxRevenue.Columns.Add("Canceled_Remark");
                        dtBoxRevenue.Columns.Add("Canceled_By");
                        dtBoxRevenue.Columns.Add("canceled_date");
                        dtBoxRevenue.Columns.Add("Type");

                        // Box rows get "Free", "Shipment" or "None Shipment" by the same tax
                        // invoice and consignment rule as the export method.
                        if (getEODDailyReportRs.boxRevenueReports != null)
                            foreach (BoxRevenueReport d in getEODDailyReportRs.boxRevenueReports)
                            {
                                // Each box row starts as Free and changes only when a tax invoice
                                // number is present.
                                string shipmentType = "Free";

                                // Whitespace counts as blank here, so a tax invoice number made
                                // only of spaces keeps Free.
                                if (!string.IsNullOrWhiteSpace(d.taxinvoiceNo))
                                {
                                    if (!string.IsNullOrWhiteSpace(d.consignmentNo) || !string.IsNullOrWhiteSpace(d.cancel))
                                    {
                                        shipmentType = "Shipment";
                                    }
                                    else
                                    {
                                        shipmentType = "None Shipment";
                                    }

                                }


                                // The computed type fills the last column, Type.
                                dtBoxRevenue.Rows.Add(d.branchId, d.taxinvoiceNo, d.taxinvoiceDate, d.receivedType,
                                    d.productId, d.description, d.qty, d.totalAmount,
                                    d.consignmentNo, d.canceledRemark, d.canceledBy, d.canceledDate, shipmentType);
                            }
                        ds.Tables.Add(dtBoxRevenue);
                        #endregion
                        #region TotalVolumn
                        DataTable dtTotalVolumn = new DataTable("TotalVolumn");
                        dtTotalVolumn.Columns.Add("BookingDate");
                        dtTotalVolumn.Columns.Add("Branch");
                        dtTotalVolumn.Columns.Add("SenderName");
                        dtTotalVolumn.Columns.Add("SenderMobile");
                        dtTotalVolumn.Columns.Add("Boxes", typeof(int));
                        dtTotalVolumn.Columns.Add("Surcharge", typeof(double));


                        // Boxes must convert to int and surcharge to double, or Rows.Add throws.
                        if (getEODDailyReportRs.totalVolumn != null)
                            foreach (TotalVolumnReport d in getEODDailyReportRs.totalVolumn)
                            {
                                dtTotalVolumn.Rows.Add(d.bookingDate, d.branchId, d.senderName, d.senderMobile, d.boxes, d.surcharge);
                            }

                        ds.Tables.Add(dtTotalVolumn);
                        #endregion
                        #region JalratroWalletTopUp
                        DataTable dtJalratroWalletTopUp = new DataTable("KeWalletTopUp");
                        dtJalratroWalletTopUp.Columns.Add("branchId");
                        dtJalratroWalletTopUp.Columns.Add("vasId");
                        dtJalratroWalletTopUp.Columns.Add("orderId");
                        dtJalratroWalletTopUp.Columns.Add("mobileNo");
                        dtJalratroWalletTopUp.Columns.Add("vasDescription");
                        dtJalratroWalletTopUp.Columns.Add("amount", typeof(double));
                        dtJalratroWalletTopUp.Columns.Add("device");
                        dtJalratroWalletTopUp.Columns.Add("createdBy");
                        dtJalratroWalletTopUp.Columns.Add("hostname");
                        dtJalratroWalletTopUp.Columns.Add("transactionId");
                        dtJalratroWalletTopUp.Columns.Add("transactionDate");

                        // The wallet top-up table is keyed KeWalletTopUp, and the sheet section
                        // below uses that key.
                        if (getEODDailyReportRs.jalratroWalletTopupReports != null)
                            foreach (TbJalratroWalletTopup d in getEODDailyReportRs.jalratroWalletTopupReports)
                            {
                                dtJalratroWalletTopUp.Rows.Add(d.branchId, d.vasId,
                                d.orderId, d.mobileNo, d.vasDescription, d.amount,
                                d.device, d.createdBy, d.hostname,
                                d.transactionId,d.transactionDate);
                            }

                        ds.Tables.Add(dtJalratroWalletTopUp);
                        #endregion
                        #region JalratroWalletInvoice
                        DataTable dtJalratroInvoice = new DataTable("JalratroWalletInvoice");
                        dtJalratroInvoice.Columns.Add("BranchID");
                        dtJalratroInvoice.Columns.Add("TaxInvoiceDate");
                        dtJalratroInvoice.Columns.Add("Time");
                        dtJalratroInvoice.Columns.Add("TaxInvoiceNo");
                        dtJalratroInvoice.Columns.Add("OrderId");
                        dtJalratroInvoice.Columns.Add("TransactionId");
                        dtJalratroInvoice.Columns.Add("ReceiptNo");
                        dtJalratroInvoice.Columns.Add("CustomerName");
                        dtJalratroInvoice.Columns.Add("CustomerTaxID");
                        dtJalratroInvoice.Columns.Add("CustomerHeadOffice");
                        dtJalratroInvoice.Columns.Add("CustomerBranchName");
                        dtJalratroInvoice.Columns.Add("Amount");
                        dtJalratroInvoice.Columns.Add("Vat");
                        dtJalratroInvoice.Columns.Add("GrandTotal");
                        dtJalratroInvoice.Columns.Add("ConsignmentList");

                        // The fifteen values follow the PascalCase properties in column order.
                        if (getEODDailyReportRs.jalratroWalletInvoiceReports != null)
                        {
                            foreach (TbJalratroWalletInvoice d in getEODDailyReportRs.jalratroWalletInvoiceReports)
                            {
                                dtJalratroInvoice.Rows.Add(d.BranchId, d.TaxInvoiceDate, d.Time, d.TaxInvoiceNo, d.OrderId,
                                    d.TransactionId, d.ReceiptNo, d.CustomerName, d.CustomerTaxID, d.CustomerHeadOffice, d.CustomerBranchName,
                                    d.Amount, d.Vat, d.GrandTotal, d.ConsignmentList);
                            }
                        }

                        ds.Tables.Add(dtJalratroInvoice);
                        #endregion
                        #region JalratroWalletPayment
                        DataTable dtKeWalletPayment = new DataTable("JalratroWalletPayment");
                        dtKeWalletPayment.Columns.Add("BranchID");
                        dtKeWalletPayment.Columns.Add("ReceiptDate");
                        dtKeWalletPayment.Columns.Add("ReceiptTime");
                        dtKeWalletPayment.Columns.Add("ReceiptNo");
                        dtKeWalletPayment.Columns.Add("OrderId");
                        dtKeWalletPayment.Columns.Add("TransactionId");
                        dtKeWalletPayment.Columns.Add("CustomerName");
                        dtKeWalletPayment.Columns.Add("CustomerTaxID");
                        dtKeWalletPayment.Columns.Add("CustomerHeadOffice");
                        dtKeWalletPayment.Columns.Add("CustomerBranchName");
                        dtKeWalletPayment.Columns.Add("Amount");
                        dtKeWalletPayment.Columns.Add("ConsignmentList");

                        // Twelve values per payment row, in header order.
                        if (getEODDailyReportRs.jalratroWalletPaymentReports != null)
                        {
                            foreach (TbJalratroWalletPayment d in getEODDailyReportRs.jalratroWalletPaymentReports)
                            {
                                dtKeWalletPayment.Rows.Add(d.BranchId, d.ReceiptDate, d.ReceiptTime, d.ReceiptNo, d.OrderId,
                                    d.TransactionId, d.CustomerName, d.CustomerTaxID, d.CustomerHeadOffice, d.CustomerBranchName,
                                    d.Amount, d.ConsignmentList);
                            }
                        }

                        ds.Tables.Add(dtKeWalletPayment);
                        #endregion

                        #region ConsignmentDetailReport
                        DataTable dtCondetail = new DataTable("Condetail");
                        dtCondetail.Columns.Add("ReceiptNo/TaxinvoiceNo/DropReceiptNo");
                        dtCondetail.Columns.Add("consignment_No");
                        dtCondetail.Columns.Add("width(cm)");
                        dtCondetail.Columns.Add("length(cm)");
                        dtCondetail.Columns.Add("height(cm)");
                        // The header reads the constant at run time, so this file and the one from
                        // ExportAccReport always share the same volume headers.
                        dtCondetail.Columns.Add($"W*L*H/{Constant.FACTOR3000}");
                        dtCondetail.Columns.Add($"W*L*H/{Constant.FACTOR6000}");
                        dtCondetail.Columns.Add("Weight(kg)");
                        dtCondetail.Columns.Add("Chargeable_Weight(kg)");

                        // A null list gives a Condetail sheet with only the nine headers.
                        if (getEODDailyReportRs.consignmentDetailReports != null)
                        {
                            foreach (ConsignmentDetailReport d in getEODDailyReportRs.consignmentDetailReports)
                            {
                                dtCondetail.Rows.Add(d.ReceiptNo, d.ConsignmentNo, d.Breadth, d.Length, d.Height,
                                    d.Factor3000, d.Factor6000, d.Weight, d.ChargeableWeight);
                            }
                        }
                        ds.Tables.Add(dtCondetail);

                        #endregion

                        #region TbRabbitCashPayment
                        DataTable dtRabbitCashPayment = new DataTable("RabbitCashPayment");
                        dtRabbitCashPayment.Columns.Add("BranchID");
                        dtRabbitCashPayment.Columns.Add("ReceiptDate");
                        dtRabbitCashPayment.Columns.Add("ReceiptTime");
                        dtRabbitCashPayment.Columns.Add("ReceiptNo");
                        dtRabbitCashPayment.Columns.Add("OrderId");
                        dtRabbitCashPayment.Columns.Add("TransactionId");
                        dtRabbitCashPayment.Columns.Add("CustomerName");
                        dtRabbitCashPayment.Columns.Add("CustomerTaxID");
                        dtRabbitCashPayment.Columns.Add("CustomerHeadOffice");
                        dtRabbitCashPayment.Columns.Add("CustomerBranchName");
                        dtRabbitCashPayment.Columns.Add("Amount");
                        dtRabbitCashPayment.Columns.Add("ConsignmentList");

                        // Rabbit cash rows use the same twelve-column layout as the wallet
                        // payments.
                        if (getEODDailyReportRs.rabbitCashPaymentReports != null)
                        {
                            foreach (TbRabbitCashPayment d in getEODDailyReportRs.rabbitCashPaymentReports)
                            {
                                dtRabbitCashPayment.Rows.Add(d.BranchId, d.ReceiptDate, d.ReceiptTime, d.ReceiptNo, d.OrderId,
                                d.TransactionId, d.CustomerName, d.CustomerTaxID, d.CustomerHeadOffice, d.CustomerBranchName,
                                d.Amount, d.ConsignmentList);
                            }
                        }

                        // The last table added. Its sheet is the last tab.
                        ds.Tables.Add(dtRabbitCashPayment);
                        #endregion
                        #endregion CreateDataTable

                        #region CheckFileExists
                        // As in ExportAccReport, nothing is written until a folder is confirmed.
                        // Cancelling returns silently and the DataSet is discarded.
                        FolderBrowserDialog _dlgFolderset = new FolderBrowserDialog();
                        string path = string.Empty;
                        // The method waits here on the UI thread until the user answers the
                        // dialog.
                        if (_dlgFolderset.ShowDialog() == DialogResult.OK)
                        {
                            path = _dlgFolderset.SelectedPath;

                            // Both methods build the same file name for the same branch and day,
                            // so running either one replaces the file written by the other.
                            string savePath = path + @"\" + Master.oProfile.branchId + "-ACC-" + _reportDate + ".xls";

                            string pathSet = Environment.CurrentDirectory;

                            string pathSlash = string.Empty;

                            // The old file is deleted before the package opens it, so the sheets
                            // are always added to a fresh workbook.
                            if (System.IO.File.Exists(savePath))
                                System.IO.File.Delete(savePath);
                            #endregion
                            #region Write to File
                            // Only describes the target path. The file is written at Save.
                            FileInfo newFile = new FileInfo(savePath);

                            // The package is opened on a path that no longer exists, so it starts
                            // empty and Save creates the file.
                            using (ExcelPackage pck = new ExcelPackage(newFile))
                            {
                                #region CashReport
                                ExcelWorksheet CashReportsheet;
                                CashReportsheet = pck.Workbook.Worksheets.Add("CashReport");
                                // Headers go in row 1 and data from row 2, with no table style
                                // applied.
                                CashReportsheet.Cells["A1"].LoadFromDataTable(ds.Tables["CashReport"], true, TableStyles.None);
                                // Removes the SAT column, which is sheet column 43, after the
                                // table has been loaded.
                                int col = ds.Tables["CashReport"].Columns.IndexOf("SAT") + 1; // Next by Name 
                                // After the deletion, InterCharge and each column after it move
                                // one place to the left.
                                CashReportsheet.DeleteColumn(col);
                                #endregion  
                                #region Invoice
                                ExcelWorksheet Invoicesheet;
                                Invoicesheet = pck.Workbook.Worksheets.Add("Invoice");
                                Invoicesheet.Cells["A1"].LoadFromDataTable(ds.Tables["Invoice"], true, TableStyles.None);
                                #endregion
                                #region DropReceipt
                                ExcelWorksheet DropReceiptsheet;
                                // The tab is PBR/MSP, but the lookup key is the table name
                                // DropReceipt.
                                DropReceiptsheet = pck.Workbook.Worksheets.Add("PBR/MSP");
                                DropReceiptsheet.Cells["A1"].LoadFromDataTable(ds.Tables["DropReceipt"], true, TableStyles.None);
                                #endregion
                                #region LinePayInvDaily
                                ExcelWorksheet LinePayInvDailysheet;
                                LinePayInvDailysheet = pck.Workbook.Worksheets.Add("LinePayInvDaily");
                                LinePayInvDailysheet.Cells["A1"].LoadFromDataTable(ds.Tables["LinePayInvDaily"], true, TableStyles.None);
                                #endregion
                                #region LinePayInvoice
                                ExcelWorksheet LinePayInvoicesheet;
                                LinePayInvoicesheet = pck.Workbook.Worksheets.Add("LinePayInvoice");
                                LinePayInvoicesheet.Cells["A1"].LoadFromDataTable(ds.Tables["LinePayInvoice"], true, TableStyles.None);
                                #endregion
                                #region LineTopup
                                ExcelWorksheet LineTopupsheet;
                                LineTopupsheet = pck.Workbook.Worksheets.Add("LineTopup");
                                LineTopupsheet.Cells["A1"].LoadFromDataTable(ds.Tables["LineTopup"], true, TableStyles.None);
                                #endregion
                                #region MPayTopup
                                ExcelWorksheet MPayTopupsheet;
                                MPayTopupsheet = pck.Workbook.Worksheets.Add("MPayTopup");
                                MPayTopupsheet.Cells["A1"].LoadFromDataTable(ds.Tables["MPayTopup"], true, TableStyles.None);
                                #endregion
                                #region BoxRevenue
                                ExcelWorksheet BoxRevenuesheet;
                                BoxRevenuesheet = pck.Workbook.Worksheets.Add("BoxRevenue");
                                BoxRevenuesheet.Cells["A1"].LoadFromDataTable(ds.Tables["BoxRevenue"], true, TableStyles.None);
                                #endregion
                                #region TotalVolumn
                                ExcelWorksheet TotalVolumnsheet;
                                TotalVolumnsheet = pck.Workbook.Worksheets.Add("TotalVolumn");
                                TotalVolumnsheet.Cells["A1"].LoadFromDataTable(ds.Tables["TotalVolumn"], true, TableStyles.None);
                                #endregion
                                #region KeWalletTopUp
                                ExcelWorksheet KeWalletTopUpsheet;
                                // The lookup key is KeWalletTopUp, while the tab shows
                                // JalratroWalletTopUp.
                                KeWalletTopUpsheet = pck.Workbook.Worksheets.Add("JalratroWalletTopUp");
                                KeWalletTopUpsheet.Cells["A1"].LoadFromDataTable(ds.Tables["KeWalletTopUp"], true, TableStyles.None);
                                #endregion
                                #region JalratroInvoice
                                ExcelWorksheet JalratroInvocesheet;
                                JalratroInvocesheet = pck.Workbook.Worksheets.Add("JalratroWalletInvoice");
                                JalratroInvocesheet.Cells["A1"].LoadFromDataTable(ds.Tables["JalratroWalletInvoice"], true, TableStyles.None);
                                #endregion
                                #region KeWalletPayment
                                ExcelWorksheet KeWalletPaymentsheet;
                                KeWalletPaymentsheet = pck.Workbook.Worksheets.Add("JalratroWalletPayment");
                                KeWalletPaymentsheet.Cells["A1"].LoadFromDataTable(ds.Tables["JalratroWalletPayment"], true, TableStyles.None);
                                #endregion
                                #region Com Detail
                                ExcelWorksheet Conddetails;
                                Conddetails = pck.Workbook.Worksheets.Add("Condetail");
                                Conddetails.Cells["A1"].LoadFromDataTable(ds.Tables["Condetail"], true, TableStyles.None);
                                #endregion
                                #region  Rabbit Cash Paymnet
                                ExcelWorksheet RabbitCashPayment;
                                // The tab name Rabbit Cash differs from the table key
                                // RabbitCashPayment.
                                RabbitCashPayment = pck.Workbook.Worksheets.Add("Rabbit Cash");
                                RabbitCashPayment.Cells["A1"].LoadFromDataTable(ds.Tables["RabbitCashPayment"], true, TableStyles.None);
                                #endregion
                                #region Property
                                // These fixed strings are written to the document properties, not
                                // to a sheet.
                                pck.Workbook.Properties.Title = "Generate by WinPos";
                                pck.Workbook.Properties.Author = "Anong Prasert";
                                pck.Workbook.Properties.Subject = "AUTO POS";
                                #endregion

                                // If the file cannot be written, Save throws and the catch below
                                // shows the error. The success box and the log line are then
                                // skipped.
                                pck.Save();
                            }

                            // Shown only after a save that did not throw, with the full file path.
                            MessageBox.Show("Export A/C file Completed to --> " + savePath);
                            // The log records the folder, not the file name.
                            Report.log.Info("Generate A/C file to " + path + " is success.");

                            string exportPath = Directory.GetCurrentDirectory() + @"\Export";
                            if (!Directory.Exists(path))
                                Directory.CreateDirectory(path);
                            #endregion
                        }




                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is shown to the user along with the last consignment handled, and the
                // method then returns normally.
                MessageBox.Show(ex + "JSON : " + consignmentNo);
            }
        }

    }
}
