using System.Drawing;

namespace SupportLib
{
    /// <summary>
    /// One recorded display: its number, as in the capture file names, and where it lay on the desktop.
    /// </summary>
    public class ScreenDetails
    {
        public int ScreenNumber { get; set; }
        public bool Primary { get; set; }
        public Rectangle Bounds { get; set; }
    }
}
