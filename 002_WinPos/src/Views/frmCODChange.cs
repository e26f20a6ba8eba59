using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>COD change-up screen (Tag = vasId CODCH).</summary>
    public class frmCODChangeUp : Form { }

    /// <summary>COD change-down screen (Tag = vasId CODDW).</summary>
    public class frmCODChangeDown : Form { }

    /// <summary>COD change-account screen (Tag = vasId CODAC).</summary>
    public class frmCODChangeAccount : Form { }

    /// <summary>DLY29 payment screen (Tag = vasId DLY29).</summary>
    public class frmDly29Payment : Form { }
}
