// Stand-in for the Vimeo.API library and Vimeo: searches the Vimeo rows of videos.tsv, sorted and paged.
namespace Vimeo.API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using StandIns;

    /// <summary>Client of the Vimeo API.</summary>
    public class VimeoClient
    {
        /// <summary>How search results are ordered.</summary>
        public enum VideosSortMethod
        {
            Relevant,
            Newest,
            Oldest,
            MostPlayed
        }

        /// <summary>Creates a client with the application's keys.</summary>
        public VimeoClient(string consumerKey, string consumerSecret, string permission)
        {
        }

        /// <summary>The videos holding every word of the query, sorted, page (from 1) of perPage.</summary>
        public List<Video> vimeo_videos_search(bool fullResponse, int page, int perPage, string query, VideosSortMethod sortMethod, string userId)
        {
            IEnumerable<Catalogue> rows = Catalogue.Search("Vimeo", query);
            switch (sortMethod)
            {
                case VideosSortMethod.Newest:
                    rows = rows.OrderByDescending(r => r.Date, StringComparer.Ordinal);
                    break;
                case VideosSortMethod.Oldest:
                    rows = rows.OrderBy(r => r.Date, StringComparer.Ordinal);
                    break;
                case VideosSortMethod.MostPlayed:
                    rows = rows.OrderByDescending(r => r.Plays);
                    break;
            }

            return rows.Skip((Math.Max(page, 1) - 1) * perPage).Take(perPage).Select(r => new Video
            {
                id = r.Id,
                title = r.Title,
                description = r.Description,
                urls = new List<Video.Url> { new Video.Url { Value = "https://vimeo.com/" + r.Id } }
            }).ToList();
        }
    }

    /// <summary>A Vimeo video.</summary>
    public class Video
    {
        /// <summary>The video id.</summary>
        public string id { get; set; }

        /// <summary>The title.</summary>
        public string title { get; set; }

        /// <summary>The description.</summary>
        public string description { get; set; }

        /// <summary>The pictures (none in the catalogue).</summary>
        public List<Thumbnail> thumbnails { get; set; } = new List<Thumbnail>();

        /// <summary>The video's addresses; the first is its page.</summary>
        public List<Url> urls { get; set; } = new List<Url>();

        /// <summary>A picture of the video.</summary>
        public class Thumbnail
        {
            /// <summary>The picture's address.</summary>
            public string Url { get; set; }
        }

        /// <summary>An address of the video.</summary>
        public class Url
        {
            /// <summary>The address.</summary>
            public string Value { get; set; }
        }
    }
}
