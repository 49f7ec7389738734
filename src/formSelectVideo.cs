using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Popcorn
{
    /// <summary>
    /// Video selected event arguments
    /// </summary>
    internal class VideoSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the searched text.
        /// </summary>
        internal string Message { get; set; }

        /// <summary>
        /// Gets or sets the chosen video.
        /// </summary>
        internal PopcornVideo Video { get; set; }

        /// <summary>
        /// Gets or sets the user's own post text; empty when the user typed none.
        /// </summary>
        internal string CustomTextDescription { get; set; }
    }

    public partial class formSelectVideo : Form
    {
        private readonly string text;

        internal event EventHandler<VideoSelectedEventArgs> VideoSelected;

        public formSelectVideo(List<PopcornVideo> videos, string text, string provider, Size size, Point location)
        {
            InitializeComponent();

            this.text = text;
            this.Text = string.Format("{0} results for {1}", provider, text);
            this.Size = size;
            this.Location = location;

            // Past five rows the list scrolls (VimeoLib's window is wider then).
            int width = pnlVideos.ClientSize.Width - (videos.Count > 5 ? SystemInformation.VerticalScrollBarWidth : 0);
            foreach (PopcornVideo video in videos) pnlVideos.Controls.Add(createRow(video, width));

            if (provider == "YouTube") FormTools.FormSelectYouTube = this;
            else if (provider == "Vimeo") FormTools.FormSelectVimeo = this;
        }

        /// <summary>
        /// A 96 px row: thumbnail, bold title, description; a click anywhere chooses the video.
        /// </summary>
        private Control createRow(PopcornVideo video, int width)
        {
            Panel row = new Panel { Size = new Size(width, 96), Margin = Padding.Empty, Cursor = Cursors.Hand };
            PictureBox picture = new PictureBox { Location = new Point(3, 3), Size = new Size(120, 90), SizeMode = PictureBoxSizeMode.Zoom };
            if (!string.IsNullOrEmpty(video.ThumbnailURL)) picture.LoadAsync(video.ThumbnailURL);
            Label title = new Label { Location = new Point(128, 3), Size = new Size(width - 132, 18), Text = video.Title, AutoEllipsis = true };
            title.Font = new Font(this.Font, FontStyle.Bold);
            Label description = new Label { Location = new Point(128, 22), Size = new Size(width - 132, 71), Text = video.Description, AutoEllipsis = true };
            row.Controls.AddRange(new Control[] { picture, title, description });

            EventHandler click = delegate { SelectVideo(video); };
            row.Click += click;
            foreach (Control c in row.Controls) c.Click += click;
            return row;
        }

        /// <summary>
        /// Raises VideoSelected with the searched text, the video and the user's own text.
        /// </summary>
        internal void SelectVideo(PopcornVideo video)
        {
            EventHandler<VideoSelectedEventArgs> handler = VideoSelected;
            if (handler != null)
                handler(this, new VideoSelectedEventArgs { Message = text, Video = video, CustomTextDescription = txtCustomText.Text });
        }

        /// <summary>
        /// FB.PostVideo calls Close, then Dispose, through FormTools: inside a message loop the
        /// property is cleared after the current message.
        /// </summary>
        private void formSelectVideo_FormClosed(object sender, FormClosedEventArgs e)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            if (Application.MessageLoop && context != null) context.Post(delegate { unregister(); }, null);
            else unregister();
        }

        private void unregister()
        {
            if (FormTools.FormSelectYouTube == this) FormTools.FormSelectYouTube = null;
            if (FormTools.FormSelectVimeo == this) FormTools.FormSelectVimeo = null;
        }
    }
}
