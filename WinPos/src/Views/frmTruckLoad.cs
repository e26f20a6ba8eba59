/*
 * Builds a type list of two ConstantCenter.ShipmentType values, a surcharge spinner and a remark
 * box. All three are copied into the public fields type, surchage and remark as the form closes,
 * and the caller reads them after ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// Picks the truckload type and takes its surcharge and remark; OK hands them back.
    /// </summary>
    public class frmTruckLoad : Form
    {
        public string type;
        public decimal surchage;
        public string remark;

        public frmTruckLoad()
        {
            ComboBox cboType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 12), Size = new Size(200, 23) };
            cboType.Items.AddRange(new object[] { ConstantCenter.ShipmentType.FullTruckLoad, ConstantCenter.ShipmentType.RollPallet });
            // Selecting index 0 means type is never empty and defaults to the first shipment type.
            cboType.SelectedIndex = 0;
            // The surcharge runs from the spinner's default minimum of 0 up to 1,000,000 with two
            // decimals, so negative values cannot be entered.
            NumericUpDown numSurcharge = new NumericUpDown { DecimalPlaces = 2, Maximum = 1000000, Location = new Point(100, 42), Size = new Size(200, 23) };
            TextBox txtRemark = new TextBox { Location = new Point(100, 72), Size = new Size(200, 23) };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(225, 105), Size = new Size(75, 25) };
            // The fields are filled on FormClosing whatever the result, so closing with the
            // title-bar X sets them too; only the DialogResult tells whether OK was pressed.
            FormClosing += (s, e) => { type = cboType.Text; surchage = numSurcharge.Value; remark = txtRemark.Text; };
            Text = "Truckload";
            ClientSize = new Size(314, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            AcceptButton = btnOK;
            Controls.AddRange(new Control[] { new Label { Text = "Type", Location = new Point(12, 15), AutoSize = true }, cboType, new Label { Text = "Surcharge", Location = new Point(12, 45), AutoSize = true }, numSurcharge, new Label { Text = "Remark", Location = new Point(12, 75), AutoSize = true }, txtRemark, btnOK });
        }
    }
}
