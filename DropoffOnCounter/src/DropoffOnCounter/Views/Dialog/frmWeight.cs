/*
 * Adds a two-decimal weight box (0 to 1000) to the base dialog's panel, gives it focus, and
 * exposes the entered value as dimWeight.
 */
using DropoffOnCounter.Views.Dialog;
using System.Windows.Forms;

namespace DropoffOnCounter.Views
{
    /// <summary>
    /// Asks the weight in kg of one package, e.g. "AB12345678 2 of 3".
    /// </summary>
    public class frmWeight : frmShowDialogCustom1
    {
        private readonly NumericUpDown numWeight = new NumericUpDown { DecimalPlaces = 2, Maximum = 1000 };

        public decimal dimWeight => numWeight.Value;

        public frmWeight(string consignmentNo, string package, bool isDim) : base("น้ำหนัก (kg)", $"{consignmentNo} {package}", "ตกลง")
        {
            panel.Controls.Add(numWeight);
            // Add puts the box last; this moves it to index 1 among the panel's children.
            panel.Controls.SetChildIndex(numWeight, 1);
            ActiveControl = numWeight;
        }
    }
}
