using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnelix.Support.Logging
{
    /// <summary>
    /// Tells the user what went wrong and asks whether to send the error report: Send returns
    /// DialogResult.OK, Close returns DialogResult.Cancel.
    /// </summary>
    public class ExceptionForm : Form
    {
        /// <summary>
        /// {0} is AppName.
        /// </summary>
        public static string HowAffectsTextFormat = "{0} met an error that it could not recover from.";

        /// <summary>
        /// {0} is AppName here too. Both formats are static, so a change applies to every form that
        /// loads afterwards.
        /// </summary>
        public static string WhatCanYouDoTextFormat = "Send the error report so that the problem can be put right in {0}.";

        /// <summary>
        /// Read once in OnLoad, so it must be set before the form is shown. A null name leaves a
        /// blank in the texts.
        /// </summary>
        public string AppName { get; set; }

        public string MessageContent
        {
            get { return textBoxDetails.Text; }
            set { textBoxDetails.Text = value; }
        }

        private readonly Label labelTitle = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font(FontFamily.GenericSansSerif, 11F, FontStyle.Bold) };
        private readonly Label labelHowAffects = new Label { Dock = DockStyle.Top, Height = 36 };
        private readonly Label labelWhatCanYouDo = new Label { Dock = DockStyle.Top, Height = 36 };
        /// <summary>
        /// No word wrap keeps each stack-trace line whole, with scroll bars for the long ones.
        /// </summary>
        private readonly TextBox textBoxDetails = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Both, WordWrap = false };

        public ExceptionForm()
        {
            Text = "Error Report";
            ClientSize = new Size(520, 420);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var buttonClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            var buttonSend = new Button { Text = "Send", DialogResult = DialogResult.OK };
            buttons.Controls.Add(buttonClose);
            buttons.Controls.Add(buttonSend);
            // Enter sends the report and Esc closes the form without sending.
            AcceptButton = buttonSend;
            CancelButton = buttonClose;

            // Docked controls are laid out from the last one added, so the title comes last.
            Controls.Add(textBoxDetails);
            Controls.Add(Heading("Error details:"));
            Controls.Add(labelWhatCanYouDo);
            Controls.Add(Heading("What can you do?"));
            Controls.Add(labelHowAffects);
            Controls.Add(Heading("How does this affect you?"));
            Controls.Add(labelTitle);
            // Added last, the button panel is laid out first and keeps the bottom edge, so the
            // details box fills only what is left.
            Controls.Add(buttons);
        }

        protected override void OnLoad(EventArgs e)
        {
            labelTitle.Text = AppName + " has encountered a problem";
            labelHowAffects.Text = string.Format(HowAffectsTextFormat, AppName);
            labelWhatCanYouDo.Text = string.Format(WhatCanYouDoTextFormat, AppName);
            // The texts are set before base.OnLoad raises Load, so Load handlers already see them.
            base.OnLoad(e);
        }

        private static Label Heading(string text)
        {
            return new Label { Text = text, Dock = DockStyle.Top, Height = 20, Font = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Bold) };
        }
    }
}
