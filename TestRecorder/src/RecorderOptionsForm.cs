using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalnelix.Support.Base;
using Jalnelix.Support.Licensing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using SupportLib;
using TestRecorder.Properties;

namespace TestRecorder
{
    /// <summary>
    /// Options dialog whose controls are bound directly to Settings.Default.
    /// </summary>
    public class RecorderOptionsForm : Form
    {
        public static string DefaultSaveFilesLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Test Evidence Suite");
        public RecorderOptionsForm()
        {
            InitializeComponent();

            // Runs after the bound controls have loaded, so an empty stored path falls back to the
            // default folder only in Settings.Default.
            if (Settings.Default.StoreCapturedFilesIn == "") Settings.Default.StoreCapturedFilesIn = DefaultSaveFilesLocation;
            // Applies the same rule as checkEditSimpleKeyHistory_CheckedChanged to the value
            // loaded at open: simple key history makes the letters and digits option irrelevant.
            checkEditIgnoreKeyDownUpLetters.Enabled =!checkEditSimpleKeyHistory.Checked;
            SetPathTextBoxElipsisButtonEnabled(Settings.Default.StoreFilesOption == "Custom");
            radioGroupImageQuality.SelectedIndex = Settings.Default.ImageQuality;
        }

        private void radioGroupFileOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.StoreFilesOption = radioGroupFileOptions.EditValue.ToString();

            // Index 0 is the "User" item: the default folder is forced and created here, so the
            // stored path exists before any capture.
            if (radioGroupFileOptions.SelectedIndex == 0)
            {
                buttonEditSaveFolder.EditValue = DefaultSaveFilesLocation;
                Settings.Default.StoreCapturedFilesIn = DefaultSaveFilesLocation;
                SetPathTextBoxElipsisButtonEnabled(false);

                if (!Directory.Exists(DefaultSaveFilesLocation))
                {
                    Directory.CreateDirectory(DefaultSaveFilesLocation);
                }
            }
            else
            {
                SetPathTextBoxElipsisButtonEnabled(true);
            }
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // The bindings write each edit into Settings.Default as it happens, so while the
            // dialog is open it already holds the new values; this only persists them.
            Settings.Default.Save();
            Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Reload restores the last saved values, undoing every edit the bindings and handlers
            // made while the dialog was open.
            Settings.Default.Reload();
            Close();
        }

        private void buttonEditSaveFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
            // The browser opens on the folder currently stored.
            folderBrowserDialog.SelectedPath = Settings.Default.StoreCapturedFilesIn;
            if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK) return;
            Settings.Default.StoreCapturedFilesIn = folderBrowserDialog.SelectedPath;
            buttonEditSaveFolder.EditValue = folderBrowserDialog.SelectedPath;
        }

        private void checkEditPrivacy_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.HideWarning = checkEditPrivacy.Checked;
        }

        private void spinEditDisplaySeconds_EditValueChanged(object sender, EventArgs e)
        {
            // The spin edit keeps this between 1.0 and 5.0 in steps of 0.5; the parse uses the
            // current culture.
            Settings.Default.DisplayIdTimeoutSecs = float.Parse(spinEditDisplaySeconds.EditValue.ToString());
        }

        private void checkEditSimpleKeyHistory_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.UseSimpleKeyCapture = checkEditSimpleKeyHistory.Checked;
            checkEditIgnoreKeyDownUpLetters.Enabled = !checkEditSimpleKeyHistory.Checked;
        }

        private void simpleButtonCleanCaptureFolder_Click(object sender, EventArgs e)
        {
            string title = "Confirm File Removal";
            string message = "Are you sure that you wish to remove all temporary log and image files from the folder " + Settings.Default.StoreCapturedFilesIn + "?";

            DialogResult result = MessageBox.Show(this, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // The box offers only Yes and No, so only Yes reaches the deletion.
            if (result == DialogResult.No) return;

            DirectoryInfo directory = new DirectoryInfo(Settings.Default.StoreCapturedFilesIn);

            // With an extension of ".png", the pattern is "*.png".
            var extension = "*" + Settings.Default.ImageFileExtension;
            // Only the top level is searched, so files in subfolders are kept.
            var images = directory.GetFiles(extension, SearchOption.TopDirectoryOnly).ToList();
            images.AddRange(directory.GetFiles("*.sdf", SearchOption.TopDirectoryOnly));
            images.AddRange(directory.GetFiles("*.tmp", SearchOption.TopDirectoryOnly));

            // Any failed delete surfaces as an AggregateException once the loop ends, after the
            // other files may already be gone.
            Parallel.ForEach(images, file => file.Delete());
        }

        private void buttonEditSaveFolder_EditValueChanged(object sender, EventArgs e)
        {
            // An empty path skips the existence check.
            if (Settings.Default.StoreCapturedFilesIn == string.Empty) return;

            if (!Directory.Exists(Settings.Default.StoreCapturedFilesIn))
            {
                string title = "Folder Not Found";
                string message = "The 'Store Captured Files In' folder does not exist.  Please select an existing folder.";

                MessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void radioGroupImageQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item values 0, 1 and 2 equal their indices, so the stored quality doubles as the
            // selected index.
            Settings.Default.ImageQuality = Int32.Parse(radioGroupImageQuality.Text);
            radioGroupImageQuality.SelectedIndex = Settings.Default.ImageQuality;
        }

        private void SetPathTextBoxElipsisButtonEnabled(bool enabled)
        {
            // Button 0 is the only button on the edit, the one that opens the folder browser.
            buttonEditSaveFolder.Properties.Buttons[0].Enabled = enabled;
        }

        private void simpleButtonLicense_Click(object sender, EventArgs e)
        {
            using (var form = new LicenseOverviewForm(RecorderForm._validationKey, RandomSupport.CurrentRandomValue, RandomSupport.ServiceUrl, Settings.Default.ApplicationName))
            { form.ShowDialog(this); }
        }

        private void simpleButtonAbout_Click(object sender, EventArgs e)
        {
            using (var form = new AboutBox())
            { form.ShowDialog(this); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecorderOptionsForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonCleanCaptureFolder = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHistory = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonLicense = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAbout = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroupImageQuality = new DevExpress.XtraEditors.RadioGroup();
            this.spinEditHistory = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditIgnoreKeyDownUpLetters = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSimpleKeyHistory = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIgnoreAutoRepeatKeys = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUserComments = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditDisplaySeconds = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditPrivacy = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroupFileOptions = new DevExpress.XtraEditors.RadioGroup();
            this.buttonEditSaveFolder = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupImageQuality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreKeyDownUpLetters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSimpleKeyHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreAutoRepeatKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUserComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDisplaySeconds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPrivacy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupFileOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSaveFolder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.simpleButtonCleanCaptureFolder);
            this.groupControl1.Controls.Add(this.radioGroupFileOptions);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.buttonEditSaveFolder);
            this.groupControl1.Location = new System.Drawing.Point(12, 114);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(318, 150);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "File Settings";
            // 
            // simpleButtonCleanCaptureFolder
            // 
            this.simpleButtonCleanCaptureFolder.Location = new System.Drawing.Point(5, 120);
            this.simpleButtonCleanCaptureFolder.Name = "simpleButtonCleanCaptureFolder";
            this.simpleButtonCleanCaptureFolder.Size = new System.Drawing.Size(198, 23);
            toolTipTitleItem1.Text = "Clean Up Captured Files Folder";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "The captured files folder not only contains trace archives but also individual working files from the current recording.  This button removes all non archive log and image files from the folder.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButtonCleanCaptureFolder.SuperTip = superToolTip1;
            this.simpleButtonCleanCaptureFolder.TabIndex = 3;
            this.simpleButtonCleanCaptureFolder.Text = "Clean Up Captured Files Folder";
            this.simpleButtonCleanCaptureFolder.Click += new System.EventHandler(this.simpleButtonCleanCaptureFolder_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(111, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Store Captured Files In";
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonSave.Location = new System.Drawing.Point(174, 444);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSave.TabIndex = 4;
            this.simpleButtonSave.Text = "OK";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(255, 444);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 5;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.checkEditUserComments);
            this.groupControl2.Controls.Add(this.spinEditDisplaySeconds);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.checkEditPrivacy);
            this.groupControl2.Location = new System.Drawing.Point(12, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(318, 96);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "General";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(230, 54);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(40, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Seconds";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 54);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(158, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Show Identify Display Details For";
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Select a folder that will contain the captured files.";
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.radioGroupImageQuality);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.spinEditHistory);
            this.groupControl3.Controls.Add(this.checkEditIgnoreKeyDownUpLetters);
            this.groupControl3.Controls.Add(this.checkEditSimpleKeyHistory);
            this.groupControl3.Controls.Add(this.checkEditIgnoreAutoRepeatKeys);
            this.groupControl3.Controls.Add(this.labelControlHistory);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Location = new System.Drawing.Point(12, 271);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(318, 166);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "Capture Settings";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(6, 137);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(67, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Image Quality";
            // 
            // labelControlHistory
            // 
            this.labelControlHistory.Location = new System.Drawing.Point(148, 108);
            this.labelControlHistory.Name = "labelControlHistory";
            this.labelControlHistory.Size = new System.Drawing.Size(87, 13);
            this.labelControlHistory.TabIndex = 4;
            this.labelControlHistory.Text = "Minutes of History";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 108);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(76, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Retain The Past";
            // 
            // simpleButtonLicense
            // 
            this.simpleButtonLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonLicense.Location = new System.Drawing.Point(76, 444);
            this.simpleButtonLicense.Name = "simpleButtonLicense";
            this.simpleButtonLicense.Size = new System.Drawing.Size(58, 23);
            this.simpleButtonLicense.TabIndex = 3;
            this.simpleButtonLicense.Text = "License";
            this.simpleButtonLicense.Click += new System.EventHandler(this.simpleButtonLicense_Click);
            // 
            // simpleButtonAbout
            // 
            this.simpleButtonAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonAbout.Location = new System.Drawing.Point(12, 444);
            this.simpleButtonAbout.Name = "simpleButtonAbout";
            this.simpleButtonAbout.Size = new System.Drawing.Size(58, 23);
            this.simpleButtonAbout.TabIndex = 6;
            this.simpleButtonAbout.Text = "&About";
            this.simpleButtonAbout.Click += new System.EventHandler(this.simpleButtonAbout_Click);
            // 
            // radioGroupImageQuality
            // 
            this.radioGroupImageQuality.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "ImageQuality", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioGroupImageQuality.EditValue = global::TestRecorder.Properties.Settings.Default.ImageQuality;
            this.radioGroupImageQuality.Location = new System.Drawing.Point(80, 131);
            this.radioGroupImageQuality.Name = "radioGroupImageQuality";
            this.radioGroupImageQuality.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupImageQuality.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupImageQuality.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupImageQuality.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "Low"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Medium"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "High")});
            this.radioGroupImageQuality.Size = new System.Drawing.Size(233, 26);
            this.radioGroupImageQuality.TabIndex = 9;
            this.radioGroupImageQuality.SelectedIndexChanged += new System.EventHandler(this.radioGroupImageQuality_SelectedIndexChanged);
            // 
            // spinEditHistory
            // 
            this.spinEditHistory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "HistoryBufferMins", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinEditHistory.EditValue = global::TestRecorder.Properties.Settings.Default.HistoryBufferMins;
            this.spinEditHistory.Location = new System.Drawing.Point(88, 105);
            this.spinEditHistory.Name = "spinEditHistory";
            this.spinEditHistory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditHistory.Properties.DisplayFormat.FormatString = "{0}";
            this.spinEditHistory.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spinEditHistory.Properties.EditFormat.FormatString = "{0}";
            this.spinEditHistory.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spinEditHistory.Properties.Mask.EditMask = "0";
            this.spinEditHistory.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spinEditHistory.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditHistory.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditHistory.Size = new System.Drawing.Size(54, 20);
            this.spinEditHistory.TabIndex = 7;
            // 
            // checkEditIgnoreKeyDownUpLetters
            // 
            this.checkEditIgnoreKeyDownUpLetters.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "IgnoreKeyDownUpForLettersDigits", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEditIgnoreKeyDownUpLetters.EditValue = global::TestRecorder.Properties.Settings.Default.IgnoreKeyDownUpForLettersDigits;
            this.checkEditIgnoreKeyDownUpLetters.Location = new System.Drawing.Point(20, 75);
            this.checkEditIgnoreKeyDownUpLetters.Name = "checkEditIgnoreKeyDownUpLetters";
            this.checkEditIgnoreKeyDownUpLetters.Properties.AutoWidth = true;
            this.checkEditIgnoreKeyDownUpLetters.Properties.Caption = "Ignore Key Down and Key Up for Letters and Digits";
            this.checkEditIgnoreKeyDownUpLetters.Size = new System.Drawing.Size(268, 19);
            this.checkEditIgnoreKeyDownUpLetters.TabIndex = 6;
            // 
            // checkEditSimpleKeyHistory
            // 
            this.checkEditSimpleKeyHistory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "UseSimpleKeyCapture", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEditSimpleKeyHistory.EditValue = global::TestRecorder.Properties.Settings.Default.UseSimpleKeyCapture;
            this.checkEditSimpleKeyHistory.Location = new System.Drawing.Point(4, 50);
            this.checkEditSimpleKeyHistory.Name = "checkEditSimpleKeyHistory";
            this.checkEditSimpleKeyHistory.Properties.AutoWidth = true;
            this.checkEditSimpleKeyHistory.Properties.Caption = "Simple Key History (Ignore Key Down and Key Up)";
            this.checkEditSimpleKeyHistory.Size = new System.Drawing.Size(263, 19);
            this.checkEditSimpleKeyHistory.TabIndex = 5;
            this.checkEditSimpleKeyHistory.CheckedChanged += new System.EventHandler(this.checkEditSimpleKeyHistory_CheckedChanged);
            // 
            // checkEditIgnoreAutoRepeatKeys
            // 
            this.checkEditIgnoreAutoRepeatKeys.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "IgnoreAutoKeyRepeats", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEditIgnoreAutoRepeatKeys.EditValue = global::TestRecorder.Properties.Settings.Default.IgnoreAutoKeyRepeats;
            this.checkEditIgnoreAutoRepeatKeys.Location = new System.Drawing.Point(4, 25);
            this.checkEditIgnoreAutoRepeatKeys.Name = "checkEditIgnoreAutoRepeatKeys";
            this.checkEditIgnoreAutoRepeatKeys.Properties.AutoWidth = true;
            this.checkEditIgnoreAutoRepeatKeys.Properties.Caption = "Treat Auto Repeated Keys As One Event";
            this.checkEditIgnoreAutoRepeatKeys.Size = new System.Drawing.Size(220, 19);
            this.checkEditIgnoreAutoRepeatKeys.TabIndex = 0;
            // 
            // checkEditUserComments
            // 
            this.checkEditUserComments.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "RequireUserComment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEditUserComments.EditValue = global::TestRecorder.Properties.Settings.Default.RequireUserComment;
            this.checkEditUserComments.Location = new System.Drawing.Point(4, 73);
            this.checkEditUserComments.Name = "checkEditUserComments";
            this.checkEditUserComments.Properties.AutoWidth = true;
            this.checkEditUserComments.Properties.Caption = "Ask user to provide comments";
            this.checkEditUserComments.Size = new System.Drawing.Size(167, 19);
            toolTipTitleItem2.Text = "Ask user to provide comments";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "If this is ticked then when the user stops a recording they will be asked if they wish to supply aditional comments.\r\n\r\nThese comments will be visible in the TestReviewer.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.checkEditUserComments.SuperTip = superToolTip2;
            this.checkEditUserComments.TabIndex = 5;
            // 
            // spinEditDisplaySeconds
            // 
            this.spinEditDisplaySeconds.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "DisplayIdTimeoutSecs", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinEditDisplaySeconds.EditValue = global::TestRecorder.Properties.Settings.Default.DisplayIdTimeoutSecs;
            this.spinEditDisplaySeconds.Location = new System.Drawing.Point(170, 51);
            this.spinEditDisplaySeconds.Name = "spinEditDisplaySeconds";
            this.spinEditDisplaySeconds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditDisplaySeconds.Properties.DisplayFormat.FormatString = "{0:0.0}";
            this.spinEditDisplaySeconds.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spinEditDisplaySeconds.Properties.EditFormat.FormatString = "{0:0.0}";
            this.spinEditDisplaySeconds.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spinEditDisplaySeconds.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.spinEditDisplaySeconds.Properties.Mask.EditMask = "0.0";
            this.spinEditDisplaySeconds.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinEditDisplaySeconds.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditDisplaySeconds.Size = new System.Drawing.Size(54, 20);
            this.spinEditDisplaySeconds.TabIndex = 4;
            this.spinEditDisplaySeconds.EditValueChanged += new System.EventHandler(this.spinEditDisplaySeconds_EditValueChanged);
            // 
            // checkEditPrivacy
            // 
            this.checkEditPrivacy.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "HideWarning", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEditPrivacy.EditValue = global::TestRecorder.Properties.Settings.Default.HideWarning;
            this.checkEditPrivacy.Location = new System.Drawing.Point(3, 25);
            this.checkEditPrivacy.Name = "checkEditPrivacy";
            this.checkEditPrivacy.Properties.AutoWidth = true;
            this.checkEditPrivacy.Properties.Caption = "Hide Privacy Warning Startup Screen";
            this.checkEditPrivacy.Size = new System.Drawing.Size(200, 19);
            this.checkEditPrivacy.TabIndex = 0;
            this.checkEditPrivacy.CheckedChanged += new System.EventHandler(this.checkEditPrivacy_CheckedChanged);
            // 
            // radioGroupFileOptions
            // 
            this.radioGroupFileOptions.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "StoreFilesOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioGroupFileOptions.EditValue = global::TestRecorder.Properties.Settings.Default.StoreFilesOption;
            this.radioGroupFileOptions.Location = new System.Drawing.Point(6, 40);
            this.radioGroupFileOptions.Name = "radioGroupFileOptions";
            this.radioGroupFileOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupFileOptions.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupFileOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupFileOptions.Properties.Columns = 1;
            this.radioGroupFileOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("User", "My Documents\\TestRecorder"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Custom", "Custom Folder")});
            this.radioGroupFileOptions.Size = new System.Drawing.Size(307, 52);
            this.radioGroupFileOptions.TabIndex = 1;
            this.radioGroupFileOptions.SelectedIndexChanged += new System.EventHandler(this.radioGroupFileOptions_SelectedIndexChanged);
            // 
            // buttonEditSaveFolder
            // 
            this.buttonEditSaveFolder.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", global::TestRecorder.Properties.Settings.Default, "StoreCapturedFilesIn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.buttonEditSaveFolder.EditValue = global::TestRecorder.Properties.Settings.Default.StoreCapturedFilesIn;
            this.buttonEditSaveFolder.Location = new System.Drawing.Point(5, 92);
            this.buttonEditSaveFolder.Name = "buttonEditSaveFolder";
            this.buttonEditSaveFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditSaveFolder.Properties.ReadOnly = true;
            this.buttonEditSaveFolder.Size = new System.Drawing.Size(308, 20);
            this.buttonEditSaveFolder.TabIndex = 2;
            this.buttonEditSaveFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditSaveFolder_ButtonClick);
            this.buttonEditSaveFolder.EditValueChanged += new System.EventHandler(this.buttonEditSaveFolder_EditValueChanged);
            // 
            // RecorderOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 475);
            this.Controls.Add(this.simpleButtonAbout);
            this.Controls.Add(this.simpleButtonLicense);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecorderOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TestRecorder Options";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupImageQuality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreKeyDownUpLetters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSimpleKeyHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreAutoRepeatKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUserComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDisplaySeconds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPrivacy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupFileOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSaveFolder.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroupFileOptions;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonEditSaveFolder;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit checkEditPrivacy;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControlHistory;
        private DevExpress.XtraEditors.CheckEdit checkEditIgnoreAutoRepeatKeys;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCleanCaptureFolder;
        private DevExpress.XtraEditors.SpinEdit spinEditDisplaySeconds;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit checkEditSimpleKeyHistory;
        private DevExpress.XtraEditors.CheckEdit checkEditIgnoreKeyDownUpLetters;
        private DevExpress.XtraEditors.SpinEdit spinEditHistory;
        private DevExpress.XtraEditors.RadioGroup radioGroupImageQuality;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLicense;
        private DevExpress.XtraEditors.CheckEdit checkEditUserComments;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAbout;
    }
}
