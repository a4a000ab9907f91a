using System.IO;

namespace SupportLib
{
    /// <summary>
    /// Names the files of a recording, so that the recorder saves and the player reads the same names.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// The full path, without extension, of one display's capture at one timestamp, for example
        /// "C:\Captures\20261213183000_D1".
        /// </summary>
        public static string GetFileName(string path, string timeStamp, int displayNumber)
        {
            return Path.Combine(path, timeStamp + "_D" + displayNumber);
        }
    }
}
