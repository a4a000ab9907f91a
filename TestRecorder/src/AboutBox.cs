using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TestRecorder.Properties;

namespace TestRecorder
{
    /// <summary>
    /// Shows the application's name and version.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Text = "About " + Settings.Default.ApplicationName;
            ClientSize = new Size(300, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            AcceptButton = buttonOk;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = Settings.Default.ApplicationName + "\r\nVersion " + Assembly.GetExecutingAssembly().GetName().Version,
            });
            Controls.Add(buttonOk);
        }
    }
}
