namespace TestPlayer.Controls
{
    /// <summary>
    /// One recorded event. X and Y are the pointer's place on the virtual desktop, for mouse events.
    /// </summary>
    public class HistoryEntry
    {
        public string EventName { get; set; }
        public bool IsMouseEvent { get; set; }
        public int? X { get; set; }
        public int? Y { get; set; }
    }
}
