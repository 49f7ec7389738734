/*
 * Runs a tray application whose form stays hidden and minimized; the tray icon's context menu lets
 * the user pick one media player and one video provider, then start a search. Each pick is
 * recorded by a MouseDown handler in itemPlayerClicked or itemProviderClicked together with a
 * section tag, and menu_Closing reads that tag to make the pick exclusive and keep the menu open.
 * A search action gets the chosen player's now-playing text, optionally lets the user edit it, and
 * passes it to SearchForVideos, which starts YouTube and/or Vimeo queries on new threads. Winamp
 * text is read directly, while VLC and MPC text arrives in the Checked event handlers subscribed
 * at startup. On load the form refuses a second instance, subscribes to library events and runs
 * updater and version checks off the UI thread, and all feedback appears as tray balloon tips.
 */
using Popcorn;
using PopcornLib;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;

namespace Popcorn
{
    public partial class formMain : Form
    {
        /// <summary>
        /// Section tags written to itemSectionClicked by the MouseDown handlers and compared in
        /// menu_Closing to choose which group's exclusive-selection logic runs.
        /// </summary>
        private const string SectionPlayer = "PLAYERS";
        private const string SectionProvider = "PROVIDERS";

        /// <summary>
        /// InitializeComponent sets Enabled false, WindowState Minimized and ShowInTaskbar false,
        /// so the tray icon is the only visible surface.
        /// </summary>
        public formMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Timeout in milliseconds passed to ShowBalloonTip by the two-argument DisplayMessage; set
        /// to 1000 in ActivatePopcorn.
        /// </summary>
        int messageDuration { get; set; }

        private void formMain_Load(object sender, EventArgs e)
        {
            // Forces an en-US UI culture on the UI thread only; work started later with Task.Run
            // or new Thread does not get this setting from here.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            // The result includes the current process, so a count above one means another process
            // named "popcorn" is already running.
            Process[] processes = Process.GetProcessesByName("popcorn");
            if (processes.Count() > 1)
            {
                MessageBox.Show("Popcorn is already running.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Exits before ActivatePopcorn, so CloseApplication runs here with the button
                // lists still null and without the VLC and MPC event subscriptions made.
                CloseApplication();
                return;
            }

            // Activation must finish before UpdatePopcorn, because the update checks report
            // through DisplayMessage and use Updater, both of which are prepared here.
            ActivatePopcorn();

            UpdatePopcorn();
        }
        /// <summary>
        /// PopcornFiles is activated before anything else, and FormTools.MainForm is set to this
        /// form before the libraries and handlers are wired. The four subscriptions connect library
        /// results and errors to balloon messages, and the final two calls fill the player and
        /// provider button lists.
        /// </summary>
        private void ActivatePopcorn()
        {
            PopcornFiles.Activate();

            FormTools.MainForm = this;
            messageDuration = 1000;

            FB.Activate();
            Updater.Activate();
            YouTubeLib.Activate();
            VimeoLib.Activate();

            VLC.VLC_Checked += VLC_VLC_Checked;
            MPC.MPC_Checked += MPC_MPC_Checked;

            MPC.MPCConnectionError += MPC_MPCConnectionError;
            VLC.VLCConnectionError += VLC_VLCConnectionError;

            YouTubeLib.YouTubeEvent += YouTube_YouTubeEvent;
            VimeoLib.VimeoEvent += VimeoLib_VimeoEvent;

            FB.FB_Posted += FB_FB_Posted;

            SetPlayerButtons();
            SetProviderButtons();
        }
        /// <summary>
        /// On success the message stays for 4000 ms instead of the default messageDuration, because
        /// it carries the longer donation text after the library's own message.
        /// </summary>
        private void FB_FB_Posted(object sender, FBEventArgs e)
        {
            if (!e.Error)
                DisplayMessage(4000, string.Format("{0}\r\n\r\nPlease consider making a donation!\r\nEither a beer or your local price equivalent\r\nof a beer through Paypal would be nice.\r\n\r\nCheers :) \r\nSolvaria ", e.Message), ToolTipIcon.Info);
            else
                DisplayMessage(e.Message, ToolTipIcon.Error);
        }

        #region Button Handling
        /// <summary>
        /// Lists the three player items in menu order; in the code shown the list is only created
        /// here and set to null in CloseApplication.
        /// </summary>
        private void SetPlayerButtons()
        {
            PlayerButtons = new List<ToolStripMenuItem>();
            PlayerButtons.Add(miVLC);
            PlayerButtons.Add(miWinamp);
            PlayerButtons.Add(miMPC);
        }
        private void SetProviderButtons()
        {
            ProviderButtons = new List<ToolStripMenuItem>();
            ProviderButtons.Add(miYouTube);
            ProviderButtons.Add(miVimeo);
        }
        List<ToolStripMenuItem> PlayerButtons { get; set; }
        List<ToolStripMenuItem> ProviderButtons { get; set; }

        #endregion

        /// <summary>
        /// Any resize, including a restore attempt, immediately sets the form back to Minimized, so
        /// the window never appears on screen.
        /// </summary>
        private void formMain_Resize(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// The async void method returns to formMain_Load at the first await. The updater check
        /// runs first because the repair path below launches PopcornUpdater.exe; only when the file
        /// check passes does the Popcorn version check run.
        /// </summary>
        private async void UpdatePopcorn()
        {
            await checkUpdaterVersionAsync();

            if (!PopcornFiles.CheckIntegrity())
            {
                MessageBox.Show("Some files appear to be missing. Press Ok to repair the installation.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                string updater = string.Format("{0}\\{1}", Path.GetDirectoryName(Application.ExecutablePath), "PopcornUpdater.exe");
                // Starts the updater with the "purge" argument from the executable's folder, then
                // exits so the running files are released.
                Process.Start(updater, "purge");

                CloseApplication();
                return;
            }

            await checkPopcornVersionAsync();
        }
        /// <summary>
        /// Wraps the blocking check in Task.Run so the download and network calls do not freeze the
        /// tray menu; the await resumes on the UI context.
        /// </summary>
        private Task checkUpdaterVersionAsync()
        {
            return Task.Run(() => { checkUpdaterVersion(); });
        }
        private Task checkPopcornVersionAsync()
        {
            return Task.Run(() => { checkPopcornVersion(); });
        }
        /// <summary>
        /// If the updater file is missing, it is downloaded and the method returns at once, with no
        /// version comparison and no "Download complete" message. Otherwise the local file's
        /// assembly version is compared with the online one, and a new copy is downloaded only when
        /// CheckVersions returns false.
        /// </summary>
        private void checkUpdaterVersion()
        {
            if (!Updater.UpdaterExists())
            {
                DisplayMessage("Downloading update components...", ToolTipIcon.None);
                Updater.DownloadUpdater();

                return;
            }

            // Reading the local assembly version is outside the try block, so only failures in the
            // online check and download reach the error balloon.
            AssemblyName updater = AssemblyName.GetAssemblyName(Updater.UpdaterFile);
            Version local_version = updater.Version;
            PopcornVersion updater_version_local = new PopcornVersion(local_version.Major, local_version.Minor, local_version.Build, local_version.Revision);

            try
            {
                PopcornVersion updater_version_onLine = Updater.GetUpdaterVersion();
                if (!PopcornVersion.CheckVersions(updater_version_local, updater_version_onLine))
                {
                    DisplayMessage("Downloading update components...", ToolTipIcon.None);
                    Updater.DownloadUpdater();
                    DisplayMessage("Download complete.", ToolTipIcon.Info);
                }
            }
            catch (Exception ex)
            {
                DisplayMessage(string.Format("Unable to check for updates.\r\n{0}", ex.Message), ToolTipIcon.Error);
            }
        }
        /// <summary>
        /// Compares the Popcorn.exe assembly version beside the running executable with the online
        /// version. When CheckVersions returns false, the user is told about the new version, the
        /// updater is started without arguments and the application exits; otherwise a "latest
        /// version" balloon appears.
        /// </summary>
        private void checkPopcornVersion()
        {
            string local_file_name = string.Format("{0}\\{1}", Path.GetDirectoryName(Application.ExecutablePath), "Popcorn.exe");
            AssemblyName local_Assembly = AssemblyName.GetAssemblyName(local_file_name);
            Version popcorn_version_Assembly = local_Assembly.Version;
            PopcornVersion popcorn_version_local = new PopcornVersion(popcorn_version_Assembly.Major, popcorn_version_Assembly.Minor, popcorn_version_Assembly.Build, popcorn_version_Assembly.Revision);

            try
            {
                DisplayMessage("Checking for updates...", ToolTipIcon.None);
                PopcornVersion popcorn_version_onLine = Updater.GetPopcornVersion();

                if (!PopcornVersion.CheckVersions(popcorn_version_local, popcorn_version_onLine))
                {
                    try
                    {
                        // Runs on a thread-pool thread, so this message box blocks only that
                        // thread; the updater starts after the user presses Ok.
                        MessageBox.Show(string.Format("Popcorn version {0} is now available. Press Ok to continue with the update.", popcorn_version_onLine.ToString()) , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        string updater_file = string.Format("{0}\\{1}", Path.GetDirectoryName(Application.ExecutablePath), "PopcornUpdater.exe");
                        Process.Start(updater_file);

                        CloseApplication();
                    }
                    catch (Exception ex)
                    {
                        DisplayMessage(ex.Message, ToolTipIcon.Error);
                    }
                }
                else
                {
                    DisplayMessage("You have the latest Popcorn version.", ToolTipIcon.Info);
                }
            }
            catch (Exception ex)
            {
                DisplayMessage(string.Format("Unable to check for updates.\r\n{0}", ex.Message), ToolTipIcon.Error);
            }
        }

        #region VLC
        /// <summary>
        /// Set by handlePlayers just before VLC.GetVLCPlaying and read later in VLC_VLC_Checked to
        /// decide whether the user may edit the text.
        /// </summary>
        bool vlcEdit { get; set; }

        /// <summary>
        /// Only records the pick; the check state and highlight are handled in menu_Closing, which
        /// runs when this click closes the menu.
        /// </summary>
        private void miVLC_MouseDown(object sender, MouseEventArgs e)
        {
            itemPlayerClicked = miVLC;
            itemSectionClicked = SectionPlayer;
        }
        /// <summary>
        /// Stores the reported text, warns when it is null or empty, and otherwise searches with
        /// it, first passing it through an edit box when vlcEdit is set. If the user clears or
        /// cancels the edit box and the result is empty, no search starts. Exceptions from the edit
        /// box or the search are shown as an error balloon.
        /// </summary>
        private void VLC_VLC_Checked(object sender, VLCEventArgs e)
        {
            VLCNowPlaying = e.Message;

            if (!string.IsNullOrEmpty(VLCNowPlaying))
            {
                try
                {
                    if (vlcEdit)
                    {
                        VLCNowPlaying = FormTools.InputBox("Refine query", "You can edit the retrieved text in order to refine your query", VLCNowPlaying);
                    }
                    else VLCNowPlaying = e.Message;

                    if (!string.IsNullOrEmpty(VLCNowPlaying)) SearchForVideos(VLCNowPlaying, true);
                }
                catch (Exception ex)
                {
                    DisplayMessage(ex.Message, ToolTipIcon.Error);
                }
            }
            else
                DisplayMessage("Nothing is playing at the moment.", ToolTipIcon.Warning);
        }
        private void VLC_VLCConnectionError(object sender, VLCConnectionErrorArgs e)
        {
            DisplayMessage(e.Message, ToolTipIcon.Error);
        }
        public string VLCNowPlaying { get; set; }

        #endregion

        #region MPC
        bool mpcEdit { get; set; }

        private void miMPC_MouseDown(object sender, MouseEventArgs e)
        {
            itemPlayerClicked = miMPC;
            itemSectionClicked = SectionPlayer;
        }
        public string MPCNowPlaying { get; set; }
        /// <summary>
        /// Same flow as the VLC handler, driven by mpcEdit, but there is no try/catch, so an
        /// exception from the edit box or the search is not turned into a balloon here.
        /// </summary>
        private void MPC_MPC_Checked(object sender, MPCEventArgs e)
        {
            MPCNowPlaying = e.Message;

            if (!string.IsNullOrEmpty(MPCNowPlaying))
            {
                if (mpcEdit) MPCNowPlaying = FormTools.InputBox("Refine query", "You can edit the retrieved text in order to refine your query", MPCNowPlaying);
                else MPCNowPlaying = e.Message;

                if (!string.IsNullOrEmpty(MPCNowPlaying)) SearchForVideos(MPCNowPlaying, true);
            }
            else
                DisplayMessage("Nothing is playing at the moment.", ToolTipIcon.Warning);
        }
        private void MPC_MPCConnectionError(object sender, MPCConnectionErrorArgs e)
        {
            DisplayMessage(e.Message, ToolTipIcon.Error);
        }
        /// <summary>
        /// Shows "active" for true and "inactive" for false after MPC.SetMPCWWWInterface succeeds;
        /// if that call throws, its message is shown instead.
        /// </summary>
        internal void setMPCWWWInterface(bool status)
        {
            try
            {
                MPC.SetMPCWWWInterface(status);
                DisplayMessage(string.Format("MPC Web Interface is now {0}.", status ? "active" : "inactive"), ToolTipIcon.Info);
            }
            catch (Exception ex)
            {
                DisplayMessage(ex.Message, ToolTipIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Clearing the section lets the menu close normally; each click opens a new, non-modal,
        /// top-most settings window.
        /// </summary>
        private void miSettings_MouseDown(object sender, MouseEventArgs e)
        {
            itemSectionClicked = string.Empty;

            formSettings settings = new formSettings();
            settings.TopMost = true;
            settings.Show();
        }

        #region Winamp
        bool winampEdit { get; set; }

        private void miWinamp_MouseDown(object sender, MouseEventArgs e)
        {
            itemPlayerClicked = miWinamp;
            itemSectionClicked = SectionPlayer;
        }
        public string WinampNowPlaying { get; set; }
        /// <summary>
        /// Unlike VLC and MPC, Winamp text is read synchronously and handled here directly, with
        /// winampEdit set by handlePlayers just beforehand.
        /// </summary>
        private void getWinampPlaying()
        {
            WinampNowPlaying = Winamp.GetWinampPlaying();

            if (!string.IsNullOrEmpty(WinampNowPlaying))
            {
                if (winampEdit) WinampNowPlaying = FormTools.InputBox("Refine query", "You can edit the retrieved text in order to refine your query", WinampNowPlaying);

                if (!string.IsNullOrEmpty(WinampNowPlaying)) SearchForVideos(WinampNowPlaying, true);
            }
            else
                DisplayMessage("Nothing is playing at the moment.", ToolTipIcon.Warning);
        }

        #endregion

        ToolStripMenuItem itemPlayerClicked { get; set; }
        ToolStripMenuItem itemProviderClicked { get; set; }

        /// <summary>
        /// Holds SectionPlayer, SectionProvider, empty or null; only the two section values make
        /// menu_Closing keep the menu open.
        /// </summary>
        string itemSectionClicked { get; set; }

        /// <summary>
        /// The menu stays open after a player or provider is picked, so both can be chosen in one
        /// visit. The section is cleared once its pick is handled, so any other close, by another
        /// item or a click away, goes ahead normally.
        /// </summary>
        private void menu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (!string.IsNullOrEmpty(itemSectionClicked))
            {
                if (itemSectionClicked.Equals(SectionPlayer))
                {
                    // Cleared before the selection is applied, so the next close event, for
                    // example a click outside the menu, is not cancelled again.
                    itemSectionClicked = null;
                    setPlayerMenuItems(e);
                    return;
                }

                if (itemSectionClicked.Equals(SectionProvider))
                {
                    itemSectionClicked = null;
                    setProviderMenuItems(e);
                    return;
                }
            }
            else
                e.Cancel = false;
        }
        /// <summary>
        /// CheckOnClick has already toggled the clicked item; this unchecks the other two
        /// providers, resets their color and highlights the clicked one. Setting Cancel keeps the
        /// menu open. A name outside the three cases lets the menu close.
        /// </summary>
        private void setProviderMenuItems(ToolStripDropDownClosingEventArgs e)
        {
            switch (itemProviderClicked.Name)
            {
                case "miYouTube":
                {
                    miVimeo.Checked = miBoth.Checked = false;
                    miVimeo.BackColor = miBoth.BackColor = DefaultBackColor;

                    miYouTube.BackColor = Color.LightSkyBlue;

                    e.Cancel = true;
                    break;
                }
                case "miVimeo":
                {
                    miYouTube.Checked = miBoth.Checked = false;
                    miYouTube.BackColor = miBoth.BackColor = DefaultBackColor;

                    miVimeo.BackColor = Color.LightSkyBlue;

                    e.Cancel = true;
                    break;
                }
                case "miBoth":
                {
                    miYouTube.Checked = miVimeo.Checked = false;
                    miYouTube.BackColor = miVimeo.BackColor = DefaultBackColor;

                    miBoth.BackColor = Color.LightSkyBlue;

                    e.Cancel = true;
                    break;
                }
                default:
                {
                    e.Cancel = false;
                    break;
                }
            }
        }
        /// <summary>
        /// Same exclusive-selection logic for the three player items, keyed on the Name of
        /// itemPlayerClicked.
        /// </summary>
        private void setPlayerMenuItems(ToolStripDropDownClosingEventArgs e)
        {
            switch (itemPlayerClicked.Name)
            {
                case "miVLC":
                {
                    miWinamp.Checked = miMPC.Checked = false;
                    miWinamp.BackColor = miMPC.BackColor = DefaultBackColor;

                    miVLC.BackColor = Color.LightSkyBlue;

                    e.Cancel = true;
                    break;
                }
                case "miWinamp":
                {
                    miVLC.Checked = miMPC.Checked = false;
                    miVLC.BackColor = miMPC.BackColor = DefaultBackColor;

                    miWinamp.BackColor = Color.LightSkyBlue;

                    e.Cancel = true;
                    break;
                }
                case "miMPC":
                {
                    miVLC.Checked = miWinamp.Checked = false;
                    miVLC.BackColor = miWinamp.BackColor = DefaultBackColor;

                    miMPC.BackColor = Color.LightSkyBlue;

                    e.Cancel = true;
                    break;
                }
                default:
                {
                    e.Cancel = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the default messageDuration and the product name as the balloon title; the overload
        /// below takes an explicit timeout. Both are called from worker threads and library event
        /// handlers as well as the UI thread.
        /// </summary>
        internal void DisplayMessage(string text, ToolTipIcon icon)
        {
            sysTray.ShowBalloonTip(messageDuration, Application.ProductName, text, icon);
        }
        internal void DisplayMessage(int display_time, string text, ToolTipIcon icon)
        {
            sysTray.ShowBalloonTip(display_time, Application.ProductName, text, icon);
        }

        /// <summary>
        /// Needs only a provider, not a player, and marks the search as typed input; an empty or
        /// cancelled input box starts no search.
        /// </summary>
        private void miInputAndSearch_MouseDown(object sender, MouseEventArgs e)
        {
            itemSectionClicked = string.Empty;

            if (checkProviders())
            {
                string text = FormTools.InputBox("Input text to search", "Type in the text to search for", string.Empty);
                if (!string.IsNullOrEmpty(text)) SearchForVideos(text, false);
            }
        }
        private void miHelp_MouseDown(object sender, MouseEventArgs e)
        {
            Process.Start("http://www.solvaria.example/PopcornSupport.aspx");
        }
        private void miAbout_MouseDown(object sender, MouseEventArgs e)
        {
            Process.Start("http://www.solvaria.example/PopcornInfo.aspx");
        }

        #region YouTube
        string QueryText { get; set; }
        private void miBoth_MouseDown(object sender, MouseEventArgs e)
        {
            itemProviderClicked = miBoth;
            itemSectionClicked = SectionProvider;
        }
        /// <summary>
        /// Shared by both retrieve items; edit is true only for the item named
        /// "miRetrieveEditAndSearch", which later routes the retrieved text through an edit box.
        /// Clearing the section lets the menu close after the action.
        /// </summary>
        private void miRetrieveActions_MouseDown(object sender, MouseEventArgs e)
        {
            itemSectionClicked = string.Empty;

            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            bool edit = item.Name == "miRetrieveEditAndSearch";

            itemSectionClicked = null;

            // The player is checked before the provider, so with neither chosen only the player
            // error balloon appears.
            if (checkPlayers() && checkProviders()) handlePlayers(edit);
        }
        /// <summary>
        /// Checks only that a provider item was picked at some point, not that it is still checked.
        /// </summary>
        private bool checkProviders()
        {
            bool result = true;

            if (itemProviderClicked == null)
            {
                DisplayMessage("You have to select a video provider!", ToolTipIcon.Error);
                result = false;
            }

            return result;
        }
        private bool checkPlayers()
        {
            bool result = true;

            if (itemPlayerClicked == null)
            {
                DisplayMessage("You have to select a media player!", ToolTipIcon.Error);
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Each case confirms its player is running, stores the edit flag for that player, then
        /// asks for the now-playing text; VLC and MPC text comes back through their Checked
        /// handlers.
        /// </summary>
        private void handlePlayers(bool edit)
        {
            switch (itemPlayerClicked.Name)
            {
                case "miVLC":
                    {
                        if (VLC.VLCIsRunning())
                        {
                            vlcEdit = edit;
                            VLC.GetVLCPlaying();
                        }
                        else DisplayMessage("VLC is not running.", ToolTipIcon.Error);

                        break;
                    }
                case "miWinamp":
                    {
                        if (Winamp.WinampIsRunning())
                        {
                            winampEdit = edit;
                            getWinampPlaying();
                        }
                        else DisplayMessage("Winamp is not running.", ToolTipIcon.Error);

                        break;
                    }
                case "miMPC":
                    {
                        if (MPC.MPCIsRunning())
                        {
                            mpcEdit = edit;
                            MPC.GetMPCPlaying();
                        }
                        else DisplayMessage("MPC is not running.", ToolTipIcon.Error);

                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// The text goes into QueryText because the thread methods take no arguments and read it
        /// from there. For text "abc" retrieved from a player, the balloon reads "Now Playing :
        /// abc." followed by the provider line.
        /// </summary>
        private void SearchForVideos(string text, bool retrievedFromPlayers)
        {
            QueryText = text;

            string searchOrigin = retrievedFromPlayers ? "Now Playing " : "Search for ";

            switch (itemProviderClicked.Name)
            {
                case "miYouTube":
                {
                    DisplayMessage(string.Format("{0}: {1}.\r\nQuerying YouTube...", searchOrigin, QueryText), ToolTipIcon.Info);

                    Thread thread = new Thread(QueryYouTube);
                    // Only the YouTube-only search sets its thread to a single-threaded apartment;
                    // the other threads use the default apartment.
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    break;
                }
                case "miVimeo":
                    {
                        DisplayMessage(string.Format("{0}: {1}.\r\nQuerying Vimeo...", searchOrigin, QueryText), ToolTipIcon.Info);

                        Thread thread = new Thread(QueryVimeo);
                        thread.Start();
                        break;
                    }
                case "miBoth":
                {
                    DisplayMessage(string.Format("{0}: {1}.\r\nQuerying YouTube and Vimeo...", searchOrigin, QueryText), ToolTipIcon.Info);

                    // The two threads run in parallel and both read the same QueryText and
                    // itemProviderClicked.
                    Thread thread_YouTube = new Thread(QueryYouTube);
                    thread_YouTube.Start();

                    Thread thread_Vimeo = new Thread(QueryVimeo);
                    thread_Vimeo.Start();

                    break;
                }
                default:
                {
                    break;
                }
            }
        }
        private void miYouTube_MouseDown(object sender, MouseEventArgs e)
        {
            itemProviderClicked = miYouTube;
            itemSectionClicked = SectionProvider;
        }
        private void YouTube_YouTubeEvent(object sender, YouTubeEventArgs e)
        {
            DisplayMessage(e.Message, ToolTipIcon.Error);
        }
        /// <summary>
        /// The second argument is true when both providers are being searched, read from
        /// itemProviderClicked at the time the thread runs.
        /// </summary>
        private void QueryYouTube()
        {
            YouTubeLib.Search(QueryText, itemProviderClicked.Name.Equals("miBoth"));
        }

        #endregion

        #region Vimeo
        private void miVimeo_MouseDown(object sender, MouseEventArgs e)
        {
            itemProviderClicked = miVimeo;
            itemSectionClicked = SectionProvider;
        }
        private void VimeoLib_VimeoEvent(object sender, VimeoEventArgs e)
        {
            DisplayMessage(e.Message, ToolTipIcon.Error);
        }
        /// <summary>
        /// Mirrors QueryYouTube, passing the shared QueryText and the both-providers flag to
        /// VimeoLib.
        /// </summary>
        private void QueryVimeo()
        {
            VimeoLib.Search(QueryText, itemProviderClicked.Name.Equals("miBoth"));
        }

        #endregion

        private void miExit_Click(object sender, EventArgs e)
        {
            CloseApplication();
        }
        /// <summary>
        /// Clears the button lists, deactivates VLC and MPC, forces a garbage collection, then asks
        /// the message loop to exit.
        /// </summary>
        private void CloseApplication()
        {
            PlayerButtons = null;
            ProviderButtons = null;
            VLC.DeActivate();
            MPC.DeActivate();

            GC.Collect();

            Application.Exit();
        }

        /// <summary>
        /// Opens the same page as the About item, using the system's default handler for the
        /// address.
        /// </summary>
        private void miDonate_MouseDown(object sender, MouseEventArgs e)
        {
            Process.Start("http://www.solvaria.example/PopcornInfo.aspx");
        }
    }
}
