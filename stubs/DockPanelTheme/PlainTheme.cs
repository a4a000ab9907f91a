// Stand-in for a DockPanelSuite theme package (ThemeVS2015 and its kin are not served here):
// DockPanelSuite 3.1.1 holds no public theme, and a DockContent cannot show docked without one.
// This plain theme takes over the factories of the theme that a new DockPanel starts with, whose
// tab strip draws nothing, and adds a strip that draws each document's tab with its text.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockPanelTheme
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            DockPanelExtender source = new DockPanel().Theme.Extender;
            foreach (PropertyInfo factory in typeof(DockPanelExtender).GetProperties())
                factory.SetValue(Extender, factory.GetValue(source, null), null);
            Extender.DockPaneStripFactory = new PlainStripFactory();
        }

        private class PlainStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new PlainStrip(pane);
            }
        }

        private class PlainStrip : DockPaneStripBase
        {
            public PlainStrip(DockPane pane) : base(pane)
            {
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 0;
                foreach (Tab each in Tabs)
                {
                    int width = TextRenderer.MeasureText(each.Content.DockHandler.TabText, Font).Width + 16;
                    if (each == tab)
                        return new Rectangle(x, 0, width, Height);
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                foreach (Tab tab in Tabs)
                {
                    Rectangle bounds = GetTabBounds(tab);
                    e.Graphics.FillRectangle(tab.Content == DockPane.ActiveContent ? SystemBrushes.Window : SystemBrushes.Control, bounds);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText);
                }
            }
        }
    }
}
