using System;
using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// frmReceiptFullAddress for the KBD extra-care flow, where an insured parcel at a KBD branch
    /// must have its full receipt.
    /// </summary>
    public class frmReceiptFullAddress_V2 : frmReceiptFullAddress
    {
        public enum EnumKBDExtraCare { KBDExtraCare }

        public bool IsBranchTypeKBD { get; set; }
        public bool IsInsurance { get; set; }

        public frmReceiptFullAddress_V2()
        {
        }

        public frmReceiptFullAddress_V2(EnumKBDExtraCare extraCare) : this()
        {
            Text += " (" + extraCare + ")";
        }
    }
}
