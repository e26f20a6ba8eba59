using System.Collections.Generic;
using System.Windows.Forms;
using WinPos.Models.VAS;

namespace WinPos.Views
{
    /// <summary>
    /// Payment screen; detailPayments holds the lines chosen so far.
    /// </summary>
    public class frmPayment : Form
    {
        public static List<DetailPayment> detailPayments = new List<DetailPayment>();
    }
}
