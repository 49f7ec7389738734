namespace Popcorn
{
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The files Popcorn ships beside itself and loads
    /// </summary>
    internal static class PopcornFiles
    {
        /// <summary>
        /// The files that Popcorn ships.
        /// </summary>
        private static readonly string[] Files =
        {
            "PopcornLib.dll",
            "Facebook.dll",
            "Google.GData.YouTube.dll",
            "Vimeo.dll",
            "WinampFrontEndLib.dll",
            "System.Resources.Extensions.dll",
            "Popcorn.exe.config"
        };

        /// <summary>
        /// Records the folder of Popcorn.exe.
        /// </summary>
        internal static void Activate()
        {
            Folder = Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// Gets or sets the folder of Popcorn.exe.
        /// </summary>
        internal static string Folder { get; set; }

        /// <summary>
        /// Checks that every shipped file is there.
        /// </summary>
        /// <returns><c>false</c> when a file is missing.</returns>
        internal static bool CheckIntegrity()
        {
            return Files.All(file => File.Exists(Path.Combine(Folder, file)));
        }
    }
}
