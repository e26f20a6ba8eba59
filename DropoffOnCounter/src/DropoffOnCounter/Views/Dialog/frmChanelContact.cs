/*
 * A fixed contact dialog: the base message box with a set title, text and button caption.
 */
using DropoffOnCounter.Views.Dialog;

namespace DropoffOnCounter.Views
{
    public class frmChanelContact : frmShowDialogCustom1
    {
        public frmChanelContact() : base("ช่องทางการติดต่อ", "ติดต่อลูกค้าสัมพันธ์ 0000", "ตกลง")
        {
        }
    }
}
