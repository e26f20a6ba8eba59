/*
 * Lists the COD accounts the caller puts in _displayCodAccountLists, showing each by codAccountId.
 * OK writes the chosen id to the static frmMDE._codAccountId and closes with OK. Cancel or Escape
 * closes without touching it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinPos.Models;

namespace WinPos.Views
{
    /// <summary>
    /// Picks one of several COD accounts; OK hands the pick to frmMDE._codAccountId.
    /// </summary>
    public class frmCodAccountList : Form
    {
        /// <summary>
        /// Must be filled after construction and before the form loads, because the list box binds
        /// to it only in Load.
        /// </summary>
        public List<DisplayCodAccountList> _displayCodAccountLists = new List<DisplayCodAccountList>();

        public frmCodAccountList()
        {
            var lblMessage = new Label { Text = "พบหลายบัญชี COD กรุณาเลือกบัญชีที่ต้องการรับชำระ", AutoSize = true, Location = new Point(12, 12) };
            var lstAccount = new ListBox { Location = new Point(12, 36), Size = new Size(300, 120), DisplayMember = "codAccountId" };
            var btnOK = new Button { Text = "ตกลง", Location = new Point(92, 166), Size = new Size(100, 30) };
            var btnCancel = new Button { Text = "ยกเลิก", Location = new Point(212, 166), Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
            Load += (s, e) => lstAccount.DataSource = _displayCodAccountLists;
            btnOK.Click += (s, e) =>
            {
                // With no selection the dialog stays open, so frmMDE._codAccountId keeps its
                // earlier value.
                if (lstAccount.SelectedItem == null)
                    return;
                frmMDE._codAccountId = ((DisplayCodAccountList)lstAccount.SelectedItem).codAccountId;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { lblMessage, lstAccount, btnOK, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(324, 208);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "บัญชี COD";
        }
    }
}
