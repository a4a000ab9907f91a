using System.Drawing;
using System.Windows.Forms;
using DockPanelTheme;
using WeifenLuo.WinFormsUI.Docking;

namespace TestPlayer.Controls
{
    /// <summary>
    /// The player's window: its DockPanel holds a view for each recorded screen.
    /// </summary>
    public class PlayerForm : Form
    {
        /// <summary>
        /// The folder that holds the recording's captures.
        /// </summary>
        public string LogPath { get; set; }

        /// <summary>
        /// Whether the views draw the mouse event on their screen.
        /// </summary>
        public bool ShowMouse { get; set; }

        public DockPanel DockPanel { get; private set; }

        public PlayerForm()
        {
            Text = "Test Player";
            ClientSize = new Size(1000, 700);
            ShowMouse = true;
            DockPanel = new DockPanel { Dock = DockStyle.Fill, DocumentStyle = DocumentStyle.DockingWindow, Theme = new PlainTheme() };
            Controls.Add(DockPanel);
        }
    }
}
