/*
 * A fixed-size dialog where a weight is typed by hand; OK or Enter parses it into
 * Master.oWeightScale.Weigh and closes the dialog with an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Views
{
    /// <summary>
    /// A weight keyed in by hand: OK puts it in Master.oWeightScale.Weigh.
    /// </summary>
    public class frmWeightTest : Form
    {
        private readonly TextBox txtWeight = new TextBox { Location = new Point(12, 12), Size = new Size(160, 23) };

        public frmWeightTest()
        {
            Button btnOK = new Button { Text = "OK", Location = new Point(178, 11), Size = new Size(75, 25) };
            btnOK.Click += (s, e) =>
            {
                // Weigh is set before DialogResult, so a ShowDialog caller that gets OK reads the
                // new weight; closing the window any other way leaves Weigh unchanged.
                Master.oWeightScale.Weigh = ParseUtil.ParseStringToFormatNumberDouble(txtWeight.Text);
                DialogResult = DialogResult.OK;
            };
            Text = "Weight (Kg)";
            ClientSize = new Size(265, 48);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            AcceptButton = btnOK;
            Controls.AddRange(new Control[] { txtWeight, btnOK });
        }
    }
}
