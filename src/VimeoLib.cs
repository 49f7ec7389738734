/*
 * Searches a video service for a text, wraps the hits as PopcornVideo objects and shows them in a
 * selection window placed at the bottom-right of the working area. A video picked in that window
 * is handed to FB.PostVideo. Search may run off the UI thread, so the window is created through
 * FormTools.MainForm.Invoke; MainForm must therefore be set and its handle created before any
 * search. When there are no hits, VimeoEvent is raised with a message instead of a window opening.
 */
namespace Popcorn
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Vimeo.API;

    /// <summary>
    /// Vimeo event arguments
    /// </summary>
    internal class VimeoEventArgs : EventArgs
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
    /// Vimeo static class
    /// </summary>
    internal static class VimeoLib
    {
        /// <summary>
        /// Activates the instance
        /// </summary>
        internal static void Activate()
        {
            // Only the current thread's UI culture is set to en-US; other threads keep theirs.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
        }

        /// <summary>
        /// Occurs when [vimeo video].
        /// </summary>
        internal static event EventHandler<VimeoEventArgs> VimeoEvent;

        /// <summary>
        /// Searches Vimeo for the specified text
        /// </summary>
        /// <param name="text">The text to search.</param>
        /// <param name="both">if set to <c>true</c> [both forms are displayed].</param>
        /// <exception cref="System.Exception"></exception>
        internal static void Search(string text, bool both)
        {
            var vimeoClient = new VimeoClient("YOUR_VIMEO_CONSUMER_KEY",
                                        "YOUR_VIMEO_CONSUMER_SECRET",
                                        "Read");

            try
            {
                // Asks for page 1 with 25 results per page. The sort order is parsed by name from
                // the VimeoOrderBy setting, so a value that names no VideosSortMethod member makes
                // Enum.Parse throw, and the catch rethrows that to the caller.
                var results = vimeoClient.vimeo_videos_search(true,
                                                 1,
                                                 25,
                                                 text,
                                                 (VimeoClient.VideosSortMethod)Enum.Parse(typeof(VimeoClient.VideosSortMethod),
                                                 Properties.Settings.Default.VimeoOrderBy),
                                                 "");

                if (results.Count > 0)
                {
                    var videos = new System.Collections.Generic.List<PopcornVideo>();
                    foreach (var r in results)
                    {
                        videos.Add(new PopcornVideo(r));
                    }

                    // Invoke is synchronous, so the searching thread waits until the window exists
                    // and has been shown. The window is non-modal, so Search returns while it
                    // stays open. Both size and location come from the same video count.
                    FormTools.MainForm.Invoke(new MethodInvoker(
                        delegate()
                        {
                            var f = new formSelectVideo(videos,
                                                            text,
                                                            "Vimeo",
                                                            getSize(videos.Count),
                                                            getLocation(getSize(videos.Count), both));
                            // The static handler is hooked to each new window. It passes the
                            // event's message, chosen video and custom text straight to
                            // FB.PostVideo.
                            f.VideoSelected += new EventHandler<VideoSelectedEventArgs>(f_VideoSelected);

                            f.Show();
                        }));
                }
                else
                {
                    if (VimeoEvent != null)
                    {
                        var vimeoE = new VimeoEventArgs();
                        vimeoE.Message = string.Format("No Vimeo results for {0}",
                                                            text);

                        VimeoEvent(null, vimeoE);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Handles the VideoSelected event of the f control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="VideoSelectedEventArgs"/> instance containing the event data.</param>
        private static void f_VideoSelected(object sender, VideoSelectedEventArgs e)
        {
            FB.PostVideo(e.Message, e.Video, e.CustomTextDescription);
        }

        /// <summary>
        /// Gets the size.
        /// </summary>
        /// <param name="videoCount">The video count.</param>
        /// <returns></returns>
        internal static Size getSize(int videoCount)
        {
            // Below five videos, the height is 96 per video plus a fixed 76: three videos give
            // 96*3+76=364 by 445. At five or more the height is capped at 480+76=556. Above five,
            // the width also grows to 462.
            int width = 0;
            int height = 0;
            int formHeight = 76;

            if (videoCount < 5)
            {
                height = (96 * videoCount) + formHeight;
                width = 445;
            }
            else if (videoCount == 5)
            {
                height = 480 + formHeight;
                width = 445;
            }
            else
            {
                height = 480 + formHeight;
                width = 462;
            }

            return new Size(width, height);
        }

        /// <summary>
        /// Gets the location.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <param name="both">if set to <c>true</c> [both].</param>
        /// <returns></returns>
        internal static Point getLocation(Size size, bool both)
        {
            int top = 0;
            int left = 0;

            // The bottom-right corner is aligned with the bottom-right of the primary working
            // area. When both is true, the window moves left by one more width so that two windows
            // of that width fit side by side. Example: a 1920x1040 working area and a 445x364
            // window give (1475, 676), or (1030, 676) with both set.
            top = SystemInformation.WorkingArea.Height - size.Height;
            left = SystemInformation.WorkingArea.Width - size.Width;
            if (both) { left = left - size.Width; }

            return new Point(left, top);
        }
    }
}
