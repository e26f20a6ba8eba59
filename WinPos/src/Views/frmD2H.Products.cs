/*
 * Handles the D2H form's completed-scan grid, scan box, conversion timer and closing, and drives
 * the product category and product item combo boxes. A category selection decides which remark
 * inputs and item list are shown, and stores the chosen code and Thai description in _productCode
 * and _productDesc. Item filtering, remark prompts and validation read those two fields later.
 * Typing in either combo box rebuilds its data source from a master lookup filtered by the typed
 * text and reopens the dropdown. ValidateProductCategories checks the combined selection state and
 * alerts on the first missing input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Services.D2H;

namespace WinPos.Views
{
    public partial class frmD2H : Form
    {
        /// <summary>
        /// Looks up the detail whose ID is in the row's first cell and shows it. Confirm is
        /// disabled and the scan box cleared, so the item on display is not confirmed as a new
        /// scan. Clicks with a row or column index of -1 (headers) are ignored.
        /// </summary>
        internal void dgvSIPComplete_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewRow row = this.dgvSIPComplete.Rows[e.RowIndex];
                    int d2hScanItemID = (int)row.Cells[0].Value;
                    var currentD2HDetial = D2HDto.CurrentD2HDetail.FirstOrDefault(x => x.ID == d2hScanItemID);

                    ShowMDEInfo(currentD2HDetial);
                    btnConfirm.Enabled = false;
                    txtScanConsignment.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Logs the inner exception's message when there is one, otherwise the outer
                // message; the exception does not reach the WinForms message loop.
                var innerMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(System.Reflection.MethodBase.GetCurrentMethod())} Exception: {innerMessage}");
            }
        }
        internal void dgvSIPComplete_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only a right click opens the yes/no dialog, and only OK goes on to delete.
                if (e.Button == MouseButtons.Right)
                {
                    frmD2HYesNo frmYN = new frmD2HYesNo();
                    frmYN.lblFirstRow.Text = "ต้องการลบพัสดุนี้ทันที";
                    DialogResult result = frmYN.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        DataGridViewRow row = this.dgvSIPComplete.Rows[e.RowIndex];
                        this.Cursor = Cursors.WaitCursor;

                        // The first cell holds the D2HScanItemID, which finds the SIPComplete
                        // entry whose ConsignmentNo is sent to the delete service.
                        int d2hScanItemID = (int)row.Cells[0].Value;
                        var d2hScanItem = D2HDto.SIPComplete.FirstOrDefault(x => x.D2HScanItemID == d2hScanItemID);

                        // The service delete runs before any local list changes, so when it
                        // returns false the grid and lists stay as they were and only an alert is
                        // shown.
                        if (!D2HDetailService.DeleteD2HDetail(txtD2HNo.Text, d2hScanItem.ConsignmentNo))
                        {
                            var message = "ไม่สามารถลบพัสดุดังกล่าวได้ในขณะนี้|กรุณาลองใหม่อีกครั้ง";
                            var title = "Delete Package Error";
                            message.PopupAlert(title, false);
                        }
                        else
                        {
                            // After a successful delete, the item is removed from CurrentD2HDetail
                            // and from any pending SaveScanQueue entry with the same consignment.
                            // The lists are updated before the grid, counts, labels, validation
                            // and scan UI are refreshed.
                            var currentD2HDetial = D2HDto.CurrentD2HDetail.FirstOrDefault(x => x.ID == d2hScanItemID);
                            D2HDto.CurrentD2HDetail.Remove(currentD2HDetial);
                            var saveModel = D2HDto.SaveScanQueue.FirstOrDefault(x => x.ConsignmentNo == d2hScanItem.ConsignmentNo);
                            if (saveModel != null) D2HDto.SaveScanQueue.Remove(saveModel);
                            ReSIPComplete();
                            ClearCountPackage();
                            ReCountPackageLabel();
                            ClearAllValidation();
                            ResetUIForNextScan();
                        }
                       
                        // The wait cursor is only set and restored inside the OK branch.
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
            catch (Exception ex)
            {
                var innerMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(System.Reflection.MethodBase.GetCurrentMethod())} Exception: {innerMessage}");
            }
        }
        internal void frmD2H_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared D2H state through the service, then stops the weight timer and
            // disconnects the scale.
            D2HService.D2HClearAllCommon();

            this.TimerWeightScale.Stop();
            this.WeightLib.Disconnect();
        }
        internal void TimerD2HConvertToShipmentQueue_Tick(object sender, EventArgs e)
        {
            // Stopping before the conversion and starting after it means the next interval is
            // counted from when CreateD2HToShipment returns. If that call throws, Start is not
            // reached.
            TimerD2HConvertToShipmentQueue.Stop();
            D2HService.CreateD2HToShipment();
            TimerD2HConvertToShipmentQueue.Start();
        }
        internal void txtScanConsignment_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtScanConsignment.Text))
            {
                // Assigning Text moves the caret to the start, so SelectionStart puts it back at
                // the end and typing or scanning continues after the last character.
                txtScanConsignment.Text = txtScanConsignment.Text.ToUpper();
                txtScanConsignment.SelectionStart = txtScanConsignment.TextLength + 1;
            }
        }
        internal void cbbProductCategory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The 9999 category shows the category remark input and hides the item combo box
                // and item remark. It then stores the code and description and focuses the remark
                // box.
                if (IsOthersProductCategory())
                {
                    lblProductCategoryRemark.Text = "*กรุณาระบุรายละเอียด";
                    txtProductCategoryRemark.Visible = true;
                    lblProductCategoryRemark.Visible = true;
                    bgProductCategoryRemark.Visible = true;
                    // Resets the item selection to "0" before hiding it, so an earlier item key
                    // such as 9999 no longer makes IsOthersProductItem true.
                    cbbProductItem.SelectedValue = "0";
                    cbbProductItem.Visible = false;
                    bgProductItem.Visible = false;
                    txtProductRemark.Visible = false;
                    lblProductRemark.Visible = false;
                    starProductItem.Visible = false;
                    bgProductRemark.Visible = false;

                    var productCode = cbbProductCategory.SelectedValue.ToString();
                    _productCode = productCode.ToString();
                    _productDesc = productCode.GetProductDescTh();
                    txtProductCategoryRemark.Focus();
                }
                else if (cbbProductCategory.SelectedValue != null)
                {
                    // Any other non-null selection hides the category remark inputs.
                    txtProductCategoryRemark.Visible = false;
                    lblProductCategoryRemark.Visible = false;
                    this.bgProductCategoryRemark.Visible = false;
                    this.bgProductCategory.Visible = false;

                    string productCode = string.Empty;
                    if (this.cbbProductCategory.SelectedValue != null)
                        productCode = cbbProductCategory.SelectedValue.ToString();

                    // IsProductCode rejects the "0" placeholder. Choosing the placeholder clears
                    // the stored code and description and hides the item inputs, while a positive
                    // code loads its items.
                    if (!string.IsNullOrWhiteSpace(productCode) && IsProductCode(productCode))
                    {
                        bgProductItem.Visible = true;
                        _productCode = productCode.ToString();
                        _productDesc = productCode.GetProductDescTh();
                        GetMasterProductItem(productCode);
                    }
                    else
                    {
                        bgProductItem.Visible = false;
                        this.lblProductRemark.Visible = false;
                        this.txtProductRemark.Visible = false;
                        this.starProductItem.Visible = false;
                        this.bgProductRemark.Visible = false;
                        _productCode = string.Empty;
                        _productDesc = string.Empty;
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        internal void cbbProductItem_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The item remark input is shown only when the item key is 9999 and the category key
            // is "0016"; the prompt appends the stored _productDesc.
            if (IsOthersProductItem() && this.GetProductCategoryKey() == "0016")
            {
                this.lblProductRemark.Text = "*กรุณาระบุชื่อ" + _productDesc;
                this.txtProductRemark.Visible = true;
                this.lblProductRemark.Visible = true;
                this.bgProductRemark.Visible = true;
                this.txtProductRemark.Focus();
            }
            else
            {
                txtProductRemark.Visible = false;
                this.lblProductRemark.Visible = false;
                this.bgProductRemark.Visible = false;
            }
        }
        /// <summary>
        /// Fires as the user edits the text; rebuilds the category list filtered by what was typed.
        /// </summary>
        internal void cbbProductCategory_TextUpdate(object sender, EventArgs e)
        {
            GetDatacbbProductCategory(cbbProductCategory.Text);
        }
        /// <summary>
        /// Rebuilds the item list for the stored _productCode, filtered by the typed text.
        /// </summary>
        internal void cbbProductItem_TextUpdate(object sender, EventArgs e)
        {
            GetDatacbbProductCategoryDetails(cbbProductItem.Text);
        }
        /// <summary>
        /// Builds the list in a fixed order: placeholder "0", then each matching master category
        /// keyed by ProductCode (a null Thai description becomes ""), then "9999" last. With two
        /// matches the list holds four entries; with no match it holds only "0" and "9999". A
        /// repeated ProductCode, or one equal to "0" or "9999", makes Dictionary.Add throw, and the
        /// error is logged with the data source left empty.
        /// </summary>
        private void GetDatacbbProductCategory(string key)
        {
            try
            {
                cbbProductCategory.IntegralHeight = false;
                cbbProductCategory.DataSource = new BindingSource(null, null);
                var productCategories = key.GetMasterProductCategories();
                var DictionaryDataProductCategories = new Dictionary<string, string>();
                if (productCategories != null && productCategories.Any())
                {
                    DictionaryDataProductCategories.Add("0", "-- เลือก --");
                    foreach (var item in productCategories) DictionaryDataProductCategories.Add(item.ProductCode, item.ProductDesc_Th ?? "");
                }

                if (DictionaryDataProductCategories.Count() == 0)
                {
                    DictionaryDataProductCategories.Add("0", "-- เลือก --");
                    DictionaryDataProductCategories.Add("9999", "อื่นๆ");
                }
                else
                {
                    DictionaryDataProductCategories.Add("9999", "อื่นๆ");
                }

                cbbProductCategory.DataSource = new BindingSource(DictionaryDataProductCategories, null);
                cbbProductCategory.DisplayMember = "Value";
                cbbProductCategory.ValueMember = "Key";
                cbbProductCategory.IntegralHeight = true;
                // Binding changes the displayed text, so after opening the dropdown the typed key
                // is written back and the caret is put at its end, letting the user keep typing.
                this.cbbProductCategory.DroppedDown = true;

                this.cbbProductCategory.Text = key;
                this.cbbProductCategory.SelectionStart = cbbProductCategory.Text.Length;
                this.cbbProductCategory.SelectionLength = 0;

                this.cbbProductCategory.Select(cbbProductCategory.Text.Length, 0);
            }
            catch (Exception ex)
            {
                _log.Error($"frmMDE.GetDataPiorityShipment: Exception: { ex.Message}");
            }
        }
        /// <summary>
        /// Depends on _productCode having been set by a category selection. The dropdown is closed
        /// before rebinding. Items are converted with an empty argument to DictionaryProductItems,
        /// and the item inputs are made visible whatever the result.
        /// </summary>
        private void GetDatacbbProductCategoryDetails(string key)
        {
            try
            {
                cbbProductItem.IntegralHeight = false;
                cbbProductItem.DroppedDown = false;
                cbbProductItem.DataSource = new BindingSource(null, null);
                var productItem = _productCode.GetMasterProductItem(key);
                var DictionaryDataProductCategories = productItem.DictionaryProductItems("");

                this.starProductItem.Visible = true;
                cbbProductItem.Visible = true;
                this.cbbProductItem.Enabled = true;
                this.bgProductItem.Visible = true;

                cbbProductItem.DataSource = new BindingSource(DictionaryDataProductCategories, null);
                cbbProductItem.DisplayMember = "Value";
                cbbProductItem.ValueMember = "Key";
                cbbProductItem.IntegralHeight = true;
                this.cbbProductItem.DroppedDown = true;
                this.cbbProductItem.Text = key;
                this.cbbProductItem.SelectionStart = cbbProductItem.Text.Length;
                this.cbbProductItem.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                _log.Error($"frmMDE.GetDataPiorityShipment: Exception: { ex.Message}");
            }
        }
        private bool IsOthersProductItem()
        {
            var productItemKey = this.GetProductItemKey();
            // False when no item is selected or its value is not numeric, since GetProductItemKey
            // then returns null.
            return productItemKey.HasValue && productItemKey == 9999;
        }
        private bool IsProductCode(string productCode)
        {
            // Convert.ToInt32 throws on a non-numeric code. In the category handler that exception
            // is caught and the remaining UI updates are skipped.
            return !string.IsNullOrWhiteSpace(productCode) && Convert.ToInt32(productCode) > 0;
        }
        private bool IsOthersProductCategory()
        {
            var productCategoryKey = this.GetProductCategoryKey();
            return productCategoryKey != null && productCategoryKey == "9999";
        }
        /// <summary>
        /// Returns null when nothing is selected or the selected value cannot be parsed as an int.
        /// </summary>
        internal int? GetProductItemKey()
        {
            int? key = null;
            try
            {
                if (cbbProductItem.SelectedValue != null)
                    key = Convert.ToInt32(cbbProductItem.SelectedValue.ToString());
                return key;
            }
            catch (Exception)
            {
                return key;
            }
        }
        /// <summary>
        /// Returns an empty string when nothing is selected; ValidateProductCategories treats that
        /// the same as "0".
        /// </summary>
        internal string GetProductCategoryKey()
        {
            string key = string.Empty;
            try
            {
                if (cbbProductCategory.SelectedValue != null)
                    key = cbbProductCategory.SelectedValue.ToString();
                return key;
            }
            catch (Exception)
            {
                return key;
            }
        }
        /// <summary>
        /// Returns the item remark text through ParseUtil, or an empty string if that throws.
        /// </summary>
        internal string GetProductItemRemark()
        {
            string key = string.Empty;
            try
            {
                key = ParseUtil.ParseObjectToString(txtProductRemark.Text);
                return key;
            }
            catch (Exception)
            {
                return key;
            }
        }
        /// <summary>
        /// Initial load with an empty key. It uses the DictionaryProductCategories extension
        /// instead of the hand-built placeholder/9999 list used while typing.
        /// </summary>
        private void GetMasterProductCategories()
        {
            try
            {
                string key = string.Empty;
                var productCategories = key.GetMasterProductCategories();
                var DictionaryDataProductCategories = productCategories.DictionaryProductCategories();
                this.cbbProductCategory.DataSource = new BindingSource(DictionaryDataProductCategories, null);
                this.cbbProductCategory.DisplayMember = "Value";
                this.cbbProductCategory.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                var innerMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(System.Reflection.MethodBase.GetCurrentMethod())} Exception: {innerMessage}");
            }
        }
        /// <summary>
        /// Loads the items of the given code with an empty filter. If any exist, the item combo box
        /// is shown and the item remark inputs are hidden; otherwise the item inputs are hidden
        /// too. The data source is bound in both cases.
        /// </summary>
        private void GetMasterProductItem(string productCode)
        {
            string key = string.Empty;
            var productItems = productCode.GetMasterProductItem(key);
            var DictionaryProductItems = productItems.DictionaryProductItems(productCode);
            if (productItems != null && productItems.Any())
            {
                this.starProductItem.Visible = true;
                this.cbbProductItem.Visible = true;
                this.cbbProductItem.Enabled = true;
                this.bgProductItem.Visible = true;

                this.lblProductRemark.Visible = false;
                this.txtProductRemark.Visible = false;
                this.starProductItem.Visible = false;
                this.bgProductRemark.Visible = false;
            }
            else
            {
                this.starProductItem.Visible = false;
                this.cbbProductItem.Visible = false;
                this.bgProductItem.Visible = false;
                this.lblProductRemark.Visible = false;
                this.txtProductRemark.Visible = false;
                this.starProductItem.Visible = false;
                this.bgProductRemark.Visible = false;
            }
            this.cbbProductItem.DataSource = new BindingSource(DictionaryProductItems, null);
            this.cbbProductItem.DisplayMember = "Value";
            this.cbbProductItem.ValueMember = "Key";
        }
        /// <summary>
        /// Checks run in order and the first failure alerts, focuses its input and returns false.
        /// They are: a missing or "0" category while the category box is visible; the 9999 category
        /// with a blank remark; category "0016" with item 9999 and a blank item remark; item key 0
        /// while the item box is visible. For example, category "0016", item 9999 and remark "  "
        /// fail the third check. A null item key does not equal 0, so it passes the fourth.
        /// </summary>
        internal bool ValidateProductCategories()
        {
            var productCategoryKey = this.GetProductCategoryKey();
            if ((string.IsNullOrEmpty(productCategoryKey) || productCategoryKey == "0") && cbbProductCategory.Visible)
            {
                var message = "กรุณาระบุประเภทพัสดุ";
                message.PopupAlert("แจ้งเตือน", false);
                cbbProductCategory.Focus();
                return false;
            }
            else if (IsOthersProductCategory() && string.IsNullOrEmpty(txtProductCategoryRemark.Text.Trim()))
            {
                var message = "กรุณาระบุประเภทพัสดุ";
                message.PopupAlert("แจ้งเตือน", false);
                txtProductCategoryRemark.Focus();
                return false;
            }
            else if (IsOthersProductItem() &&
                this.GetProductCategoryKey() == "0016" &&
               this.GetProductItemKey() == 9999 &&
               string.IsNullOrEmpty(txtProductRemark.Text.Trim()))
            {
                var message = "โปรดระบุชื่อ" + _productDesc;
                message.PopupAlert("แจ้งเตือน", false);
                bgProductRemark.Focus();
                return false;
            }
            else if (this.GetProductItemKey() == 0 && cbbProductItem.Visible)
            {
                var message = $"กรุณาเลือกประเภท" + _productDesc;
                message.PopupAlert("แจ้งเตือน", false);
                cbbProductItem.Focus();
                return false;
            }
            else
                return true;
        }
        #region codegen
        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
