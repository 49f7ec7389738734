/*
 * Finds, downloads and checks the version of a separate updater program kept next to the running
 * executable. Each version query encrypts a command word, sends it to the web service with empty
 * contents, then decrypts and deserializes the reply's contents into a PopcornVersion.
 */
namespace Popcorn
{
    using System;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// static class for handling updates
    /// </summary>
    internal static class Updater
    {
        /// <summary>
        /// Activates the updater
        /// </summary>
        internal static void Activate()
        {
            // Only the current thread's UI culture is changed, so resource lookups on this thread
            // use en-US and other threads are unaffected.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
        }

        /// <summary>
        /// Gets the updater file.
        /// </summary>
        /// <value>
        /// The updater file.
        /// </value>
        internal static string UpdaterFile
        {
            // The path is built from the executable's folder, not the working directory, so the
            // updater is always looked for beside the main program.
            get { return string.Format("{0}\\PopcornUpdater.exe", Path.GetDirectoryName(Application.ExecutablePath)); }
        }

        /// <summary>
        /// Check whether updater exists
        /// </summary>
        /// <returns></returns>
        internal static bool UpdaterExists()
        {
            return File.Exists(UpdaterFile);
        }

        /// <summary>
        /// Download the latest updated
        /// </summary>
        internal static void DownloadUpdater()
        {
            // The old copy is removed before downloading. Delete sits outside the try, so if the
            // file is locked the exception reaches the caller.
            if (UpdaterExists())
                File.Delete(UpdaterFile);

            WebClient client = new WebClient();

            try
            {
                // The download is synchronous and blocks the calling thread. A failure is shown in
                // a message box, with the inner message as its caption, and the method then
                // returns normally. Callers therefore have to check UpdaterExists afterwards to
                // learn whether it worked.
                client.DownloadFile("http://www.popcornservice.example/PopcornFiles/PopcornUpdater/PopcornUpdater.exe",
                    UpdaterFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException != null ? ex.InnerException.Message : string.Empty);
            }

            client.Dispose();
        }

        /// <summary>
        /// Gets the current updater version
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        internal static PopcornLib.PopcornVersion GetUpdaterVersion()
        {
            try
            {
                using (var svc = new servicePopcorn.PopcornService())
                {
                    var request = new servicePopcorn.PopcornMessage();
                    // Any failure here reaches the caller: the network call, the decryption, or
                    // the deserialization of the reply.
                    request.Command = PopcornLib.Cryptic.Encrypt("UVERSION");
                    request.Contents = string.Empty;

                    var response = svc.SendRequest(request);
                    return PopcornLib.Serializer.Deserialize<PopcornLib.PopcornVersion>(PopcornLib.Cryptic.Decrypt(response.Contents));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the current Popcorn version
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        internal static PopcornLib.PopcornVersion GetPopcornVersion()
        {
            try
            {
                using (var svc = new servicePopcorn.PopcornService())
                {
                    var request = new servicePopcorn.PopcornMessage();
                    // Same exchange as GetUpdaterVersion; only the command word differs.
                    request.Command = PopcornLib.Cryptic.Encrypt("PVERSION");
                    request.Contents = string.Empty;

                    var response = svc.SendRequest(request);
                    return PopcornLib.Serializer.Deserialize<PopcornLib.PopcornVersion>(PopcornLib.Cryptic.Decrypt(response.Contents));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
