/*
 * Decides whether the consignments selected in DataGridView1 can go on to payment, returning true
 * only when ReceiveService reports a positive count that is within the limit. Each rejection shows
 * a message box and re-enables btnReceive so the user can try again.
 */
using System;
using System.Windows.Forms;
using WinPos.Services.Payment;
using WinPos.Services;

namespace WinPos.Views
{
    public partial class frmMDE : Form
    {
        private bool ValidatedForPaymentConsignments()
        {
            try
            {
                // Index 0 remains the fallback when no column is named Amount or QTY.
                int intAmount = 0;
                int intQty = 0;
                string allow100 = "0";
                using (var setConfig = new Config())
                {
                    // Only the exact string "0" enforces the 100-row cap below; any other value
                    // lifts it.
                    allow100 = setConfig.ReadAllow100Cons();
                }

                foreach (DataGridViewColumn clm in DataGridView1.Columns)
                {
                    if (clm.Name == "Amount")
                        intAmount = clm.Index;
                    if (clm.Name == "QTY")
                        intQty = clm.Index;
                }

                // The results -1 and 0 are each handled below as separate rejections before the
                // size check.
                int count = ReceiveService.CheckTotalSelectedConsignment(DataGridView1, intAmount, intQty);
                if (count == -1)
                {
                    MessageBox.Show("พบรายการที่มี QTY=0\r\nไม่สามารถบันทึกข้อมูลได้", "Warning", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    btnReceive.Enabled = true;
                    return false;
                }

                if (count == 0)
                {
                    MessageBox.Show("ไม่พบรายการที่ต้องการบันทึกข้อมูล", "Warning", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    btnReceive.Enabled = true;
                    return false;
                }

                // For example, 101 rows with the flag "0" are rejected, while exactly 100 pass.
                if (count > 100 && allow100 == "0")
                {
                    MessageBox.Show("จำนวนรายการที่ต้องเรียกเก็บเงินเกิน 100 รายการ\r\nไม่สามารถออกใบเสร็จได้",
                        "Warning", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    btnReceive.Enabled = true;
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                // ignored
            }

            // Reached only after a swallowed exception, so any error blocks payment without
            // re-enabling btnReceive.
            return false;
        }
    }
}
