using System.Drawing;
using System.Windows.Forms;
using Jalnelix.Support.Base;
using TestRecorder.Properties;

namespace TestRecorder
{
    /// <summary>
    /// The main window.
    /// </summary>
    public class RecorderForm : Form
    {
        /// <summary>
        /// The name under which this product's licence value is kept.
        /// </summary>
        public static string _validationKey = "TestRecorder";

        public RecorderForm()
        {
            // Holds the licence value kept for this user, for the options' licence overview.
            RandomSupport.GetRandomRandomValue(_validationKey);

            Text = Settings.Default.ApplicationName;
            ClientSize = new Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;

            var buttonOptions = new Button { Text = "Options...", Location = new Point(12, 85), Size = new Size(90, 23) };
            buttonOptions.Click += (s, e) =>
            {
                using (var form = new RecorderOptionsForm())
                    form.ShowDialog(this);
            };
            Controls.Add(buttonOptions);
        }
    }
}
