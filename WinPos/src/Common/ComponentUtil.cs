using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Common
{
    /// <summary>
    /// Placeholder text in a TextBox: shown grey while Tag is true, cleared when the box is
    /// entered.
    /// </summary>
    public static class ComponentUtil
    {
        public static void SetPlaceholder(TextBox textBox, string placeholder)
        {
            textBox.Text = placeholder;
            textBox.ForeColor = Color.Gray;
            textBox.Tag = true;
            textBox.Enter -= ClearPlaceholder;
            textBox.Enter += ClearPlaceholder;
        }

        private static void ClearPlaceholder(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox.Tag is true)
            {
                textBox.Text = string.Empty;
                textBox.ForeColor = SystemColors.WindowText;
                textBox.Tag = false;
            }
        }

        /// <summary>
        /// True when the box holds text of its own (not a placeholder); an empty box is marked
        /// red until it is filled.
        /// </summary>
        public static bool ValidateText(TextBox textBox)
        {
            bool valid = !(textBox.Tag is true) && !string.IsNullOrWhiteSpace(textBox.Text);
            textBox.BackColor = valid ? SystemColors.Window : Color.MistyRose;
            return valid;
        }
    }
}
