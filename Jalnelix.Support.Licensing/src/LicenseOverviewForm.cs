using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Jalnelix.Support.Licensing
{
    /// <summary>
    /// Shows the licence value held for a product and what the licence service answers about it.
    /// </summary>
    public class LicenseOverviewForm : Form
    {
        private readonly string _validationKey;
        private readonly string _currentValue;
        private readonly string _serviceUrl;
        private readonly Label _labelAnswer = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };

        public LicenseOverviewForm(string validationKey, string currentValue, string serviceUrl, string appName)
        {
            _validationKey = validationKey;
            _currentValue = currentValue;
            _serviceUrl = serviceUrl;

            Text = appName + " License";
            ClientSize = new Size(400, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            AcceptButton = buttonOk;
            // Docked controls are laid out from the last one added, so the button and the top
            // label take their edges first and this Fill label gets what is left.
            Controls.Add(_labelAnswer);
            Controls.Add(new Label
            {
                Dock = DockStyle.Top,
                Height = 60,
                Padding = new Padding(8),
                Text = "Product: " + appName + "\r\nLicense held: " + (string.IsNullOrEmpty(currentValue) ? "none" : currentValue),
            });
            Controls.Add(buttonOk);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The request runs synchronously here, so the form waits for the service's answer
            // before it is first shown.
            _labelAnswer.Text = "License service: " + AskService();
        }

        /// <summary>
        /// Asks the service whether the value held is valid for the key. A refusal comes back as an
        /// HTTP error whose body gives the reason.
        /// </summary>
        private string AskService()
        {
            // Both values are escaped, so an & or = in them cannot split the query. _serviceUrl
            // must not carry a query of its own, since "?" is appended.
            string url = _serviceUrl + "?key=" + Uri.EscapeDataString(_validationKey) + "&license=" + Uri.EscapeDataString(_currentValue ?? "");
            try
            {
                using (var client = new WebClient())
                {
                    return client.DownloadString(url);
                }
            }
            catch (WebException ex)
            {
                // No response means no answer came at all, for example a refused connection, so
                // the exception's message is shown.
                if (ex.Response == null)
                    return "could not be reached (" + ex.Message + ")";
                // A refusal still has a body, and that body is the reason to show.
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
