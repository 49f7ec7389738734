/*
 * Runs the YouTube and Vimeo searches and the Winamp reader, with a real main form so that result
 * windows open through it. Each test gets a new formMain, whose handle is created and which is set
 * as FormTools.MainForm. Dispose closes any result window still held in FormTools and disposes the
 * form, so no window carries over to the next test. Results are read back from the rows of a
 * window's panel.
 */
namespace Popcorn.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The searches open their results through the main form, as the program joins them.
    /// </summary>
    public class SearchTests : IDisposable
    {
        private readonly formMain main = new formMain();

        public SearchTests()
        {
            // Reading Handle forces the form's native window to exist before any search opens its
            // results through it.
            var handle = main.Handle;
            FormTools.MainForm = main;
        }

        public void Dispose()
        {
            FormTools.FormSelectYouTube?.Close();
            FormTools.FormSelectVimeo?.Close();
            main.Dispose();
        }

        /// <summary>
        /// The titles of the rows of a results window, top to bottom.
        /// </summary>
        internal static List<string> Titles(formSelectVideo window)
        {
            // Each row is a control in the window's single FlowLayoutPanel. The title is read from
            // the row's second child, so that child must stay at index 1.
            var rows = window.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>();
            return rows.Select(row => row.Controls[1].Text).ToList();
        }

        [Theory]
        [InlineData("Marla Quince", "No Vimeo results for Marla Quince")]
        [InlineData("velvet FERRETS", "No YouTube results for velvet FERRETS")]
        public void Search_OpensTheResultsOfOneProviderAndSaysTheOtherHasNone(string text, string none)
        {
            string message = null;
            // Both handlers write the same variable, so it ends up holding the last message raised
            // by either search.
            EventHandler<YouTubeEventArgs> onYouTube = (sender, e) => message = e.Message;
            EventHandler<VimeoEventArgs> onVimeo = (sender, e) => message = e.Message;
            YouTubeLib.YouTubeEvent += onYouTube;
            VimeoLib.VimeoEvent += onVimeo;
            // The static events are unsubscribed even if a search throws, so later tests are not
            // called back into this test's closure.
            try
            {
                YouTubeLib.Search(text, true);
                VimeoLib.Search(text, true);
            }
            finally
            {
                YouTubeLib.YouTubeEvent -= onYouTube;
                VimeoLib.VimeoEvent -= onVimeo;
            }

            Assert.Equal(none, message);
            // Whichever slot is set belongs to the provider that found results. It must list four
            // rows whose titles all contain the first search word, ignoring case, e.g. "velvet"
            // for "velvet FERRETS".
            var window = FormTools.FormSelectYouTube ?? FormTools.FormSelectVimeo;
            Assert.EndsWith("results for " + text, window.Text);
            Assert.Equal(4, Titles(window).Count);
            Assert.All(Titles(window), title => Assert.Contains(text.Split(' ')[0], title, StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public void VimeoSearch_OrdersTheResultsAsTheSettingSays()
        {
            try
            {
                // The first window is closed so that the second search, run under a different
                // order setting, opens a new one.
                Properties.Settings.Default.VimeoOrderBy = "MostPlayed";
                VimeoLib.Search("Orbit Lanterns", false);
                var mostPlayed = Titles(FormTools.FormSelectVimeo);
                FormTools.FormSelectVimeo.Close();

                Properties.Settings.Default.VimeoOrderBy = "Newest";
                VimeoLib.Search("Orbit Lanterns", false);
                var newest = Titles(FormTools.FormSelectVimeo);

                // Most played puts the live Paper Moons first, while newest puts Glass Comets
                // first. The last two rows are the same in both orders.
                Assert.Equal(new[] { "Orbit Lanterns - Paper Moons (Live)", "Orbit Lanterns - Glass Comets", "Orbit Lanterns - Paper Moons", "Orbit Lanterns - Night Ferry (Rehearsal)" }, mostPlayed);
                Assert.Equal(new[] { "Orbit Lanterns - Glass Comets", "Orbit Lanterns - Paper Moons (Live)", "Orbit Lanterns - Paper Moons", "Orbit Lanterns - Night Ferry (Rehearsal)" }, newest);
            }
            finally
            {
                // The shared setting goes back to its default "Relevant" even when a check fails.
                Properties.Settings.Default.VimeoOrderBy = "Relevant";
            }
        }

        /// <summary>
        /// A title ending in "[Paused]" reads as nothing playing, and so does having no player
        /// running. Otherwise the leading "3. " and the trailing " - Winamp" are removed from the
        /// song.
        /// </summary>
        [Theory]
        [InlineData("3. Orbit Lanterns - Paper Moons - Winamp", "Orbit Lanterns - Paper Moons")]
        [InlineData("3. Orbit Lanterns - Paper Moons - Winamp [Paused]", "")]
        [InlineData(null, "")]
        public void GetWinampPlaying_ReadsTheSongOfTheRunningPlayer(string title, string expected)
        {
            if (title != null)
            {
                var script = Path.Combine(ServiceFixture.Bin, "winamp");
                // Started by a shell, as a user starts it, which waits for it: Mono names its own
                // children by their path.
                Process.Start(new ProcessStartInfo("bash", string.Format("-c \"bash '{0}' '{1}' & wait\"", script, title)) { UseShellExecute = false });
                // Polls up to 100 times at 100 ms, about ten seconds, and goes on either way, so a
                // player that never started shows up as a failed check.
                for (var i = 0; i < 100 && !Winamp.WinampIsRunning(); i++)
                {
                    Thread.Sleep(100);
                }
            }

            try
            {
                Assert.Equal(title != null, Winamp.WinampIsRunning());
                Assert.Equal(expected, Winamp.GetWinampPlaying());
            }
            finally
            {
                // Every process named winamp is killed and awaited, so the next case starts with
                // none running.
                foreach (var player in Process.GetProcessesByName("winamp"))
                {
                    player.Kill();
                    player.WaitForExit();
                }
            }
        }
    }
}
