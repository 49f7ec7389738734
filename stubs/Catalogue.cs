// Stand-in for the video sites' search: reads videos.tsv (provider, id, title, description,
// upload date, plays) from beside the library and finds the rows holding every query word.
namespace StandIns
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>One video of the catalogue, and the search over them</summary>
    internal class Catalogue
    {
        internal string Id, Title, Description, Date;

        internal long Plays;

        /// <summary>
        /// The rows of the provider whose title or description hold every word of the query
        /// (case ignored), in catalogue order.
        /// </summary>
        internal static List<Catalogue> Search(string provider, string query)
        {
            var words = Regex.Split(query ?? string.Empty, @"[^\p{L}\p{N}]+").Where(w => w.Length > 0).ToList();
            var file = Path.Combine(Path.GetDirectoryName(typeof(Catalogue).Assembly.Location), "videos.tsv");
            return File.ReadAllLines(file)
                .Select(line => line.Split('\t'))
                .Where(f => f.Length >= 6 && f[0] == provider)
                .Select(f => new Catalogue { Id = f[1], Title = f[2], Description = f[3], Date = f[4], Plays = long.Parse(f[5]) })
                .Where(r => words.All(w => (r.Title + "\n" + r.Description).IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))
                .ToList();
        }
    }
}
