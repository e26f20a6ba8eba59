// Replacement for MetroFramework's MetroButton, written from the project's calls
// (DropoffOnCounter Views/frmDropoffGrab.Designer.cs): a plain Windows Forms button that applies
// FontSize and FontWeight to its font, UseCustomBackColor to its colour and UseSelectable to its
// focus.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroButtonSize
    {
        Small,
        Medium,
        Tall
    }

    /// <summary>GDI+ has no light face, so Light draws as Regular.</summary>
    public enum MetroButtonWeight
    {
        Light,
        Regular,
        Bold
    }
}

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        private static readonly Color _themeBackColor = Color.FromArgb(230, 230, 230);
        private MetroButtonSize _fontSize = MetroButtonSize.Medium;
        private MetroButtonWeight _fontWeight = MetroButtonWeight.Regular;
        private bool _useCustomBackColor;

        public MetroButtonSize FontSize
        {
            get => _fontSize;
            set
            {
                _fontSize = value;
                ApplyFont();
            }
        }

        public MetroButtonWeight FontWeight
        {
            get => _fontWeight;
            set
            {
                _fontWeight = value;
                ApplyFont();
            }
        }

        /// <summary>When false the button keeps its theme's grey, whatever BackColor says.</summary>
        public bool UseCustomBackColor
        {
            get => _useCustomBackColor;
            set
            {
                _useCustomBackColor = value;
                Invalidate();
            }
        }

        public override Color BackColor
        {
            get => _useCustomBackColor ? base.BackColor : _themeBackColor;
            set => base.BackColor = value;
        }

        /// <summary>Whether the button takes the focus when clicked or tabbed to.</summary>
        public bool UseSelectable
        {
            get => GetStyle(ControlStyles.Selectable);
            set => SetStyle(ControlStyles.Selectable, value);
        }

        private void ApplyFont()
        {
            float points = _fontSize == MetroButtonSize.Small ? 9f : _fontSize == MetroButtonSize.Medium ? 11f : 14f;
            Font = new Font(Font.FontFamily, points, _fontWeight == MetroButtonWeight.Bold ? FontStyle.Bold : FontStyle.Regular);
        }
    }
}
