namespace TestRecorder.ScreenCapture
{
    /// <summary>
    /// What a capture takes: every display, one display, or the window of one application.
    /// </summary>
    public enum WhatToRecord
    {
        AllDisplays,
        OneDisplay,
        Application,
    }
}
