using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SupportLib;
using TestPlayer.Controls;
using Xunit;

namespace Tests
{
    public class ScreenViewTests
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public ScreenViewTests()
        {
            // Display 2 lies right of a 1000 pixel wide display 1.
            using (var capture = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(capture))
                    g.Clear(Color.White);
                capture.Save(FileHelper.GetFileName(_folder, "T1", 2) + ".jpg", ImageFormat.Jpeg);
            }
        }

        private PictureBox Show(HistoryEntry entry, bool showMouse, string timeStamp)
        {
            var player = new PlayerForm { LogPath = _folder, ShowMouse = showMouse };
            var view = new ScreenView(player, player.DockPanel, new ScreenDetails { ScreenNumber = 2, Bounds = new Rectangle(1000, 0, 200, 100) });
            view.HistoryList.DataSource = new[] { entry };
            view.TimeStamp = timeStamp;
            Assert.Equal("Screen 2", view.Text);
            return view.Controls.OfType<PictureBox>().Single();
        }

        private static bool IsDark(Color c)
        {
            return c.R < 128 && c.G < 128 && c.B < 128;
        }

        [Fact]
        public void ShowsTheCaptureWithTheCursorOrNotFound()
        {
            var click = new HistoryEntry { IsMouseEvent = true, X = 1050, Y = 40, EventName = "Click" };

            var image = (Bitmap)Show(click, true, "T1").Image;

            Assert.Equal(new Size(200, 100), image.Size);
            // The cross is drawn at the event's place on this display: 1050 - 1000 = 50.
            Assert.True(IsDark(image.GetPixel(50 - 5, 40)));
            Assert.True(IsDark(image.GetPixel(50, 40 + 5)));
            Assert.False(IsDark(image.GetPixel(20, 80)));

            PictureBox missing = Show(click, true, "T2");
            Assert.Equal(PictureBoxSizeMode.CenterImage, missing.SizeMode);
            Assert.Equal(new Size(64, 64), missing.Image.Size);
        }

        [Theory]
        [InlineData(true, 10, true)]
        [InlineData(true, 1050, false)]
        [InlineData(false, 1050, true)]
        public void DrawsNoCursorForAnotherDisplayWithShowMouseOffOrForAKey(bool isMouseEvent, int x, bool showMouse)
        {
            var entry = new HistoryEntry { IsMouseEvent = isMouseEvent, X = x, Y = 40, EventName = "Event" };

            var image = (Bitmap)Show(entry, showMouse, "T1").Image;

            for (int px = 0; px < image.Width; px += 2)
                for (int py = 0; py < image.Height; py += 2)
                    Assert.False(IsDark(image.GetPixel(px, py)));
        }
    }
}
