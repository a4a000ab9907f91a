using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupportLib;
using TestRecorder.Properties;
using TestRecorder.ScreenCapture;
using Xunit;

namespace Tests
{
    public class CaptureTests
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public CaptureTests()
        {
            // Resets the settings to their defaults, so one test's changes never carry into the
            // next.
            Settings.Default.Reset();
        }

        /// <summary>
        /// Waits until the capture that runs on a worker thread is saved whole.
        /// </summary>
        private static Bitmap Saved(string path)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (true)
            {
                try
                {
                    // FromFile throws while the file is missing or only partly written. Copying
                    // into a new Bitmap releases the file once the Image is disposed.
                    using (Image image = Image.FromFile(path))
                        return new Bitmap(image);
                }
                catch (Exception) when (DateTime.Now < until)
                {
                    // Keeps this thread's messages pumped while waiting. After 20 s the filter
                    // fails and the last exception reaches the test.
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
        }

        [Fact]
        public void CapturesAllDisplaysOneDisplayAndAnApplicationWindowFromTheScreen()
        {
            Settings.Default.ImageFileExtension = ".png";
            using (var form = new Form { BackColor = Color.Red, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 80, 200, 150) })
            {
                form.Show();
                // Gives the form about half a second (10 × 50 ms) to paint before the screen is
                // read.
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Screen screen = Screen.PrimaryScreen;

                ScreenHelper.AsyncCaptureScreen(WhatToRecord.AllDisplays, IntPtr.Zero, null, _folder, "all");
                ScreenHelper.AsyncCaptureScreen(WhatToRecord.OneDisplay, IntPtr.Zero, screen, _folder, "one");
                ScreenHelper.AsyncCaptureScreen(WhatToRecord.Application, form.Handle, null, _folder, "app");

                // Both captures are expected under the same file name with the primary screen's
                // size. The form covers 100..300 × 80..230, so (200, 150) is red and (50, 50) is
                // not.
                foreach (string timeStamp in new[] { "all", "one" })
                {
                    using (Bitmap shot = Saved(FileHelper.GetFileName(_folder, timeStamp, new ScreenShot(screen).DisplayNumber) + ".png"))
                    {
                        Assert.Equal(screen.Bounds.Size, shot.Size);
                        Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(200, 150).ToArgb());
                        Assert.NotEqual(Color.Red.ToArgb(), shot.GetPixel(50, 50).ToArgb());
                    }
                }
                // The window capture takes display number 1 and the form's own 200 × 150. The
                // pixels tested sit just inside its edges.
                using (Bitmap shot = Saved(FileHelper.GetFileName(_folder, "app", 1) + ".png"))
                {
                    Assert.Equal(new Size(200, 150), shot.Size);
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(2, 2).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(197, 147).ToArgb());
                }
            }
        }

        [Fact]
        public void BinaryScreenShotIsThePngAlone()
        {
            byte[] png = ScreenHelper.TakeBinaryScreenShot(10, 20, 64, 32);

            using (Image image = Image.FromStream(new MemoryStream(png)))
            {
                Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
                Assert.Equal(new Size(64, 32), image.Size);
            }
            // The IEND chunk, with its CRC, closes every PNG.
            Assert.Equal(new byte[] { 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82 }, png.Skip(png.Length - 8));
        }

        /// <summary>
        /// Quality index 0, 1 and 2 give JPEG quality 15, 60 and 90.
        /// </summary>
        [Theory]
        [InlineData(0, 15)]
        [InlineData(1, 60)]
        [InlineData(2, 90)]
        public void QualityIndexGivesTheJpegQuality(int index, int quality)
        {
            Settings.Default.ImageQuality = index;

            using (var bitmap = new Bitmap(8, 8))
                ScreenHelper.SaveBitmapAsJpg(bitmap, Path.Combine(_folder, "shot"));

            // Reads the private static field _encoder, so renaming that field breaks this test.
            var encoder = (TestRecorder.ScreenCapture.Encoder)typeof(ScreenHelper).GetField("_encoder", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal(quality, encoder.Quality);
            using (Image image = Image.FromFile(Path.Combine(_folder, "shot.jpg")))
                Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
        }

        [Fact]
        public void AnUnsupportedExtensionShowsAnErrorAndSavesNothing()
        {
            // SaveBitmapAs is private. Its arguments are the extension, the bitmap and the path
            // without extension.
            MethodInfo saveAs = typeof(ScreenHelper).GetMethod("SaveBitmapAs", BindingFlags.NonPublic | BindingFlags.Static);

            using (var dialogs = new Dialogs(dialog => DialogResult.OK))
            using (var bitmap = new Bitmap(8, 8))
            {
                saveAs.Invoke(null, new object[] { ".bmp", bitmap, Path.Combine(_folder, "shot") });
                Assert.Equal(new[] { "Unsupported File Format" }, dialogs.Shown);
            }
            Assert.Empty(Directory.GetFiles(_folder));
        }

        [Theory]
        [InlineData(@"\\.\DISPLAY2", 2)]
        [InlineData("Display 0", 0)]
        [InlineData("Monitor", 0)]
        public void DisplayNumberComesFromTheDigitsOfTheDeviceName(string deviceName, int number)
        {
            var bounds = new Rectangle(0, 0, 100, 100);
            // Builds a Screen through a non-public constructor that takes a primary flag, the
            // device name, the bounds and the working area. A name with no digits gives display 0.
            var screen = (Screen)Activator.CreateInstance(typeof(Screen), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { false, deviceName, bounds, bounds }, null);

            Assert.Equal(number, new ScreenShot(screen).DisplayNumber);
        }
    }
}
