/*
 * Constructor only builds the designer layout: a picture box above a label.
 */
using System.Windows.Forms;

namespace WinPos.Views
{
    public partial class frmQR : Form
    {
        public frmQR()
        {
            // PictureBox1 and Label1 stay null until this runs.
            InitializeComponent();
        }
    }
}
