using DropoffOnCounter.Models;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace WinPos.Views
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            using (frmPST frm = new frmPST())
            {
                if (frm.ShowDialog(this) != DialogResult.OK) Close();
            }
        }

        private void mnuCoupon_Click(object sender, EventArgs e)
        {
            using (frmCoupon frm = new frmCoupon())
            {
                frm.ShowDialog(this);
            }
        }

        private void mnuEasyShip_Click(object sender, EventArgs e)
        {
            using (frmCMS frm = new frmCMS())
            {
                frm.ShowDialog(this);
            }
        }

        private void mnuQR_Click(object sender, EventArgs e)
        {
            using (frmQR frm = new frmQR())
            {
                frm.ShowDialog(this);
            }
        }

        private void mnuPaymentList_Click(object sender, EventArgs e)
        {
            using (frmPaymentList frm = new frmPaymentList())
            {
                frm.ShowDialog(this);
            }
        }

        private void mnuD2H_Click(object sender, EventArgs e)
        {
            using (frmD2H frm = new frmD2H())
            {
                frm.ShowDialog(this);
            }
        }

        private void mnuD2HPVS_Click(object sender, EventArgs e)
        {
            using (frmD2H_PVS frm = new frmD2H_PVS())
            {
                frm.ShowDialog(this);
            }
        }

        private void mnuMDE_Click(object sender, EventArgs e)
        {
            using (frmMDE frm = new frmMDE())
            {
                frm.ShowDialog(this);
            }
        }

        private void mnuEODExport_Click(object sender, EventArgs e)
        {
            using (frmEODExport frm = new frmEODExport())
            {
                frm.ShowDialog(this);
            }
        }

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
        /// Sends the consignment info of the last receipt printed.
        /// </summary>
        public void SendEDIConsignmentInfo()
        {
            Services.Base.ShipmentService.SendEDIConsignmentInfo(Function.Printer.ReceiptNo);
        }

        /// <summary>
        /// Fills the library's MasterData from config.ini and App.config, then opens the Grab drop-off screen.
        /// </summary>
        private void mnuDropoff_Click(object sender, EventArgs e)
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
            using (DropoffOnCounter.Views.frmDropoffGrab frm = new DropoffOnCounter.Views.frmDropoffGrab())
            {
                frm.ShowDialog(this);
            }
        }
    }
}
