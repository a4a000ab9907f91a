// Does the player program's part for one moment of a recording: a view per display, showing that
// display's capture with a mouse event drawn on it.
// Usage: mono ScreenViewer.exe <capture folder> <timestamp> <x> <y> [event name]
using System;
using System.Linq;
using System.Windows.Forms;
using SupportLib;
using TestPlayer.Controls;

namespace ScreenViewer
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var player = new PlayerForm { LogPath = args[0] };
            var entry = new HistoryEntry { IsMouseEvent = true, X = int.Parse(args[2]), Y = int.Parse(args[3]), EventName = args.Length > 4 ? args[4] : "Left Click" };

            foreach (Screen screen in Screen.AllScreens)
            {
                // Numbered as the recorder numbers its captures: the digits of the device name.
                int number;
                int.TryParse(new string(screen.DeviceName.Where(char.IsDigit).ToArray()), out number);
                var details = new ScreenDetails { ScreenNumber = number, Primary = screen.Primary, Bounds = screen.Bounds };

                var view = new ScreenView(player, player.DockPanel, details);
                view.HistoryList.DataSource = new[] { entry };
                view.Show();
                view.TimeStamp = args[1];
            }

            Application.Run(player);
        }
    }
}
