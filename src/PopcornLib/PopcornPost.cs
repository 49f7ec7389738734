namespace PopcornLib
{
    /// <summary>
    /// A video posted to Facebook, as the Popcorn service records it
    /// </summary>
    public class PopcornPost
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PopcornPost"/> class for the serializer.
        /// </summary>
        public PopcornPost()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PopcornPost"/> class.
        /// </summary>
        public PopcornPost(string userId, string provider, string videoUrl)
        {
            this.UserId = userId;
            this.Provider = provider;
            this.VideoUrl = videoUrl;
        }

        public string UserId { get; set; }

        public string Provider { get; set; }

        public string VideoUrl { get; set; }
    }
}
