using System;
using System.Windows.Forms;
using ThaiNationalIDCard;
using WinPos.Extensions;
using WinPos.Models.FirstMile;

namespace WinPos.Views.Popup
{
    /// <summary>
    /// Club sign-up: status 1 when the ID card was read (inputData filled), 2 when the clerk
    /// chooses to type the data in, 0 when cancelled.
    /// </summary>
    public partial class frmScanIDCard : Form
    {
        public int status = 0;
        public ReqRegisMember inputData;

        public frmScanIDCard()
        {
            InitializeComponent();
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            inputData = new ThaiIDCard().ReadingIDCard();
            if (inputData == null)
            {
                MessageBox.Show("ไม่สามารถอ่านข้อมูลบัตรประชาชนได้", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            status = 1;
            Close();
        }

        private void btnManual_Click(object sender, EventArgs e)
        {
            status = 2;
            Close();
        }
    }
}
