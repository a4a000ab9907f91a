// Stand-in for DevExpress's DevExpress.Utils and DevExpress.UserSkins (the DevExpress controls are
// not served by any registry): tooltips, formats and appearance, as far as TestRecorder uses them.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.UserSkins
{
    /// <summary>
    /// Plain stand-in: the bonus skins are not rebuilt, so there is nothing to register.
    /// </summary>
    public static class BonusSkins
    {
        public static void Register()
        {
        }
    }
}

namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom,
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    /// <summary>
    /// Shown as an ordinary tooltip: the title item as its title, the other items as its text.
    /// </summary>
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

        internal void ShowOn(Control control)
        {
            var toolTip = new ToolTip { ToolTipTitle = string.Join(" ", Items.OfType<ToolTipTitleItem>().Select(i => i.Text)) };
            string text = string.Join("\r\n", Items.Where(i => !(i is ToolTipTitleItem)).Select(i => i.Text));
            toolTip.SetToolTip(control, text);
            foreach (Control child in control.Controls)
                toolTip.SetToolTip(child, text);
        }
    }
}
