// Stand-in for WinampFrontEndLib: reads the window title of the running winamp; under Linux that
// of the stand-in player stubs/winamp/winamp is its last command-line argument.
namespace WinampFrontEndLib
{
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>Reads what Winamp plays.</summary>
    public static class WinampLib
    {
        /// <summary>
        /// "Artist - Title" of the song playing, "Paused", "Stopped", Winamp's own title when
        /// nothing is loaded, or "N/A" when Winamp is not running.
        /// </summary>
        public static string GetCurrentSongTitle()
        {
            var winamp = Process.GetProcessesByName("winamp").FirstOrDefault();
            if (winamp == null)
            {
                return "N/A";
            }

            var cmdline = "/proc/" + winamp.Id + "/cmdline";
            var title = File.Exists(cmdline) ? File.ReadAllText(cmdline).TrimEnd('\0').Split('\0').Last() : winamp.MainWindowTitle;
            if (title.EndsWith("[Paused]"))
            {
                return "Paused";
            }

            if (title.EndsWith("[Stopped]"))
            {
                return "Stopped";
            }

            return Regex.Replace(title, @"^\d+\.\s*|\s-\sWinamp$", string.Empty);
        }
    }
}
