/*
 * A warning message box: header and detail go to the base dialog with a fixed button caption.
 */
using DropoffOnCounter.Views.Dialog;

namespace DropoffOnCounter
{
    public class frmShowDialogWarning : frmShowDialogCustom1
    {
        public frmShowDialogWarning(string header, string detail) : base(header, detail, "ตกลง")
        {
        }
    }
}
