using System;
using System.Windows.Forms;
using WinPos.Models;

namespace WinPos.Services.CloseShop
{
    public static class CloseShopService
    {
        /// <summary>
        /// Warns the user when today's shop is already closed (EOD done); work may go on.
        /// </summary>
        public static void CheckCloseShop(Master.User user)
        {
            if (Common.Common.CheckCloseShop(DateTime.Now.ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"))))
                MessageBox.Show("สาขาปิดร้านประจำวันแล้ว (" + user.UserID + ")", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
