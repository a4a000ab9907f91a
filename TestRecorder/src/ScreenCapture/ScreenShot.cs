/*
 * Holds one captured image with the bounds it came from, whether that area is on the primary
 * display, and a display number. The number is taken from the screen's device name, or fixed at 1
 * for arbitrary rectangles.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TestRecorder.ScreenCapture
{
    public class ScreenShot
    {
        public int DisplayNumber { get; set; }
        public bool IsPrimary { get; set; }
        public Rectangle Bounds { get; set; }
        public Bitmap ScreenImage { get; set; }

        /// <summary>
        /// Leaves ScreenImage null.
        /// </summary>
        public ScreenShot(Screen screen) :this(screen, null) {}

        public ScreenShot(Screen screen, Bitmap screenShot)
        {
            var numbers = new List<char> { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', };

            ScreenImage = screenShot;
            Bounds = screen.Bounds;
            IsPrimary = screen.Primary;
            // Only the digits are kept, so a device name such as \\.\DISPLAY2 gives 2. No digits,
            // or too many digits for an int, leaves DisplayNumber at 0.
            char[] digits = screen.DeviceName.Where(p => numbers.Contains(p)).ToArray();
            int val;
            if (int.TryParse(new string(digits), out val))
            {
                DisplayNumber = val;
            }
            else
            {
                DisplayNumber = 0;
            }
        }

        public ScreenShot(Rectangle bounds, Bitmap screenShot)
        {
            ScreenImage = screenShot;
            DisplayNumber = 1;
            IsPrimary = true;
            Bounds = bounds;
        }
    }
}
