/*
 * Static state for a Windows Forms form, shared by all its instances: a logger, a discount
 * service, a fixed culture, a receipt list and a public cancel message and flag.
 */
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Log;
using WinPos.Models;
using WinPos.Services.Discount;

namespace WinPos.Views
{
    public partial class frmData : Form
    {
        // === Services / statics ===
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly DiscountService _discountService = new DiscountService();
        private static readonly CultureInfo _enUS = new CultureInfo("en-US");
        /// <summary>
        /// Static, so its contents outlive any one form instance.
        /// </summary>
        private static List<DropReceiptModel> _dropReceiptList = new List<DropReceiptModel>();

        public static string messageCancel = string.Empty;
        public static Boolean ReceiptCancel = false;
    }
}
