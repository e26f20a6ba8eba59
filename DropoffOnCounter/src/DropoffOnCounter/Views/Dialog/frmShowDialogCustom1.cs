/*
 * A fixed-border, centred form that sizes itself to its content. A top-down panel holds the
 * wrapped text above one button, and Enter presses that button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DropoffOnCounter.Views.Dialog
{
    /// <summary>
    /// A message box: title, text and one button that closes it with OK.
    /// </summary>
    public class frmShowDialogCustom1 : Form
    {
        /// <summary>
        /// Protected, so subclasses can add more controls to the same flow, below the button.
        /// </summary>
        protected readonly FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(20) };

        public frmShowDialogCustom1(string title, string text, string buttonText)
        {
            Text = title;
            Font = new Font("Tahoma", 12F);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Setting DialogResult OK closes a form shown with ShowDialog and returns OK, with no
            // click handler needed.
            Button button = new Button { Text = buttonText, DialogResult = DialogResult.OK, AutoSize = true };
            // A maximum width of 500 with height 0 makes the label wrap at 500 pixels and grow
            // downward without limit.
            panel.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(500, 0) });
            panel.Controls.Add(button);
            Controls.Add(panel);
            AcceptButton = button;
        }
    }
}
