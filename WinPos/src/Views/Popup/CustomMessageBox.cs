/*
 * Shows a fixed-size modal prompt titled with the header, with no title-bar buttons; OK yields
 * DialogResult.Yes and Cancel yields DialogResult.No, which a caller reads back from ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views.Popup
{
    public class CustomMessageBox : Form
    {
        private Label labelMessage;
        private Button buttonYes;
        private Button buttonNo;

        public CustomMessageBox(string message, string header)
        {
            // This must run first because it creates labelMessage, and it replaces the placeholder
            // text.
            InitializeComponent(header);
            labelMessage.Text = message;
        }

        private void InitializeComponent(string header)
        {
            this.SuspendLayout();
            // 
            // CustomMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = header;
            // 
            // labelMessage
            // 
            this.labelMessage = new Label();
            this.labelMessage.Location = new Point(20, 20);
            this.labelMessage.Size = new Size(260, 70);
            this.labelMessage.Text = "Your message goes here.";
            this.labelMessage.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(labelMessage);
            // 
            // buttonYes
            // 
            this.buttonYes = new Button();
            this.buttonYes.Location = new Point(50, 100);
            this.buttonYes.Size = new Size(100, 30);
            this.buttonYes.Text = "OK";
            this.buttonYes.Click += new EventHandler(this.buttonYes_Click);
            this.Controls.Add(buttonYes);
            // 
            // buttonNo
            // 
            this.buttonNo = new Button();
            this.buttonNo.Location = new Point(150, 100);
            this.buttonNo.Size = new Size(100, 30);
            this.buttonNo.Text = "Cancel";
            this.buttonNo.Click += new EventHandler(this.buttonNo_Click);
            this.Controls.Add(buttonNo);
            this.ResumeLayout(false);
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            // The result is set before Close, so ShowDialog returns Yes rather than the default
            // Cancel.
            this.DialogResult = DialogResult.Yes;
            this.Close(); // Close the form when button is clicked
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close(); // Close the form when button is clicked
        }
    }
}
