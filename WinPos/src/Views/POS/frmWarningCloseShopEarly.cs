using System.Windows.Forms;

namespace WinPos.Views.POS
{
    public class frmWarningCloseShopEarly : Form
    {
        /// <summary>
        /// The reason given for closing the shop early, sent as the close remark.
        /// </summary>
        public static string _reasonClosedShopEarly = string.Empty;
    }
}
