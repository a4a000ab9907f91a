using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using Jalnelix.Support.Base;
using Jalnelix.Support.Licensing;
using TestRecorder;
using TestRecorder.Properties;
using Xunit;

namespace Tests
{
    public class RecorderTests
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public RecorderTests()
        {
            Settings.Default.Reset();
            // Captured files go to this test's own folder.
            Settings.Default.StoreCapturedFilesIn = _folder;
        }

        /// <summary>
        /// Find searches every nested control. Single fails when the name is missing or doubled, so
        /// renaming a control on the form breaks these tests.
        /// </summary>
        private static T Editor<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string Texts(Form form)
        {
            // Only Labels placed directly on the form count, joined by CRLF as the asserts expect.
            return string.Join("\r\n", form.Controls.OfType<Label>().Select(label => label.Text));
        }

        [Fact]
        public void EachEditorShowsItsSettingAndChangesIt()
        {
            // Set before the form is built, so the form reads these values when it opens.
            Settings.Default.HideWarning = true;
            Settings.Default.HistoryBufferMins = 7;
            Settings.Default.DisplayIdTimeoutSecs = 2.5f;

            using (var form = new RecorderOptionsForm())
            {
                form.Show();
                Assert.True(Editor<CheckEdit>(form, "checkEditPrivacy").Checked);
                // A SpinEdit gives its value as a decimal, so 7m and 2.5m are expected.
                Assert.Equal(7m, Editor<SpinEdit>(form, "spinEditHistory").EditValue);
                Assert.Equal(2.5m, Editor<SpinEdit>(form, "spinEditDisplaySeconds").EditValue);
                Assert.Equal(_folder, Editor<ButtonEdit>(form, "buttonEditSaveFolder").EditValue);
                // The ignore-letters box stays disabled until simple key history is unchecked.
                Assert.False(Editor<CheckEdit>(form, "checkEditIgnoreKeyDownUpLetters").Enabled);

                // Each editor writes its setting at once, before Save or Cancel is pressed.
                Editor<CheckEdit>(form, "checkEditUserComments").Checked = false;
                Editor<CheckEdit>(form, "checkEditSimpleKeyHistory").Checked = false;
                Editor<SpinEdit>(form, "spinEditHistory").EditValue = 9;
                Editor<SpinEdit>(form, "spinEditDisplaySeconds").EditValue = 3.5;
                Editor<RadioGroup>(form, "radioGroupImageQuality").SelectedIndex = 2;

                Assert.False(Settings.Default.RequireUserComment);
                Assert.False(Settings.Default.UseSimpleKeyCapture);
                Assert.True(Editor<CheckEdit>(form, "checkEditIgnoreKeyDownUpLetters").Enabled);
                Assert.Equal(9, Settings.Default.HistoryBufferMins);
                Assert.Equal(3.5f, Settings.Default.DisplayIdTimeoutSecs);
                Assert.Equal(2, Settings.Default.ImageQuality);
            }
        }

        [Fact]
        public void OkKeepsTheChangesAndCancelUndoesThem()
        {
            // Saves the defaults first, so Cancel has quality 0 to return to.
            Settings.Default.Save();
            using (var form = new RecorderOptionsForm())
            {
                form.Show();
                Editor<RadioGroup>(form, "radioGroupImageQuality").SelectedIndex = 2;
                Editor<SimpleButton>(form, "simpleButtonCancel").PerformClick();
            }
            Assert.Equal(0, Settings.Default.ImageQuality);

            using (var form = new RecorderOptionsForm())
            {
                form.Show();
                Editor<RadioGroup>(form, "radioGroupImageQuality").SelectedIndex = 1;
                Editor<SimpleButton>(form, "simpleButtonSave").PerformClick();
            }
            // Reload drops the values held in memory, so the 1 must have been written by the Save
            // button.
            Settings.Default.Reload();
            Assert.Equal(1, Settings.Default.ImageQuality);
            Assert.Equal(".jpg", Settings.Default.ImageFileExtension);
        }

        [Fact]
        public void MyDocumentsForcesAndCreatesTheDefaultFolderAndCustomEnablesTheBrowser()
        {
            // Points the default folder into the test folder, so creating it never touches the
            // user's documents.
            RecorderOptionsForm.DefaultSaveFilesLocation = Path.Combine(_folder, "Default");
            Settings.Default.StoreFilesOption = "Custom";

            using (new Dialogs(dialog => DialogResult.OK))
            using (var form = new RecorderOptionsForm())
            {
                form.Show();
                var options = Editor<RadioGroup>(form, "radioGroupFileOptions");
                var browse = Editor<ButtonEdit>(form, "buttonEditSaveFolder").Properties.Buttons[0];
                Assert.True(browse.Enabled);

                // Index 0 is User, which forces the default folder and disables browsing; index 1
                // is Custom.
                options.SelectedIndex = 0;
                Assert.Equal("User", Settings.Default.StoreFilesOption);
                Assert.Equal(RecorderOptionsForm.DefaultSaveFilesLocation, Settings.Default.StoreCapturedFilesIn);
                Assert.True(Directory.Exists(RecorderOptionsForm.DefaultSaveFilesLocation));
                Assert.False(browse.Enabled);

                options.SelectedIndex = 1;
                Assert.Equal("Custom", Settings.Default.StoreFilesOption);
                Assert.True(browse.Enabled);
            }
        }

        [Fact]
        public void AFolderThatDoesNotExistBringsFolderNotFound()
        {
            // On the first opening the empty setting takes the default folder, which is not made yet.
            RecorderOptionsForm.DefaultSaveFilesLocation = Path.Combine(_folder, "missing");
            Settings.Default.StoreCapturedFilesIn = "";

            using (var dialogs = new Dialogs(dialog => DialogResult.OK))
            using (var form = new RecorderOptionsForm())
            {
                form.Show();
                Assert.Equal(RecorderOptionsForm.DefaultSaveFilesLocation, Editor<ButtonEdit>(form, "buttonEditSaveFolder").EditValue);
                // The missing folder brings this single dialog.
                Assert.Equal(new[] { "Folder Not Found" }, dialogs.Shown);
            }
        }

        [Fact]
        public void CleanUpAfterYesDeletesTopLevelImagesAndWorkFilesOnly()
        {
            Directory.CreateDirectory(Path.Combine(_folder, "sub"));
            // Only a.jpg, b.sdf and c.tmp are expected to go. d.png and the jpg in the subfolder
            // stay.
            string[] files = { "a.jpg", "b.sdf", "c.tmp", "d.png", Path.Combine("sub", "e.jpg") };
            foreach (string file in files)
                File.WriteAllText(Path.Combine(_folder, file), "");

            // No is answered first, and then nothing may be removed.
            DialogResult answer = DialogResult.No;
            using (var dialogs = new Dialogs(dialog => answer))
            using (var form = new RecorderOptionsForm())
            {
                form.Show();
                Editor<SimpleButton>(form, "simpleButtonCleanCaptureFolder").PerformClick();
                Assert.All(files, file => Assert.True(File.Exists(Path.Combine(_folder, file))));

                answer = DialogResult.Yes;
                Editor<SimpleButton>(form, "simpleButtonCleanCaptureFolder").PerformClick();
                Assert.Equal(new[] { "Confirm File Removal", "Confirm File Removal" }, dialogs.Shown);
            }
            Assert.Equal(new[] { "d.png", Path.Combine("sub", "e.jpg") }, files.Where(file => File.Exists(Path.Combine(_folder, file))));
        }

        [Fact]
        public void FirstStartCarriesTheSettingsOverAndWritesThemWhole()
        {
            // HOME is the test folder and XDG_DATA_HOME is cleared, so the user.config found below
            // is the one this run writes.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestRecorder.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = _folder;
            start.EnvironmentVariables.Remove("XDG_DATA_HOME");
            var values = new System.Collections.Generic.Dictionary<string, string>();
            using (Process recorder = Process.Start(start))
            {
                DateTime until = DateTime.Now.AddSeconds(30);
                // UpdateRequired marks a written file. The loop polls every 200 ms for up to 30 s,
                // because a file read half-written throws.
                while (!values.ContainsKey("UpdateRequired"))
                {
                    Assert.True(DateTime.Now < until, "no settings written");
                    Thread.Sleep(200);
                    try
                    {
                        string config = Directory.GetFiles(_folder, "user.config", SearchOption.AllDirectories).Single();
                        values = XDocument.Load(config).Descendants("setting").ToDictionary(s => (string)s.Attribute("name"), s => s.Element("value").Value.Trim());
                    }
                    catch (Exception)
                    {
                        // Not written yet, or not whole.
                    }
                }
                // The recorder keeps running once the settings are written, so it is killed.
                recorder.Kill();
            }

            Assert.Equal("False", values["UpdateRequired"]);
            Assert.Equal(".jpg", values["ImageFileExtension"]);
            Assert.Equal("User", values["StoreFilesOption"]);
        }

        [Fact]
        public void CarryOverKeepsTheLicenseValueAndTheSettings()
        {
            // A product with no value held gives an empty string.
            Assert.Equal("", RandomSupport.GetRandomRandomValue("NoSuchProduct" + Guid.NewGuid()));
            RandomSupport.GetRandomRandomValue(RecorderForm._validationKey);
            RandomSupport.DoNewRandomStuff("held value");

            // bw_DoWork is private and static. It is called with a null sender and null event
            // arguments.
            MethodInfo carryOver = typeof(RecorderForm).Assembly.GetType("TestRecorder.Program").GetMethod("bw_DoWork", BindingFlags.NonPublic | BindingFlags.Static);
            carryOver.Invoke(null, new object[] { null, null });

            Settings.Default.Reload();
            Assert.False(Settings.Default.UpdateRequired);
            Assert.Equal("held value", RandomSupport.CurrentRandomValue);
            Assert.Equal("held value", RandomSupport.GetRandomRandomValue(RecorderForm._validationKey));
        }

        [Fact]
        public void LicenseOverviewShowsTheValueHeldAndTheServicesRefusalOrThatItCannotBeReached()
        {
            using (var service = new StandIn("LicenseService.exe"))
            using (var form = new LicenseOverviewForm(RecorderForm._validationKey, "", service.Url, "Test Recorder"))
            {
                form.Show();
                Assert.Contains("Product: Test Recorder\r\nLicense held: none", Texts(form));
                Assert.Contains("License service: Refused: the license is not valid.", Texts(form));
            }

            // Nothing listens on port 1, so the service cannot be reached.
            using (var form = new LicenseOverviewForm(RecorderForm._validationKey, "ABC", "http://localhost:1/", "Test Recorder"))
            {
                form.Show();
                Assert.Contains("License held: ABC", Texts(form));
                Assert.Contains("License service: could not be reached", Texts(form));
            }
        }

        [Fact]
        public void AboutBoxShowsNameAndVersion()
        {
            // The assembly version is expected to be 1.0.0.0.
            using (var form = new AboutBox())
                Assert.Contains("Test Recorder\r\nVersion 1.0.0.0", Texts(form));
        }
    }
}
