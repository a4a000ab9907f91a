/*
 * Pairs a Windows Forms screen with a display name and number.
 */
using System.Windows.Forms;

namespace TestRecorder.ScreenCapture
{
    public class LookupDisplay
    {
        public string DisplayName { get; set; }
        public int DisplayNumber { get; set; }
        public Screen ScreenObj { get; set; }
    }
}
