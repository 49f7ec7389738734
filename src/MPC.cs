/*
 * Asks a media player's built-in web interface what it is playing, reports the answer through
 * static events, and can turn that interface on or off in the registry. GetMPCPlaying first probes
 * the configured host and port with a plain TCP connect. Only if the probe succeeds does it point
 * a hidden WebBrowser at info.html; the title then arrives later, in the DocumentCompleted
 * handler, which raises MPC_Checked. A failed probe raises MPCConnectionError instead, so callers
 * get no return value and must subscribe to both events. The browser is created lazily and reused
 * by every call.
 */
namespace Popcorn
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// MPC event arguments
    /// </summary>
    internal class MPCEventArgs : EventArgs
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
    /// MPC connection error arguments
    /// </summary>
    internal class MPCConnectionErrorArgs : EventArgs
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
    /// MPC static class
    /// </summary>
    internal static class MPC
    {
        /// <summary>
        /// Occurs when [MPC_ checked event].
        /// </summary>
        internal static event EventHandler<MPCEventArgs> MPC_Checked;

        /// <summary>
        /// Occurs when [MPC connection error].
        /// </summary>
        internal static event EventHandler<MPCConnectionErrorArgs> MPCConnectionError;

        /// <summary>
        /// Gets or sets the WWW MPC.
        /// </summary>
        /// <value>
        /// The WWW MPC.
        /// </value>
        private static WebBrowser wwwMPC { get; set; }

        /// <summary>
        /// Activates this instance.
        /// </summary>
        internal static void Activate()
        {
            // ScriptErrorsSuppressed stops script errors in the fetched page from opening dialogs.
            // The handler is attached once here, so every finished page load is routed to
            // wwwMPC_DocumentCompleted.
            wwwMPC = new WebBrowser();
            wwwMPC.ScriptErrorsSuppressed = true;
            wwwMPC.DocumentCompleted += new
                                        WebBrowserDocumentCompletedEventHandler(wwwMPC_DocumentCompleted);
        }

        /// <summary>
        /// De-activate this instance.
        /// </summary>
        internal static void DeActivate()
        {
            // The guard is needed because GetMPCPlaying creates the browser lazily, so it may
            // never have been made.
            if (wwwMPC != null)
            {
                wwwMPC.Dispose();
            }
        }

        /// <summary>
        /// Gets the MPC playing.
        /// </summary>
        internal static void GetMPCPlaying()
        {
            // Lazy creation lets a caller poll without calling Activate first.
            if (wwwMPC == null)
            {
                Activate();
            }

            if (connectionOK())
            { 
                // Setting Url starts an asynchronous navigation and returns at once; the result
                // comes back only through DocumentCompleted. The port is appended after a colon,
                // so the URL setting must hold the scheme and host with no port and no trailing
                // slash.
                wwwMPC.Url = new System.Uri(string.Format("{0}:{1}/info.html",
                                                            Properties.Settings.Default.MPCWebInterfaceURL,
                                                            Properties.Settings.Default.MPCWebInterfacePort));
            }
            else
            {
                // The sender is null because the class is static. With no subscriber, the failure
                // is dropped silently.
                if (MPCConnectionError != null)
                {
                    var mpcError = new MPCConnectionErrorArgs();
                    mpcError.Message = "MPC Server is not running or has not been correctly setup.";

                    MPCConnectionError(null, mpcError);
                }                
            }
        }

        /// <summary>
        /// Checks if there is a healthy connection before calling web interface to avoid browser crashing
        /// </summary>
        /// <returns></returns>
        private static bool connectionOK() 
        {
            // Every exception counts as "not reachable": a URL setting that is not absolute (the
            // Uri constructor throws), an unknown host, or a refused connection. Connect is
            // synchronous, so the calling thread waits until the attempt succeeds or fails.
            var tcpClient = new TcpClient();
            bool result = false;

            try 
            { 
                tcpClient.Connect((new Uri(Properties.Settings.Default.MPCWebInterfaceURL)).Host, Properties.Settings.Default.MPCWebInterfacePort);
                tcpClient.Close();

                result = true;
            } 
            catch 
            { 
                tcpClient.Close();
                result = false;
            }

          return result;
        }

        /// <summary>
        /// Handles the DocumentCompleted event of the wwwMPC control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private static void wwwMPC_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The extracted text is passed on even when it is empty, so subscribers see an empty
            // message when the page did not have the expected shape.
            var webText = extractMPCText(wwwMPC);

            if (MPC_Checked != null)
            {
                var mpcE = new MPCEventArgs();
                mpcE.Message = webText;

                MPC_Checked(null, mpcE);
            }
        }

        /// <summary>
        /// Extracts the MPC text.
        /// </summary>
        /// <param name="wb">The web browser.</param>
        /// <returns></returns>
        private static string extractMPCText(WebBrowser wb)
        {
            var iHTMLDocument = wb.Document.DomDocument as mshtml.IHTMLDocument2;

            // Selecting the whole document and reading the selection's text range gives the
            // rendered text with the markup stripped, not the HTML source.
            wb.Document.ExecCommand("SelectAll", false, null);

            var iHTMLSelectionObject = iHTMLDocument.selection;
            var iHTMLTxtRange = iHTMLSelectionObject.createRange() as mshtml.IHTMLTxtRange;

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
            var arr = new char[] { '•' };
            // The rendered text is split on the bullet character and empty pieces are dropped.
            // Exactly four pieces must remain, and the second, trimmed, is the result. Example: "A
            // • B • C • D" gives "A ", " B ", " C ", " D", so "B" is returned; three or five
            // pieces give an empty string.
            var tokens = text.Split(arr, StringSplitOptions.RemoveEmptyEntries);

            if (tokens.Length != 4) { return string.Empty; }
            return tokens[1].Trim();
        }

        /// <summary>
        /// Determines whether [is MPC running].
        /// </summary>
        /// <returns></returns>
        internal static bool MPCIsRunning()
        {
            var processes = Process.GetProcesses();
            // The name must match exactly and case-sensitively, without the file extension, across
            // every process on the machine.
            return processes.Any(it => it.ProcessName.Equals("mpc-hc"));
        }

        /// <summary>
        /// Sets the MPC WWW interface.
        /// </summary>
        /// <param name="status">if set to <c>true</c> [status].</param>
        internal static void SetMPCWWWInterface(bool status)
        {
            try
            {
                // Writes the flag into the current user's settings key for the player as a DWORD
                // of 1 or 0. If the key does not exist, OpenSubKey returns null and SetValue
                // throws. That error, like any access error, is replaced by a generic Exception
                // carrying a user-facing message.
                using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"Software\Gabest\Media Player Classic\Settings", true))
                {
                    registryKey.SetValue("EnableWebServer", status ? 1 : 0, RegistryValueKind.DWord);
                }
            }
            catch
            {
                throw new Exception("Can't save settings. Please follow the manual procedure as found in the Help section");
            }
        }
    }
}
