/*
 * Reads the player's current title through WinampLib and filters out the status texts reported
 * when nothing is playing; a second method checks whether the player's process exists. The
 * YouTubeEventArgs type declared here is only a message carrier and is not used by these methods.
 */
namespace Popcorn
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using WinampFrontEndLib;

    /// <summary>
    /// YouTube event arguments
    /// </summary>
    internal class YouTubeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        internal string Message { get; set; }
    }

    /// <summary>
    /// Winamp static class
    /// </summary>
    internal static class Winamp
    {
        /// <summary>
        /// Gets the winamp playing.
        /// </summary>
        /// <returns></returns>
        internal static string GetWinampPlaying()
        {
            var result = WinampLib.GetCurrentSongTitle();

            if (!string.IsNullOrEmpty(result))
            {
                // A title equal to "Paused", "Stopped" or "N/A", or starting with "Winamp", is
                // treated as nothing playing and gives an empty string. The checks are
                // case-sensitive, so a real track whose title starts with that word is filtered
                // out too.
                if (result != "Paused" && result != "Stopped" && 
                    !result.StartsWith("Winamp") && result != "N/A")
                { return result; }
            }

            return string.Empty;
        }

        /// <summary>
        /// Determines whether [is winamp running].
        /// </summary>
        /// <returns></returns>
        internal static bool WinampIsRunning()
        {
            var processes = Process.GetProcesses();
            // The process name must match exactly and case-sensitively.
            return processes.Any(it => it.ProcessName.Equals("winamp"));
        }
    }
}
