using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalnelix.Support.Base;
using TestRecorder.Properties;
using TestRecorder.ScreenCapture;

namespace TestRecorder
{
    /// <summary>
    /// The main window: what to record, the capture button and the options.
    /// </summary>
    public class RecorderForm : Form
    {
        /// <summary>
        /// The name under which this product's licence value is kept.
        /// </summary>
        public static string _validationKey = "TestRecorder";

        private readonly RadioButton radioAllDisplays = new RadioButton { Text = "All Displays", Location = new Point(12, 12), AutoSize = true, Checked = true };
        private readonly RadioButton radioOneDisplay = new RadioButton { Text = "One Display", Location = new Point(12, 40), AutoSize = true };
        private readonly RadioButton radioApplication = new RadioButton { Text = "Application", Location = new Point(12, 68), AutoSize = true };
        private readonly ComboBox comboDisplays = new ComboBox { Location = new Point(120, 38), Width = 188, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayName" };
        private readonly ComboBox comboApplications = new ComboBox { Location = new Point(120, 66), Width = 188, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "MainWindowTitle" };

        public RecorderForm()
        {
            // Holds the licence value kept for this user, for the options' licence overview.
            RandomSupport.GetRandomRandomValue(_validationKey);

            Text = Settings.Default.ApplicationName;
            ClientSize = new Size(320, 140);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;

            foreach (Screen screen in Screen.AllScreens)
            {
                comboDisplays.Items.Add(new LookupDisplay
                {
                    DisplayName = screen.DeviceName + (screen.Primary ? " (Primary)" : ""),
                    DisplayNumber = new ScreenShot(screen).DisplayNumber,
                    ScreenObj = screen,
                });
            }
            comboDisplays.SelectedIndex = 0;
            comboApplications.Items.AddRange(Process.GetProcesses().Where(p => p.MainWindowHandle != IntPtr.Zero).ToArray());

            var buttonOptions = new Button { Text = "Options...", Location = new Point(12, 105), Size = new Size(90, 23) };
            buttonOptions.Click += (s, e) =>
            {
                using (var form = new RecorderOptionsForm())
                    form.ShowDialog(this);
            };
            var buttonCapture = new Button { Text = "Capture", Location = new Point(218, 105), Size = new Size(90, 23) };
            buttonCapture.Click += buttonCapture_Click;

            Controls.AddRange(new Control[] { radioAllDisplays, radioOneDisplay, comboDisplays, radioApplication, comboApplications, buttonOptions, buttonCapture });
        }

        /// <summary>
        /// The folder that captures are saved in: the setting, or the default folder while the
        /// setting is empty; it is made when missing.
        /// </summary>
        public static string CaptureFolder()
        {
            string folder = Settings.Default.StoreCapturedFilesIn == "" ? RecorderOptionsForm.DefaultSaveFilesLocation : Settings.Default.StoreCapturedFilesIn;
            Directory.CreateDirectory(folder);
            return folder;
        }

        private void buttonCapture_Click(object sender, EventArgs e)
        {
            WhatToRecord whatToRecord = radioOneDisplay.Checked ? WhatToRecord.OneDisplay
                                      : radioApplication.Checked ? WhatToRecord.Application
                                      : WhatToRecord.AllDisplays;
            var application = comboApplications.SelectedItem as Process;
            ScreenHelper.AsyncCaptureScreen(whatToRecord, application == null ? IntPtr.Zero : application.MainWindowHandle,
                                            ((LookupDisplay)comboDisplays.SelectedItem).ScreenObj, CaptureFolder(), DateTime.Now.ToString("yyyyMMddHHmmssfff"));
        }
    }
}
