namespace Popcorn
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using Google.YouTube;

    /// <summary>
    /// YouTube static class
    /// </summary>
    internal static class YouTubeLib
    {
        /// <summary>
        /// Activates the instance
        /// </summary>
        internal static void Activate()
        {
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
        }

        /// <summary>
        /// Occurs when [YouTube has no video].
        /// </summary>
        internal static event EventHandler<YouTubeEventArgs> YouTubeEvent;

        /// <summary>
        /// Searches YouTube for the specified text
        /// </summary>
        /// <param name="text">The text to search.</param>
        /// <param name="both">if set to <c>true</c> [both forms are displayed]; the Vimeo one moves aside.</param>
        internal static void Search(string text, bool both)
        {
            var settings = new YouTubeRequestSettings("Popcorn", "YOUR_YOUTUBE_DEVELOPER_KEY");
            var request = new YouTubeRequest(settings);
            var query = new YouTubeQuery(YouTubeQuery.DefaultVideoUri);
            query.Query = text;
            query.NumberToRetrieve = 25;

            var videos = new List<PopcornVideo>();
            foreach (var entry in request.Get<Video>(query).Entries)
            {
                videos.Add(new PopcornVideo(entry));
            }

            if (videos.Count > 0)
            {
                FormTools.MainForm.Invoke(new MethodInvoker(
                    delegate()
                    {
                        var size = VimeoLib.getSize(videos.Count);
                        var f = new formSelectVideo(videos, text, "YouTube", size, VimeoLib.getLocation(size, false));
                        f.VideoSelected += (sender, e) => FB.PostVideo(e.Message, e.Video, e.CustomTextDescription);

                        f.Show();
                    }));
            }
            else if (YouTubeEvent != null)
            {
                var youTubeE = new YouTubeEventArgs();
                youTubeE.Message = string.Format("No YouTube results for {0}", text);

                YouTubeEvent(null, youTubeE);
            }
        }
    }
}
