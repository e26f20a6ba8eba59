/*
 * Modal dialog whose three buttons each return a distinct DialogResult to the caller: OK on
 * confirm, Yes after showing the contact dialog, and Cancel on back. Each handler sets that result
 * only when the clicked button's text matches the text assigned in InitializeComponent.
 */
using System;
using System.Windows.Forms;

namespace DropoffOnCounter.Views
{
    public partial class frmDropOffPopUp : Form
    {
        public frmDropOffPopUp()
        {
            InitializeComponent();
        }
        private void btPopUpConfirm_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn.Text == "ยืนยัน")
            {
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void btContactService_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn.Text == "กดเพื่อดูช่องทางการติดต่อ")
            {
                // If this form was shown with ShowDialog, setting DialogResult closes it only
                // after this handler returns, so the contact dialog below opens first.
                DialogResult = DialogResult.Yes;
            }
            using (frmChanelContact frc = new frmChanelContact())
            {
                frc.Tag = "PopUp";
                frc.ShowDialog();
            }
        }

        private void btBack_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn.Text == "กลับไปก่อนหน้า")
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }
    }
}
