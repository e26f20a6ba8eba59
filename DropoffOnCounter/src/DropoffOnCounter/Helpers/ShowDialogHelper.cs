/*
 * Opens a modal warning form built from the header and detail text, and returns once it is closed.
 */
namespace DropoffOnCounter.Helpers
{
    public class ShowDialogHelper
    {
        public static void ShowDialogWarning(string header, string detail)
        {
            frmShowDialogWarning frm = new frmShowDialogWarning(header, detail);
            frm.ShowDialog();
        }
    }
}
