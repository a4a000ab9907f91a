using System.Drawing;
using System.Windows.Forms;

namespace Jalnelix.Support.Logging
{
    /// <summary>
    /// A small window that shows a message while work goes on.
    /// </summary>
    public class BusyDialog : Form
    {
        public BusyDialog() : this("Please wait...")
        {
        }

        public BusyDialog(string message)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box the user cannot close it, so whoever shows it must close it.
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 80);
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
