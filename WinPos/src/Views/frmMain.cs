using DropoffOnCounter.Models;
using DropoffOnCounter.Models.Feature;
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace WinPos.Views
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
            // The program's fonts for PDFsharp, set at start-up before any report export uses PDFsharp (it refuses a change after).
            PdfSharp.Fonts.GlobalFontSettings.FontResolver ??= new Function.PdfFontResolver();
        }

        /// <summary>
        /// Opens a screen of the menu modally over the main window.
        /// </summary>
        private void ShowScreen(Form screen)
        {
            using (screen)
            {
                screen.ShowDialog(this);
            }
        }

        private void mnuEasyShip_Click(object sender, EventArgs e)
        {
            using (var frm = new frmCMS())
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
            }
            ShowScreen(new frmMDE(Models.Master.oShipment));
        }
        private void mnuQR_Click(object sender, EventArgs e) => ShowScreen(new frmQR());
        private void mnuPaymentList_Click(object sender, EventArgs e)
        {
            // Each opening of the list starts a new set of picks.
            frmPayment.detailPayments.Clear();
            ShowScreen(new frmPaymentList());
        }
        private void mnuD2H_Click(object sender, EventArgs e) => ShowScreen(new frmD2H());
        private void mnuD2HPVS_Click(object sender, EventArgs e) => ShowScreen(new frmD2H_PVS());
        private void mnuMDE_Click(object sender, EventArgs e) => ShowScreen(new frmMDE());
        private void mnuEODExport_Click(object sender, EventArgs e) => ShowScreen(new frmEODExport());

        /// <summary>
        /// Sends what Printer.PrintPickUpManifest left in ScanCompleteDto: the SOP statuses it
        /// collected, and the consignment info of the batch when asked.
        /// </summary>
        public void StartSOPLScanComplete()
        {
            var manifest = Common.ScanCompleteDto.PrintPickupManifest;
            if (manifest.SyncStatuses.Count > 0)
            {
                using (Function.SOP sop = new Function.SOP())
                {
                    sop.SendSopStatusToTelsavia(manifest.SyncStatuses);
                }
            }
            if (manifest.SendConsignmentInfo)
                Services.Base.ShipmentService.SendEDIConsignmentInfo(manifest.BatchNo);
        }

        /// <summary>
        /// Sends the consignment info of a receipt (the drop receipt just printed).
        /// </summary>
        public void SendEDIConsignmentInfo(string receiptNo)
        {
            Services.Base.ShipmentService.SendEDIConsignmentInfo(receiptNo);
        }

        /// <summary>
        /// Fills the library's MasterData from config.ini, App.config and the DropOff feature flags
        /// start-up loaded (program.cs opens this window only once start-up has succeeded).
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            using (Config config = new Config())
            {
                MasterData.sProfile = new MasterData.Profile { branchId = config.ReadBranch() };
                MasterData.sUser = new MasterData.User { userId = Environment.UserName, userName = Environment.UserName, counterNo = config.ReadCounterNo() };
                MasterData.sApiDetail = new MasterData.ApiDetail { urlApi = ConfigurationManager.AppSettings["ServerlessAPI:URL"], appId = config.getAppIDServerless(), appKey = config.getAppKeyServerless() };
                MasterData.sApiFirstSmile = new MasterData.ApiFirstSmile { urlApi = ConfigurationManager.AppSettings["FirstmilePosAPI:URL"], appId = config.getAppIDServerless(), appKey = config.getAppKeyServerless() };
                MasterData.sApiDropOffDetail = new MasterData.ApiDropOff { urlApi = ConfigurationManager.AppSettings["DropOffAPI:URL"] };
                MasterData.sApiPosWeb = new MasterData.ApiPosWeb { urlApi = ConfigurationManager.AppSettings["POSWebAPI:URL"], appId = config.getAppIDPosWeb(), appKey = config.getAppKeyPosWeb() };
                MasterData.sPrinter = new MasterData.Printer { licensePlate = config.ReadPrinterConfig().Barcode, receipt = config.ReadPrinterConfig().Receipt };
            }
            MasterData.features = new FeatureSettingsRequest { FeatureSettings = Models.Master.featureDropOff?.FeatureSettings?.Select(f => new FeatureSettings { Name = f.Name, Active = f.Active }).ToList() };
        }

        private void mnuDropoff_Click(object sender, EventArgs e) => ShowScreen(new DropoffOnCounter.Views.frmDropoffGrab());
    }
}
