/*
 * Lists value-added service items from the loaded master data in a grid, lets the user narrow them
 * by typing, and opens the matching payment dialog for the chosen row. SearchData filters
 * Master.oMasterData.vas by branch type, search text and the optional _type. It collapses
 * categorised items into one row per category, whose description column is a drop-down of that
 * category's items, and fills price, VAT and the hidden sale type from the chosen description.
 * Load runs an empty search and each text change reruns it. A double-click hands the selected row
 * to GetInfo, which checks it against frmPayment.detailPayments and then opens a dialog chosen by
 * vasId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using WinPos.Common;
using WinPos.Models;
using WinPos.Models.VAS;

using WinPos.Log;

namespace WinPos.Views
{
    /// <summary>
    /// ฟอร์ม รายการ VAS
    /// </summary>
    public partial class frmPaymentList
        : Form
    {
        /// <summary>
        /// The log
        /// </summary>
        private static readonly ILogService log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        public frmPaymentList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// type ของรายการ VAS
        /// </summary>
        public string _type = null;

        /// <summary>
        /// รายการ VAS
        /// </summary>
        List<MasterVAS> vasList = new List<MasterVAS>();

        /// <summary>
        /// Frms the payment list load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void frmPaymentList_Load(object sender, EventArgs e)
        {
            // An empty search text makes every Contains test in SearchData true, so all OTHER
            // items pass the filter on first display.
            SearchData("");
        }

        /// <summary>
        /// Frms the payment list shown.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void frmPaymentList_Shown(object sender, EventArgs e)
        {
            // Clearing the selection leaves no row chosen until the user picks one; GetInfo reads
            // SelectedRows[0].
            txtSearch.Focus();
            DataGridView1.ClearSelection();
        }

        /// <summary>
        /// Handles the TextChanged event of the txtSearch control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke rebuilds vasList and the grid rows from scratch.
            SearchData(txtSearch.Text);
        }

        /// <summary>
        /// Handles the CellDoubleClick event of the DataGridView1 control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void DataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GetInfo();
        }

        /// <summary>
        /// Handles the EditingControlShowing event of the DataGridView1 control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridViewEditingControlShowingEventArgs"/> instance containing the event data.</param>
        private void DataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Column 1 is the description drop-down; other columns need no hook.
            if (DataGridView1.CurrentCell.ColumnIndex == 1)
            {
                ComboBox c = e.Control as ComboBox;
                if (c != null)
                {
                    // The grid can reuse its editing ComboBox, so removing before adding keeps
                    // cb_SelectedIndexChanged from being attached twice to the same control.
                    c.SelectedIndexChanged -= new EventHandler(cb_SelectedIndexChanged);
                    c.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cb control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = (sender as ComboBox);
            if (combo.SelectedItem != null)
            {
                // Cells 2, 3 and 4 receive the unit price, VAT and sale type of the first vasList
                // entry whose description equals the picked text, keeping the row in step with the
                // new choice.
                DataGridView1.Rows[DataGridView1.CurrentCell.RowIndex].Cells[2].Value = vasList.FirstOrDefault(x => x.vasDescription == combo.SelectedItem.ToString()).unitPrice;
                DataGridView1.Rows[DataGridView1.CurrentCell.RowIndex].Cells[3].Value = vasList.FirstOrDefault(x => x.vasDescription == combo.SelectedItem.ToString()).vat;
                DataGridView1.Rows[DataGridView1.CurrentCell.RowIndex].Cells[4].Value = vasList.FirstOrDefault(x => x.vasDescription == combo.SelectedItem.ToString()).saleType;
            }
        }
        /// <summary>
        /// Searches the data.
        /// </summary>
        /// <param name="SearchText">The search text.</param>
        private void SearchData(string SearchText)
        {
            vasList = new List<MasterVAS>();
            // For this branch type the search text is ignored and only DLY29 and COD items are
            // offered.
            if (WinPos.Common.Common.IsJalratroBuddy(Master.oProfile.branchType))
            {
                vasList = Master.oMasterData.vas.Where(x => x.vasId.Equals("DLY29") || x.vasId.Contains("COD")).OrderBy(x => x.sequence).ToList();
            }
            else
            {
                // PKG items with a price above zero, COD items and DLY29 are always kept. The
                // search text only narrows OTHER sale-type items, matched without regard to case
                // against id or description. For example, typing "box" keeps an OTHER item
                // described "Small Box" but drops one described "Tape".
                vasList = Master.oMasterData.vas.Where(x => (x.vasId.Contains("PKG") && x.unitPrice > 0) || (!string.IsNullOrWhiteSpace(x.saleType) && "OTHER".Equals(x.saleType.ToUpper()) && (x.vasId.ToUpper().Contains(SearchText.ToUpper()) || x.vasDescription.ToUpper().Contains(SearchText.ToUpper()))) || x.vasId.Contains("COD") || x.vasId.Equals("DLY29")).OrderBy(x => x.sequence).ToList();
            }

            // When nothing matches, the grid is left untouched and keeps the rows it already
            // shows.
            if (vasList != null && vasList.Count > 0)
            {

                DataGridView1.DataSource = null;
                DataGridView1.Rows.Clear();

                // A non-blank _type keeps only items whose saleType equals it exactly.
                if (!string.IsNullOrWhiteSpace(_type))
                {
                    vasList = vasList.Where(x => x.saleType == _type).ToList();
                }

                // Items are ordered by vasId and grouped by category, so each category row starts
                // with the values of its lowest vasId. For example, items A02 and A01 in one
                // category give a row seeded from A01.
                var dataList = vasList.Where(x => x.VASCategory != null).OrderBy(x => x.vasId).GroupBy(x => x.VASCategory)
                                        .Select(g => new VasModel
                                        {
                                            VASID = g.Select(x => x.vasId).FirstOrDefault(),
                                            VASCategory = g.Key,
                                            VASDescription = g.Select(x => x.vasDescription).FirstOrDefault(),
                                            UnitPrice = g.Select(x => x.unitPrice).FirstOrDefault(),
                                            Vat = g.Select(x => x.vat).FirstOrDefault(),
                                            saleType = g.Select(x => x.saleType).FirstOrDefault()
                                        });

                // Items without a category get a row of their own, with vasId standing in as the
                // category cell so the combo step below can find them again.
                List<VasModel> list = vasList.Where(x => x.VASCategory == null).Select(vas => new VasModel()
                {
                    VASID = vas.vasId,
                    VASCategory = vas.vasId,
                    VASDescription = vas.vasDescription,
                    UnitPrice = vas.unitPrice,
                    Vat = vas.vat,
                    saleType = vas.saleType
                }).Union(dataList).ToList();

                int i = 0;
                foreach (VasModel vm in list)
                {
                    // Cell order follows the designer columns: category, description, price, VAT,
                    // hidden sale type.
                    DataGridView1.Rows.Insert(i, new object[] { vm.VASCategory, vm.VASDescription, vm.UnitPrice, vm.Vat, vm.saleType });

                }


                foreach (DataGridViewRow row in DataGridView1.Rows)
                {
                    {
                        // Column 0 holds either a category or, for uncategorised rows, a vasId; a
                        // category lookup that finds nothing falls back to matching by vasId.
                        var tmp = row.Cells[0].Value.ToString();
                        var temp = new List<MasterVAS>();
                        temp = vasList.Where(x => x.VASCategory == tmp).OrderBy(x => x.sequence).ToList();
                        if (temp.Count == 0)
                            temp = vasList.Where(x => x.vasId == tmp).OrderBy(x => x.sequence).ToList();
                        // The drop-down lists the descriptions in sequence order and preselects
                        // the first one, which can differ from the item that seeded the row.
                        var cb = (DataGridViewComboBoxCell)row.Cells[1];
                        cb.DataSource = null;
                        cb.DataSource = temp.Select(x => x.vasDescription).ToList<String>();
                        row.Cells[1].Value = temp.Select(x => x.vasDescription).FirstOrDefault();
                    }
                    // Price, VAT and sale type are rewritten from the preselected description, so
                    // they match what the drop-down shows rather than the grouping's first item.
                    if (row.Cells[1].Value != null)
                    {
                        row.Cells[2].Value = vasList.FirstOrDefault(x => x.vasDescription == row.Cells[1].Value).unitPrice;
                        row.Cells[3].Value = vasList.FirstOrDefault(x => x.vasDescription == row.Cells[1].Value).vat;
                        row.Cells[4].Value = vasList.FirstOrDefault(x => x.vasDescription == row.Cells[1].Value).saleType;
                    }
                }

                // Hooks the description drop-down so that a new pick refreshes the price cells
                // through cb_SelectedIndexChanged.
                DataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridView1_EditingControlShowing);

                DataGridView1.AutoGenerateColumns = false;
                DataGridView1.Refresh();
                DataGridView1.ClearSelection();
            }
        }

        /// <summary>
        /// Gets the information.
        /// </summary>
        private void GetInfo()
        {

            try
            {

                // An OTHER item is refused when the payment already holds any non-OTHER type, and a
                // non-OTHER item is refused when the payment already holds an OTHER type.
                if (frmPayment.detailPayments != null && frmPayment.detailPayments.Count() > 0)
                {
                    // The hidden column 4 holds the row's sale type, compared with the types
                    // already added to the payment.
                    var svcType = ParseUtil.ParseObjectToString(DataGridView1.SelectedRows[0].Cells[4].Value);

                    var types = frmPayment.detailPayments.GroupBy(x => x.type).Select(x => x.Key).ToList();

                    // When the rule is broken, a message is shown and this form stays open.
                    if (types != null && types.Count > 0)
                        if ((types.Where(x => "OTHER" != x).Any() && "OTHER".Equals(svcType)) || (types.Where(x => "OTHER" == x).Any() && !"OTHER".Equals(svcType)))
                        {
                            MessageBox.Show("ไม่สามารถสั่งซื้อ สินค้า คนละประเภทได้");
                            return;
                        }
                }


                // check is true when the first grid row resolves to vasId DHL, which decides
                // whether a DHL sale or any other service may proceed.
                bool check = false;
                if (DataGridView1.RowCount > 0)
                {
                    var vasid = vasList.Where(x => x.vasDescription == DataGridView1.Rows[0].Cells[1].Value.ToString()).Select(x => x.vasId).FirstOrDefault();

                    if (vasid == "DHL") check = true;
                }

                // The selected row's current description is mapped back to its vasId, which picks
                // the dialog below and is passed to it through Tag.
                var vas = vasList.Where(x => x.vasDescription == DataGridView1.SelectedRows[0].Cells[1].Value.ToString()).Select(x => x.vasId).FirstOrDefault();

                
                // The four COD and DLY29 ids each have their own dialog; after it closes this form
                // closes with an OK result.
                if (!check && vas == "CODCH")
                {
                    frmCODChangeUp frm = new frmCODChangeUp();
                    frm.Tag = vas;
                    frm.ShowDialog();
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (!check && vas == "CODDW")
                {
                    frmCODChangeDown frm = new frmCODChangeDown();
                    frm.Tag = vas;
                    frm.ShowDialog();
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (!check && vas == "CODAC")
                {
                    frmCODChangeAccount frm = new frmCODChangeAccount();
                    frm.Tag = vas;
                    frm.ShowDialog();
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if(!check && vas == "DLY29")
                {
                    frmDly29Payment frm = new frmDly29Payment();
                    frm.Tag = vas;
                    frm.ShowDialog();
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (check && vas == "DHL")
                {
                    frmPaymentDetail frm = new frmPaymentDetail();
                    frm.Tag = vas;
                    frm.ShowDialog();
                    Close();
                }
                else if (!check && vas != "DHL")
                {
                    // Any other non-DHL item opens frmPaymentDetail with its sale type passed in
                    // _saleType.
                    var svcType = ParseUtil.ParseObjectToString(DataGridView1.SelectedRows[0].Cells[4].Value);

                    frmPaymentDetail frm = new frmPaymentDetail();
                    frm.Tag = vas;
                    frm._saleType = svcType;
                    frm.ShowDialog();

                    DialogResult = DialogResult.OK;

                    Close();
                }
                else if (DataGridView1.Rows.Count == 0)
                {
                    frmPaymentDetail frm = new frmPaymentDetail();
                    frm.Tag = vas;
                    frm.ShowDialog();
                    DialogResult = DialogResult.OK;

                    Close();
                }
                else
                    MessageBox.Show("รายการขาย DHL ไม่สามารถ ทำรายการร่วมกับบริการอื่นได้");

            }
            catch (Exception ex)
            {
                // Any failure, such as reading SelectedRows[0] with no row selected, is reported
                // in a message box and leaves the form open.
                MessageBox.Show(ex.Message.ToString());
            }

        }
    }



}
