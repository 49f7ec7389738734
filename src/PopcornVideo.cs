/*
 * Gives search results from two video services one common shape for the selection form and for
 * posting. Each constructor copies the thumbnail, title, description, id and page URL from its
 * source object and keeps that object. Which source property is set then decides IsYouTube,
 * IsVimeo and the embed link built by VideoSource. A constructor sets only one of the two source
 * properties, but both stay publicly settable.
 */
namespace Popcorn
{
    using System.Linq;
    using Google.GData.Extensions.MediaRss;
    using Google.YouTube;

    /// <summary>
    /// Popcorn video class represent the main base between both YouTube and Vimeo formats
    /// </summary>
    public class PopcornVideo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PopcornVideo"/> class.
        /// </summary>
        /// <param name="YouTubeVideo">The you tube video.</param>
        public PopcornVideo(Google.YouTube.Video YouTubeVideo)
        {
            // Only the first thumbnail is used. A null or empty list stores an empty string, so a
            // missing list never leaves ThumbnailURL null.
            if (YouTubeVideo.Thumbnails != null && YouTubeVideo.Thumbnails.Count != 0)
            { 
                this.ThumbnailURL = YouTubeVideo.Thumbnails.First().Url;
            }
            else
            {
                this.ThumbnailURL = string.Empty;
            }
            this.Title = YouTubeVideo.Title;
            this.Description = YouTubeVideo.Description;
            this.VideoId = YouTubeVideo.VideoId;
            // WatchPage must be non-null here; AbsoluteUri gives the full escaped address of the
            // watch page.
            this.VideoURL = YouTubeVideo.WatchPage.AbsoluteUri;

            this.YouTubeVideo = YouTubeVideo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PopcornVideo"/> class.
        /// </summary>
        /// <param name="VimeoVideo">The vimeo video.</param>
        public PopcornVideo(Vimeo.API.Video VimeoVideo)
        {
            // Same thumbnail rule as the other constructor.
            if (VimeoVideo.thumbnails != null && VimeoVideo.thumbnails.Count != 0)
            {
                this.ThumbnailURL = VimeoVideo.thumbnails.First().Url;
            }
            else
            {
                this.ThumbnailURL = string.Empty;
            }
            
            this.Title = VimeoVideo.title;
            this.Description = VimeoVideo.description;
            this.VideoId = VimeoVideo.id;
            // First throws InvalidOperationException when urls is empty, so a result with no URL
            // cannot be wrapped.
            this.VideoURL = VimeoVideo.urls.First().Value;

            this.VimeoVideo = VimeoVideo;
        }

        /// <summary>
        /// Gets or sets the you tube video.
        /// </summary>
        /// <value>
        /// The you tube video.
        /// </value>
        public Google.YouTube.Video YouTubeVideo { get; set; }

        /// <summary>
        /// Gets or sets the vimeo video.
        /// </summary>
        /// <value>
        /// The vimeo video.
        /// </value>
        public Vimeo.API.Video VimeoVideo { get; set; }

        /// <summary>
        /// Determines whether this instance is you tube.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is you tube; otherwise, <c>false</c>.
        /// </returns>
        public bool IsYouTube()
        {
            // The answer depends only on the stored source object, so assigning null to
            // YouTubeVideo later changes it.
            return (YouTubeVideo != null);
        }

        /// <summary>
        /// Determines whether this instance is vimeo.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is vimeo; otherwise, <c>false</c>.
        /// </returns>
        public bool IsVimeo()
        {
            return (VimeoVideo != null);
        }

        /// <summary>
        /// Gets the thumbnail URL.
        /// </summary>
        /// <value>
        /// The thumbnail URL.
        /// </value>
        public string ThumbnailURL { get; set; }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets the video id.
        /// </summary>
        /// <value>
        /// The video id.
        /// </value>
        public string VideoId { get; set; }

        /// <summary>
        /// Gets the video URL.
        /// </summary>
        /// <value>
        /// The video URL.
        /// </value>
        public string VideoURL { get; set; }

        /// <summary>
        /// Gets the video source.
        /// </summary>
        /// <value>
        /// The video source.
        /// </value>
        public string VideoSource
        {
            get 
            {
                // Anything that is not a YouTube item falls through to the Vimeo player link,
                // including an object whose two sources were both set to null. Example: a YouTube
                // item with VideoId "abc" gives the /v/abc path with autoplay=1 appended.
                if (IsYouTube())
                { 
                    return string.Format("http://www.youtube.com/v/{0}?autoplay=1", VideoId);
                }
                else
                {
                    return string.Format("https://secure.vimeo.com/moogaloop.swf?clip_id={0}&autoplay=1", VideoId);
                }
            }
        }
    }
}
