/*
 * Handles the truckload part of the license plate form. The popup button resets the pricing, size
 * and COD inputs, then opens a modal truckload dialog. On OK, the dialog's type, surcharge and
 * remark go into form fields, the regular parcel controls are hidden, and a packaging row is
 * added. VisibleforTruckLoad decides which controls show in each mode and when the popup button
 * can be reached again. The height box clears its placeholder when focused and accepts only digits
 * from typing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Web.Services;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO.Ports;
using ThaiNationalIDCard;
using log4net;
using OfficeOpenXml;

using WinPos.Models;
using static WinPos.Models.Master;
using WinPos.Views;
using WinPos.Extensions;
using WeightLibrary;
using WinPos.Properties;

namespace WinPos.Views
{
    public partial class frmLicensePlatePVS
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer created no container, so it is only
            // disposed when present; the base call runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void txtHeight_Enter(object sender, EventArgs e)
        {
            // The placeholder is cleared only while it is still the text, so a typed value
            // survives refocusing.
            if (txtHeight.Text == "สูง")
            {
                txtHeight.Text = string.Empty;
                txtHeight.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        private void txtHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as backspace pass through, but the decimal point and minus sign
            // are rejected, so only whole non-negative numbers can be typed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnPopupTruckLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // init value 
                txtSurAM.Text = "0.00";
                txtSurPUP.Text = "0.00";
                txtFuelCost.Text = "0.00";
                txtSurRSA.Text = "0.00";
                txtSurINSUR.Text = "0.00";
                txtSurCOD.Text = "0.00";

                txtWidth.Text = String.Empty;
                txtLength.Text = String.Empty;
                txtHeight.Text = String.Empty;

                chPUP.Checked = false;

                chAM.Checked = false;
                chAM.Enabled = false;

                lblQty.Text = "0";
                lblGrandTotal.Text = "0.00";
                txtDeclareValue.Text = "0";
                txtCodAmount.Text = "0";
                txtAccountCode.Text = String.Empty;
                txtAccountCode.Tag = String.Empty;
                txtCODPercentage.Text = String.Empty;
                txtSealNo.Text = String.Empty;

                // ShowDialog blocks until the dialog closes, so the result and its fields can be
                // read right after it returns.
                frmTruckLoad frmTruckLoad = new frmTruckLoad();
                frmTruckLoad.ShowDialog();
                // On cancel, the inputs stay reset but the shipment type and control visibility
                // are left unchanged.
                if (frmTruckLoad.DialogResult == DialogResult.OK)
                {
                    _shipmentType = frmTruckLoad.type;
                    _surchageFromTruckLoad = frmTruckLoad.surchage;
                    _remarkFromTruckLoad = frmTruckLoad.remark;
                    VisibleforTruckLoad(true);

                    // Runs after the type, surcharge and remark fields are set, so it sees the
                    // truckload values.
                    AddPackagingToDataGridView();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void VisibleforTruckLoad(bool isTruckLoad)
        {
            // check Feature
            if (!WinPos.Models.Feature.FeatureNames.FullTruckLoad.FeatureActive())
            { return; }

            // Do visible
            bool visible = !isTruckLoad;

            // Each control uses one shared flag: visible in normal mode and hidden in truckload
            // mode.
            gbCOD.Visible = visible;
            Label21.Visible = visible;
            txtWeightValue.Visible = visible;
            txtWeightEzShipValue.Visible = visible;
            Label22.Visible = visible;
            btnWeighting.Visible = visible;
            pnlPackages.Visible = visible;
            lblPackaging.Visible = visible;
            chPackaging.Visible = visible;
            btnAdd.Visible = visible;
            gbInsurance.Visible = visible;
            if (!lblDrabenexPointValue.Text.Contains("XX"))
            {
                // When the point value text contains "XX", the point labels keep their current
                // visibility.
                lblDrabenexPoint.Visible = visible;
                lblDrabenexPointValue.Visible = visible;
            }
            btnCoupon.Visible = visible;
            gbServices.Visible = visible;
            chkLockSize.Visible = visible;

            // btn truckload สำหรัรับเปิด popup
            // ถ้าไม่ใช่ กรอบ truckload และ พนักงาน เผลอลบ กรอบ truckload จะไม่สามารถ เปิด popup เพื่อ เพิ่ม กรอบได้ จึงเพิ่มตรง นี้ เพื่อ ให้กลับ ไปเพิ่ม trukload ได้
            if (!isTruckLoad && (_shipmentType.IsTruckloadProject() || (_shipmentType == "Shop".ToUpper() && dgvLicensePlate.Rows.Count == 0)))
            {
                // String comparisons here are case-sensitive. An upper-case "SHOP" with an empty
                // grid is rewritten to mixed-case "Shop", which then matches the check at the end.
                _shipmentType = "Shop";
                btnPopupTruckLoad.Visible = true;
            }

            if (_shipmentType == "EasyShip".ToUpper())
            {
                // This runs before the "Shop" check, but the two types cannot both match, so their
                // order does not conflict.
                btnPopupTruckLoad.Visible = false;
            }

            if (_shipmentType == "Shop")
            {
                btnPopupTruckLoad.Visible = true;
            }
        }
    }
}
