using Facebook;
using System;
using System.Dynamic;
using System.Threading;
using System.Threading.Tasks;

namespace Popcorn
{
    /// <summary>
    /// Facebook event arguments
    /// </summary>
    internal class FBEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        internal string Message { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the post failed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the post failed; otherwise, <c>false</c>.
        /// </value>
        internal bool Error { get; set; }
    }

    internal static class FB
    {
        internal const string ExtendedPermissionsNeeded = "publish_stream";

        /// <summary>
        /// Facebook sends the access token to this address after the login.
        /// </summary>
        internal const string RedirectUrl = "http://www.videoshare.example/Popcorn/PopcornFBSuccess.aspx";

        internal static event EventHandler<FBEventArgs> FB_Posted;

        /// <summary>
        /// Create a new Facebook client, set the application id
        /// and the UI culture.
        /// </summary>
        internal static void Activate()
        {
            // Initialize the FB client.
            Client = new FacebookClient();

            // Facebook ApplicationID
            ApplicationId = "YOUR_FACEBOOK_APP_ID";

            // This sets the UI culture on the calling thread only.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
        }

        internal static void ActivateClient(string token)
        {
            // Replaces the client, so later posts use this token.
            Client = new FacebookClient(token);
        }

        internal static string ApplicationId { get; set; }

        internal static FacebookClient Client { get; set; }

        internal static string UserId { get; set; }

        /// <summary>
        /// Login if the user needs authentication.
        /// </summary>
        internal static void FBLogin()
        {
            formFBLogin logon = new formFBLogin();
            logon.TopMost = true;
            logon.ShowDialog();
            logon.Dispose();
        }

        internal static string GenerateLoginUrl()
        {
            // start w/a dynamic object
            dynamic parameters = new ExpandoObject();
            parameters.client_id = ApplicationId;
            parameters.redirect_uri = RedirectUrl;
            // Asks for the token back in the redirect rather than for a code.
            parameters.response_type = "token";
            parameters.display = "popup";

            // add the 'scope' only if we have extendedPermissions.
            if (!string.IsNullOrWhiteSpace(ExtendedPermissionsNeeded))
            {
                // A comma-delimited list of permissions
                parameters.scope = ExtendedPermissionsNeeded;
            }

            // generate the login url
            var fb = new FacebookClient();
            Uri uri = fb.GetLoginUrl(parameters);
            return uri.AbsoluteUri;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it; any other failure is shown here. The
        /// outcome of the post itself arrives through FB_Posted, not here.
        /// </summary>
        internal static async void PostVideo(string text, PopcornVideo video, string CustomTextDescription)
        {
            // Client must already be set by Activate or ActivateClient, or this throws
            // NullReferenceException. An empty token opens the login dialog first, then posts with
            // whatever Client holds afterwards.
            if (Client.AccessToken == null || Client.AccessToken == string.Empty)
            {
                FBLogin();
            }

            try
            {
                // postit swallows history-service errors and doPost swallows posting errors, so
                // the catches below only see exceptions from Client.Get("/me") or from Cryptic and
                // the serializer.
                await postItAsync(text, video, CustomTextDescription);

                // Close the video selection forms.
                if (FormTools.FormSelectYouTube != null)
                {
                    // Runs only after postItAsync completes without throwing, even if doPost
                    // reported a failure through FB_Posted.
                    FormTools.FormSelectYouTube.Close();
                    FormTools.FormSelectYouTube.Dispose();
                }

                if (FormTools.FormSelectVimeo != null)
                {
                    FormTools.FormSelectVimeo.Close();
                    FormTools.FormSelectVimeo.Dispose();
                }
            }
            catch (FacebookOAuthException ex)
            {
                FormTools.MainForm.DisplayMessage(string.Format("You have to login to Facebook.\r\n{0}", ex.Message), System.Windows.Forms.ToolTipIcon.Error);
                // Prompts for login again but does not retry the post.
                FBLogin();
            }
            catch (FacebookApiException ex)
            {
                FormTools.MainForm.DisplayMessage(string.Format("You have to login to Facebook.\r\n{0}", ex.Message), System.Windows.Forms.ToolTipIcon.Error);
            }
            catch (Exception ex)
            {
                FormTools.MainForm.DisplayMessage(string.Format("Unable to post to Facebook.\r\n{0}", ex.Message), System.Windows.Forms.ToolTipIcon.Error);
            }
        }

        private static Task postItAsync(string text, PopcornVideo video, string CustomTextDescription)
        {
            // Runs on a thread-pool thread, so the DisplayMessage call and FB_Posted handlers in
            // postit and doPost run off the UI thread.
            return Task.Run(() =>
            {
                postit(text, video, CustomTextDescription);
            });
        }

        private static void postit(string text, PopcornVideo video, string CustomTextDescription)
        {
            dynamic messagePost = new ExpandoObject();
            messagePost.picture = video.ThumbnailURL;
            messagePost.link = video.VideoURL;
            messagePost.name = video.Title;
            messagePost.source = video.VideoSource;

            // The history record needs the user's id, so this adds one Graph call before every
            // post and throws FacebookOAuthException on a bad token.
            dynamic me = Client.Get("/me");
            UserId = me.id;

            // Save History
            PopcornLib.PopcornPost pp = new PopcornLib.PopcornPost(UserId,
                                                                   video.IsYouTube() ? "YouTube" : "Vimeo",
                                                                   video.VideoURL);
            string post = PopcornLib.Serializer.Serialize(pp);
            // Both the command and the serialized post are encrypted before they go into the
            // service message.
            PopcornLib.PopcornMessage pm = new PopcornLib.PopcornMessage(PopcornLib.Cryptic.Encrypt("POSTFB"), PopcornLib.Cryptic.Encrypt(post));

            Popcorn.servicePopcorn.PopcornService svcHistory = new servicePopcorn.PopcornService();
            try
            {
                Popcorn.servicePopcorn.PopcornMessage pcm = new servicePopcorn.PopcornMessage();
                pcm.Command = pm.Command;
                pcm.Contents = pm.Contents;
                string response = string.Empty;
                try
                {
                    Popcorn.servicePopcorn.PopcornMessage reply = svcHistory.SendRequest(pcm);
                    response = PopcornLib.Cryptic.Decrypt(reply.Contents);
                    // Both branches call doPost, so the post goes ahead whatever the history
                    // service replies; only an exception from SendRequest or Decrypt stops it.
                    if (response.Equals("The Dominion"))
                    {
                        // continue to post
                        doPost(text, video, CustomTextDescription, messagePost);
                    }
                    else
                    {
                        // continue to post
                        doPost(text, video, CustomTextDescription, messagePost);
                    }
                }
                catch (Exception ex)
                {
                    FormTools.MainForm.DisplayMessage(string.Format("Unable to post to Facebook.\r\n{0}", ex.Message), System.Windows.Forms.ToolTipIcon.Error);
                }
            }
            finally
            {
                // always call Dispose to close connections
                if (svcHistory != null) svcHistory.Dispose();
            }
        }

        /// <summary>
        /// ACTUALLY Posting on Facebook. YES!
        /// </summary>
        /// <param name="text">YouTube Video or Playlist NAME</param>
        /// <param name="video">PopcornVideo</param>
        /// <param name="CustomTextDescription">Custom Text to Post</param>
        private static void doPost(string text, PopcornVideo video, string CustomTextDescription, dynamic messagePost)
        {
            // don't forget to include a link to Popcorn Facebook fan page.
            messagePost.actions = new
            {
                name = "Popcorn Facebook page",
                link = "https://www.facebook.com/pages/Popcorn/000000000000000",
            };

            messagePost.privacy = new
            {
                value = "EVERYONE"
            };

            messagePost.description = video.Description;

            // An empty or null custom text falls back to "Now watching: " plus text, e.g. "Now
            // watching: Intro".
            messagePost.message = string.IsNullOrEmpty(CustomTextDescription) ? String.Format("Now watching: {0}", text) : CustomTextDescription;

            try
            {
                // Failures are reported through FB_Posted with Error set to true; they are not
                // rethrown.
                Client.Post("/feed", messagePost);

                // It's OK.
                if (FB_Posted != null)
                {
                    FBEventArgs ev = new FBEventArgs();
                    ev.Message = "Posted!";
                    ev.Error = false;

                    // The sender is null because the class is static.
                    FB_Posted(null, ev);
                }
            }
            catch (Exception ex)
            {
                // It's not OK.
                if (FB_Posted != null)
                {
                    FBEventArgs ev = new FBEventArgs();
                    ev.Message = ex.Message;
                    ev.Error = true;

                    FB_Posted(null, ev);
                }
            }
        }
    }
}
