/*
 * Builds a small fixed-size dialog entirely in the constructor, showing the product name and
 * version read from Application when the dialog is created, plus an OK button that closes it when
 * opened with ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace I_2533CS_FD_Utility
{
    /// <summary>
    /// The about dialog: the program's product name and version, and an OK button.
    /// </summary>
    public class AboutBox : Form
    {
        private Label lblProductName;
        private Label lblVersion;
        private Button okButton;

        public AboutBox()
        {
            this.lblProductName = new Label();
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new Point(20, 20);
            this.lblProductName.Name = "lblProductName";
            // AutoSize lets a long product name widen the label, but the 295-pixel client area
            // does not grow with it.
            this.lblProductName.Text = Application.ProductName;

            this.lblVersion = new Label();
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(20, 50);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = string.Format("Version {0}", Application.ProductVersion);

            this.okButton = new Button();
            // With DialogResult set, clicking the button closes a ShowDialog window with no Click
            // handler needed.
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(200, 85);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 25);
            this.okButton.Text = "OK";

            // Enter presses okButton too, so the keyboard closes the dialog the same way.
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(295, 125);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            // CenterParent only centers over an owner when shown with ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = string.Format("About {0}", Application.ProductName);
        }
    }
}
