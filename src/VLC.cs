/*
 * Follows the same pattern as the MPC class, for another player. A TCP probe comes first. If it
 * succeeds, a hidden WebBrowser navigates asynchronously to the player's web page and
 * DocumentCompleted extracts the title and raises VLC_Checked. If the probe fails,
 * VLCConnectionError is raised. There are three differences: the root page is loaded, the title is
 * cut out of the first text line, and the web interface is toggled by rewriting a text settings
 * file in the user's application-data folder instead of the registry.
 */
namespace Popcorn
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using mshtml;

    /// <summary>
    /// VLC event arguments
    /// </summary>
    internal class VLCEventArgs : EventArgs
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
    /// VLC connection error arguments
    /// </summary>
    internal class VLCConnectionErrorArgs : EventArgs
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
    /// VLC Static class
    /// </summary>
    internal static class VLC
    {
        /// <summary>
        /// Occurs when [VLC_ checked event].
        /// </summary>
        internal static event EventHandler<VLCEventArgs> VLC_Checked;

        /// <summary>
        /// Occurs when [VLC connection error].
        /// </summary>
        internal static event EventHandler<VLCConnectionErrorArgs> VLCConnectionError;

        /// <summary>
        /// Gets or sets the WWW VLC.
        /// </summary>
        /// <value>
        /// The WWW VLC.
        /// </value>
        private static WebBrowser wwwVLC { get; set; }

        /// <summary>
        /// Activates this instance.
        /// </summary>
        internal static void Activate()
        {
            // Script error dialogs are suppressed, and the handler is attached once, so every
            // finished load is routed to wwwVLC_DocumentCompleted.
            wwwVLC = new WebBrowser();
            wwwVLC.ScriptErrorsSuppressed = true;
            wwwVLC.DocumentCompleted += wwwVLC_DocumentCompleted;
        }

        /// <summary>
        /// De-activate this instance.
        /// </summary>
        internal static void DeActivate()
        {
            // The guard is needed because the browser is created lazily by GetVLCPlaying and may
            // never exist.
            if (wwwVLC != null)
            {
                wwwVLC.Dispose();
            }
        }

        /// <summary>
        /// Gets the VLC playing.
        /// </summary>
        internal static void GetVLCPlaying()
        {
            // Creating the browser on demand lets a caller poll without calling Activate first.
            if (wwwVLC == null)
            {
                Activate();
            }

            if (connectionOK())
            { 
                // The address is the URL setting, a colon and the port, with no path. The setting
                // must therefore hold no port and no trailing slash. Setting Url only starts the
                // navigation; the result comes back through DocumentCompleted.
                wwwVLC.Url = new System.Uri(string.Format("{0}:{1}",
                                                            Properties.Settings.Default.VLCWebInterfaceURL,
                                                            Properties.Settings.Default.VLCWebInterfacePort));
            }
            else
            {
                // The sender is null because the class is static. With no subscriber, the failure
                // is silently dropped.
                if (VLCConnectionError != null)
                {
                    var vlcError = new VLCConnectionErrorArgs();
                    vlcError.Message = "VLC Server is not running or has not been correctly setup.";

                    VLCConnectionError(null, vlcError);
                }                
            }
        }

        /// <summary>
        /// Checks if there is a healthy connection before calling web interface to avoid browser crashing
        /// </summary>
        /// <returns></returns>
        private static bool connectionOK()
        {
            // Any exception counts as unreachable: a URL setting that is not absolute, an unknown
            // host, or a refused port. The connect blocks until it succeeds or fails.
            var tcpClient = new TcpClient();
            bool result = false;

            try
            {
                tcpClient.Connect((new Uri(Properties.Settings.Default.VLCWebInterfaceURL)).Host, Properties.Settings.Default.VLCWebInterfacePort);
                tcpClient.Close();

                result = true;
            }
            catch (Exception)
            {
                tcpClient.Close();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Handles the DocumentCompleted event of the wwwVLC control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private static void wwwVLC_DocumentCompleted(
            object sender, 
            WebBrowserDocumentCompletedEventArgs e)
        {
            // The text is passed on even when empty, so subscribers get an empty message when the
            // page does not match the expected layout.
            var webText = extractVLCText(wwwVLC);

            if (VLC_Checked != null)
            {
                var vlcE = new VLCEventArgs();
                vlcE.Message = webText;

                VLC_Checked(null, vlcE);
            }
        }

        /// <summary>
        /// Extracts the VLC text.
        /// </summary>
        /// <param name="wb">The web browser.</param>
        /// <returns></returns>
        private static string extractVLCText(WebBrowser wb)
        {
            var iHTMLDocument = wb.Document.DomDocument as IHTMLDocument2;

            // Selecting everything and reading the selection range yields the page's rendered text
            // without markup.
            wb.Document.ExecCommand("SelectAll", false, null);

            var iHTMLSelectionObject = iHTMLDocument.selection;
            var iHTMLTxtRange = iHTMLSelectionObject.createRange() as IHTMLTxtRange;

            var result = processData(iHTMLTxtRange.text);

            return result;
        }

        /// <summary>
        /// Processes the data and extracts the required information
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        private static string processData(string text)
        {
            var arr = new string[] { "\r\n" };
            // The text is split on CRLF and only the first non-empty line is used. Empty page text
            // produces no tokens, and reading tokens[0] then throws.
            var tokens = text.Split(arr, StringSplitOptions.RemoveEmptyEntries);

            var filename = tokens[0];

            // IndexOf returns -1 when "% " is missing, which makes start 1. That case, or a
            // missing colon, gives an empty string. Otherwise the substring runs from just after
            // "% " and stops two characters before the first colon. Example: "5% ab.mp3 x:" gives
            // start 3, end 11 and length 11-3-2=6, so "ab.mp3" is cut and "ab" returned. A colon
            // that comes before "% " makes the length negative, and Substring throws.
            var start = filename.IndexOf("% ") + 2;
            var end = filename.IndexOf(":");

            if (start == 1 || end == -1) { return string.Empty; }

            var result = Path.GetFileNameWithoutExtension(
                                                filename.Substring(start, end - start - 2));
            return result;
        }

        /// <summary>
        /// Determines whether [is VLC running].
        /// </summary>
        /// <returns></returns>
        internal static bool VLCIsRunning()
        {
            var processes = Process.GetProcesses();
            // The process name must match exactly and case-sensitively, without the extension.
            return processes.Any(it => it.ProcessName.Equals("vlc"));
        }

        /// <summary>
        /// Gets the VLC settings file.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="FileNotFoundException">Can't find VLC settings file. You have to change the settings manually as found in the help section.</exception>
        private static string getVLCSettingsFile()
        {
            // Looks for vlc\vlcrc under the roaming application-data folder. A missing file throws
            // before SetVLCWWWInterface reads or writes anything.
            var folder = System.Environment.GetFolderPath(
                                            System.Environment.SpecialFolder.ApplicationData);
            var file = Path.Combine(folder, "vlc\\vlcrc");

            if (!File.Exists(file))
            { 
                throw new FileNotFoundException(
                    "Can't find VLC settings file. You have to change the settings manually as found in the help section.");
            }

            return file;
        }

        /// <summary>
        /// Sets the VLC WWW interface.
        /// </summary>
        /// <param name="status">if set to <c>true</c> [status].</param>
        internal static void SetVLCWWWInterface(bool status)
        {
            var file = getVLCSettingsFile();
            var content = string.Empty;

            try
            {
                content = File.ReadAllText(file);
            }
            catch
            {
                throw new Exception("Can't read VLC settings file. ");
            }

            // The toggle is a plain text replacement on the whole file. Enabling turns every
            // "#extraintf=" into "extraintf=http", and disabling turns every "extraintf=http"
            // back. A line holding some other value, such as "extraintf=lua", matches neither
            // pattern and is left as it is.
            if (status)
            {
                content = content.Replace("#extraintf=", "extraintf=http");
            }
            else
            {
                content = content.Replace("extraintf=http", "#extraintf=");
            }

            try
            {
                // The file is rewritten in one call. A locked file or missing permission is
                // reported as a generic Exception with a user-facing message.
                File.WriteAllText(file, content);
            }
            catch
            {
                throw new Exception("Can't save settings. Please follow the manual procedure as found in the Help section");
            }
        }
    }
}
