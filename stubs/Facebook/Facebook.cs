// Stand-in for the Facebook C# SDK and Facebook: a plain sign-in and posting service; posts go
// to facebook-feed.log in the temporary folder.
namespace Facebook
{
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>Client of the Graph API.</summary>
    public class FacebookClient
    {
        private static readonly object FeedLock = new object();

        /// <summary>Creates a client without an access token.</summary>
        public FacebookClient()
        {
        }

        /// <summary>Creates a client with the given access token.</summary>
        public FacebookClient(string accessToken)
        {
            AccessToken = accessToken;
        }

        /// <summary>The user's access token.</summary>
        public string AccessToken { get; set; }

        /// <summary>The sign-in dialog's address with the given parameters.</summary>
        public Uri GetLoginUrl(object parameters)
        {
            return new Uri("https://www.facebook.com/dialog/oauth?" + string.Join("&", ((IDictionary<string, object>)parameters).Select(f =>
                Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(Convert.ToString(f.Value)))));
        }

        /// <summary>Reads a Graph object: only "/me" (with the user's id).</summary>
        public object Get(string path)
        {
            IDictionary<string, object> me = new ExpandoObject();
            me["id"] = UserId();
            if (path.TrimStart('/') != "me")
            {
                throw new FacebookApiException("Unsupported path: " + path);
            }

            return me;
        }

        /// <summary>Posts: appends the fields as a line to facebook-feed.log; returns the post's id.</summary>
        public object Post(string path, object parameters)
        {
            var id = UserId() + "_" + DateTime.UtcNow.Ticks;
            var line = string.Join("\t", ((IDictionary<string, object>)parameters).Select(f =>
                f.Key + "=" + Convert.ToString(f.Value).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ')));
            lock (FeedLock)
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "facebook-feed.log"), line + Environment.NewLine);
            }

            return id;
        }

        private string UserId()
        {
            if (string.IsNullOrEmpty(AccessToken))
            {
                throw new FacebookOAuthException("An access token is required.");
            }

            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(AccessToken));
                return (BitConverter.ToUInt64(hash, 0) % 1000000000000000UL).ToString();
            }
        }
    }

    /// <summary>An error reported by the Graph API.</summary>
    public class FacebookApiException : Exception
    {
        /// <summary>Creates the error with the given message.</summary>
        public FacebookApiException(string message) : base(message)
        {
        }
    }

    /// <summary>A missing or bad access token.</summary>
    public class FacebookOAuthException : FacebookApiException
    {
        /// <summary>Creates the error with the given message.</summary>
        public FacebookOAuthException(string message) : base(message)
        {
        }
    }
}
