using WeifenLuo.WinFormsUI.Docking;

namespace TestPlayer.Controls
{
    /// <summary>
    /// The base of the player's document views: a DockContent that docks in the player's DockPanel.
    /// </summary>
    public class DocumentViewBase : DockContent
    {
        public DocumentViewBase()
        {
        }

        /// <summary>
        /// Places the view in the panel; Show() then docks it there as its ShowHint says.
        /// </summary>
        public DocumentViewBase(DockPanel dockPanel)
        {
            DockHandler.DockPanel = dockPanel;
        }
    }
}
