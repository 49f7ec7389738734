// Stand-in for the Google GData YouTube library and YouTube: searches the YouTube rows of videos.tsv.
namespace Google.YouTube
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Google.GData.Client;
    using Google.GData.Extensions.MediaRss;
    using StandIns;

    /// <summary>The application's name and developer key.</summary>
    public class YouTubeRequestSettings
    {
        /// <summary>Creates the settings.</summary>
        public YouTubeRequestSettings(string appName, string developerKey)
        {
        }
    }

    /// <summary>A search of the videos feed.</summary>
    public class YouTubeQuery
    {
        /// <summary>The address of the videos feed.</summary>
        public const string DefaultVideoUri = "http://gdata.youtube.com/feeds/api/videos";

        /// <summary>Creates a query of the given feed.</summary>
        public YouTubeQuery(string uri)
        {
        }

        /// <summary>The words searched for.</summary>
        public string Query { get; set; }

        /// <summary>The most videos returned (0: no limit).</summary>
        public int NumberToRetrieve { get; set; }
    }

    /// <summary>Sends queries.</summary>
    public class YouTubeRequest
    {
        /// <summary>Creates a request with the given settings.</summary>
        public YouTubeRequest(YouTubeRequestSettings settings)
        {
        }

        /// <summary>The videos holding every word of the query.</summary>
        public Feed<T> Get<T>(YouTubeQuery query) where T : Video, new()
        {
            var rows = Catalogue.Search("YouTube", query.Query);
            var n = query.NumberToRetrieve > 0 ? query.NumberToRetrieve : rows.Count;
            return new Feed<T>
            {
                Entries = rows.Take(n).Select(r => new T { VideoId = r.Id, Title = r.Title, Description = r.Description }).ToList()
            };
        }
    }

    /// <summary>A YouTube video.</summary>
    public class Video
    {
        /// <summary>The title.</summary>
        public string Title { get; set; }

        /// <summary>The description.</summary>
        public string Description { get; set; }

        /// <summary>The video id.</summary>
        public string VideoId { get; set; }

        /// <summary>The page that plays the video.</summary>
        public Uri WatchPage
        {
            get { return new Uri("http://www.youtube.com/watch?v=" + VideoId); }
        }

        /// <summary>The pictures (none in the catalogue).</summary>
        public List<MediaThumbnail> Thumbnails { get; } = new List<MediaThumbnail>();
    }
}

namespace Google.GData.Client
{
    using System.Collections.Generic;

    /// <summary>The result of a query.</summary>
    public class Feed<T>
    {
        /// <summary>The entries found.</summary>
        public List<T> Entries { get; set; }
    }
}

namespace Google.GData.Extensions.MediaRss
{
    /// <summary>A picture of a video.</summary>
    public class MediaThumbnail
    {
        /// <summary>The picture's address.</summary>
        public string Url { get; set; }
    }
}
