using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
        public frmLicensePlate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parcel grid's columns, by the names the rows are filled and read by; Delete is
        /// column 15, the one a click deletes the row from.
        /// </summary>
        private void InitialDataGridView()
        {
            dgvLicensePlate.Columns.Clear();
            foreach (string column in new[] { "No", "Size", "Weight", "DimWt", "Surcharge", "PBR", "PBR_FEE", "RAS", "AFC", "Packaging", "Vat", "Disc", "Total", "SubPackage", "SumDimension", "Delete", "CreatedDate", "SamplePkg", "PriceSchemeId" })
                dgvLicensePlate.Columns.Add(column, column);
            foreach (string column in new[] { "PBR_FEE", "SubPackage", "SumDimension", "CreatedDate", "SamplePkg", "PriceSchemeId" })
                dgvLicensePlate.Columns[column].Visible = false;
        }

        /// <summary>
        /// Shows a parcel's goods detail; a blank name or type detail keeps its placeholder.
        /// </summary>
        private void AssginTextBoxCodCondition(string goodsType, string qty, string unit, string color, string productName, string productPrice, string typeDetail)
        {
            cboGoodsType.Text = goodsType;
            txtGoodsQTY.Text = qty;
            cboGoodsUnit.Text = unit;
            txtGoodsColor.Text = color;
            txtGoodsProductPrice.Text = productPrice;
            foreach (var (textBox, text) in new[] { (txtGoodsProductName, productName), (txtGoodsTypeDetail, typeDetail) })
            {
                if (string.IsNullOrWhiteSpace(text)) continue;
                textBox.Text = text;
                textBox.Tag = false;
                textBox.ForeColor = SystemColors.WindowText;
            }
        }
    }
}
