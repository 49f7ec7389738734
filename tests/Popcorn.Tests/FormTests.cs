/*
 * Drives the program's windows in process, with no user. The input box is answered from an
 * Application.Idle handler while it is open. The video picker and settings form are driven through
 * their internal members, and the tray menu through reflection. The Facebook login is driven
 * through its navigation handler. The tests change shared static state (FormTools window slots,
 * Properties.Settings.Default, FB.Client), and only the settings test resets what it changed.
 */
namespace Popcorn.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class FormTests
    {
        /// <summary>
        /// Opens the input box as the menu does and answers it with the given button.
        /// </summary>
        private static string AnswerInputBox(string typed, bool ok)
        {
            // The handler is declared before it is assigned so the lambda can unsubscribe itself.
            // Removing it first keeps it from firing again on later idle moments.
            EventHandler answer = null;
            answer = (sender, e) =>
            {
                Application.Idle -= answer;
                var box = Application.OpenForms.OfType<formInputBox>().Single();
                // Single() fails the test unless exactly one input box is open when idle fires.
                // The button clicked afterwards carries the DialogResult the designer gave it.
                box.Controls.Find("txtValue", true).Single().Text = typed;
                (ok ? box.AcceptButton : box.CancelButton).PerformClick();
            };
            Application.Idle += answer;

            return FormTools.InputBox("Input text to search", "Type in the text to search for", string.Empty);
        }

        [Fact]
        public void InputBox_GivesTheTypedTextOnOkAndNothingOnCancel()
        {
            Assert.Equal("Orbit Lanterns", AnswerInputBox("Orbit Lanterns", true));
            // Cancel gives an empty string even though text was typed, the same as the empty
            // default passed in.
            Assert.Equal(string.Empty, AnswerInputBox("Orbit Lanterns", false));
        }

        [Fact]
        public void SelectVideo_RaisesVideoSelectedAndTheWindowIsRegisteredUntilItCloses()
        {
            var videos = new List<PopcornVideo>
            {
                new PopcornVideo(new Google.YouTube.Video { VideoId = "oL1pMn4Vq8s", Title = "Orbit Lanterns - Paper Moons", Description = "Official video." }),
                new PopcornVideo(new Google.YouTube.Video { VideoId = "mQ4rTz81LkA", Title = "Marla Quince - Copper Tide", Description = "From the album Salt Letters." })
            };
            var size = VimeoLib.getSize(videos.Count);
            // Passing "YouTube" as the provider is expected to put the window in
            // FormTools.FormSelectYouTube on Show while the Vimeo slot stays empty.
            var window = new formSelectVideo(videos, "Paper Moons", "YouTube", size, VimeoLib.getLocation(size, false));
            VideoSelectedEventArgs chosen = null;
            window.VideoSelected += (sender, e) => chosen = e;
            window.Show();
            Assert.Same(window, FormTools.FormSelectYouTube);
            Assert.Null(FormTools.FormSelectVimeo);

            window.txtCustomText.Text = "Listen to this";
            // The custom text has to be set before SelectVideo, because the event is expected to
            // carry it as CustomTextDescription alongside the search text given to the
            // constructor.
            window.SelectVideo(videos[1]);
            window.Close();

            Assert.Equal("Paper Moons", chosen.Message);
            Assert.Same(videos[1], chosen.Video);
            Assert.Equal("Listen to this", chosen.CustomTextDescription);
            // Closing the window has to clear its slot again.
            Assert.Null(FormTools.FormSelectYouTube);
        }

        [Fact]
        public void Settings_SavesTheEditedPortAndOrder()
        {
            try
            {
                using (var settings = new formSettings())
                {
                    // 13580 is one above the default 13579 and within the control's 65535 maximum.
                    // The VLC port is left untouched to check that it keeps its default of 8080.
                    settings.nudMPCPort.Value = 13580;
                    settings.cboVimeoOrderBy.SelectedItem = "Oldest";
                    settings.btnSave_Click(null, EventArgs.Empty);
                }

                // Reload reads the saved user settings back, so the checks prove the values were
                // stored and not only held in memory. Reset restores the defaults even if a check
                // fails.
                Properties.Settings.Default.Reload();
                Assert.Equal(13580, Properties.Settings.Default.MPCWebInterfacePort);
                Assert.Equal("Oldest", Properties.Settings.Default.VimeoOrderBy);
                Assert.Equal(8080, Properties.Settings.Default.VLCWebInterfacePort);
            }
            finally
            {
                Properties.Settings.Default.Reset();
            }
        }

        [Fact]
        public void Menu_StaysOpenForAPickThenClosesOnAClickAway()
        {
            using (var main = new formMain())
            {
                // The menu and the handler are private, so reflection reaches them. The handler is
                // invoked with a null sender and null arguments.
                var menu = (ContextMenuStrip)typeof(formMain).GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                typeof(formMain).GetMethod("miWinamp_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
                menu.Show();

                // After the Winamp item's mouse-down, a close caused by clicking an item leaves
                // the menu open, while a click elsewhere in the application still closes it.
                menu.Close(ToolStripDropDownCloseReason.ItemClicked);
                Assert.True(menu.Visible);
                menu.Close(ToolStripDropDownCloseReason.AppClicked);
                Assert.False(menu.Visible);
            }
        }

        [Fact]
        public void FBLogin_ActivatesTheClientWithTheTokenOfTheRedirect()
        {
            FB.Activate();
            using (var login = new formFBLogin())
            {
                // The token is percent-escaped in the fragment. The handler is called directly, so
                // no page is loaded, and "%2B" has to come back as "+".
                var redirect = new Uri("http://www.videoshare.example/Popcorn/PopcornFBSuccess.aspx#access_token=AB%2Bc&expires_in=3600");
                login.wwwLogin_Navigated(null, new WebBrowserNavigatedEventArgs(redirect));
            }

            Assert.Equal("AB+c", FB.Client.AccessToken);
        }
    }
}
