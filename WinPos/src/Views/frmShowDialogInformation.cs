/*
 * A fixed-size message dialog whose title and text come from the constructor; its one button
 * carries DialogResult.OK, so a click or Enter closes it with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// A message under a title, closed with OK.
    /// </summary>
    public class frmShowDialogInformation : Form
    {
        public frmShowDialogInformation(string title, string message)
        {
            // The label keeps a fixed 360 by 60 size, so a long message is clipped instead of
            // enlarging the dialog.
            Label lblMessage = new Label { Text = message, Location = new Point(12, 12), Size = new Size(360, 60) };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(297, 78), Size = new Size(75, 25) };
            Text = title;
            ClientSize = new Size(384, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // CenterParent centres the dialog on its owner only when the caller passes one to
            // ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            AcceptButton = btnOK;
            Controls.AddRange(new Control[] { lblMessage, btnOK });
        }
    }
}
