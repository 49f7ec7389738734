namespace Popcorn
{
    partial class formMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMain));
            this.sysTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.miVLC = new System.Windows.Forms.ToolStripMenuItem();
            this.miWinamp = new System.Windows.Forms.ToolStripMenuItem();
            this.miMPC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.miYouTube = new System.Windows.Forms.ToolStripMenuItem();
            this.miVimeo = new System.Windows.Forms.ToolStripMenuItem();
            this.miBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox3 = new System.Windows.Forms.ToolStripTextBox();
            this.miRetrieveAndSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.miRetrieveEditAndSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.miInputAndSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miDonate = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTray
            // 
            this.sysTray.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.sysTray.BalloonTipText = "Popcorn";
            this.sysTray.BalloonTipTitle = "Popcorn";
            this.sysTray.ContextMenuStrip = this.menu;
            this.sysTray.Icon = ((System.Drawing.Icon)(resources.GetObject("sysTray.Icon")));
            this.sysTray.Text = "Popcorn";
            this.sysTray.Visible = true;
            // 
            // menu
            // 
            this.menu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox2,
            this.miVLC,
            this.miWinamp,
            this.miMPC,
            this.toolStripSeparator1,
            this.toolStripTextBox1,
            this.miYouTube,
            this.miVimeo,
            this.miBoth,
            this.toolStripSeparator2,
            this.toolStripTextBox3,
            this.miRetrieveAndSearch,
            this.miRetrieveEditAndSearch,
            this.miInputAndSearch,
            this.toolStripSeparator3,
            this.miSettings,
            this.toolStripSeparator4,
            this.miDonate,
            this.miHelp,
            this.miAbout,
            this.miExit});
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(212, 502);
            this.menu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.menu_Closing);
            // 
            // toolStripTextBox2
            // 
            this.toolStripTextBox2.BackColor = System.Drawing.Color.White;
            this.toolStripTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTextBox2.Enabled = false;
            this.toolStripTextBox2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripTextBox2.ForeColor = System.Drawing.Color.Black;
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.ReadOnly = true;
            this.toolStripTextBox2.Size = new System.Drawing.Size(129, 16);
            this.toolStripTextBox2.Text = "Select a media player";
            this.toolStripTextBox2.ToolTipText = "Select a Video provider from the dropdown list.";
            // 
            // miVLC
            // 
            this.miVLC.CheckOnClick = true;
            this.miVLC.Image = ((System.Drawing.Image)(resources.GetObject("miVLC.Image")));
            this.miVLC.Name = "miVLC";
            this.miVLC.Size = new System.Drawing.Size(211, 30);
            this.miVLC.Text = "VLC";
            this.miVLC.ToolTipText = "Set VLC as the media player to retrieve playback information from";
            this.miVLC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miVLC_MouseDown);
            // 
            // miWinamp
            // 
            this.miWinamp.CheckOnClick = true;
            this.miWinamp.Image = ((System.Drawing.Image)(resources.GetObject("miWinamp.Image")));
            this.miWinamp.Name = "miWinamp";
            this.miWinamp.Size = new System.Drawing.Size(211, 30);
            this.miWinamp.Text = "Winamp";
            this.miWinamp.ToolTipText = "Set Winamp as the media player to retrieve playback information from";
            this.miWinamp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miWinamp_MouseDown);
            // 
            // miMPC
            // 
            this.miMPC.CheckOnClick = true;
            this.miMPC.Image = ((System.Drawing.Image)(resources.GetObject("miMPC.Image")));
            this.miMPC.Name = "miMPC";
            this.miMPC.Size = new System.Drawing.Size(211, 30);
            this.miMPC.Text = "MPC";
            this.miMPC.ToolTipText = "Set Media Player Classic as the media player to retrieve playback information from";
            this.miMPC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miMPC_MouseDown);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.BackColor = System.Drawing.Color.White;
            this.toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTextBox1.Enabled = false;
            this.toolStripTextBox1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.ReadOnly = true;
            this.toolStripTextBox1.Size = new System.Drawing.Size(129, 16);
            this.toolStripTextBox1.Text = "Select Video Provider";
            this.toolStripTextBox1.ToolTipText = "Select a Video provider from the dropdown list.";
            // 
            // miYouTube
            // 
            this.miYouTube.CheckOnClick = true;
            this.miYouTube.Image = ((System.Drawing.Image)(resources.GetObject("miYouTube.Image")));
            this.miYouTube.Name = "miYouTube";
            this.miYouTube.Size = new System.Drawing.Size(211, 30);
            this.miYouTube.Text = "YouTube";
            this.miYouTube.ToolTipText = "Search YouTube only";
            this.miYouTube.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miYouTube_MouseDown);
            // 
            // miVimeo
            // 
            this.miVimeo.CheckOnClick = true;
            this.miVimeo.Image = ((System.Drawing.Image)(resources.GetObject("miVimeo.Image")));
            this.miVimeo.Name = "miVimeo";
            this.miVimeo.Size = new System.Drawing.Size(211, 30);
            this.miVimeo.Text = "Vimeo";
            this.miVimeo.ToolTipText = "Search Vimeo only";
            this.miVimeo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miVimeo_MouseDown);
            // 
            // miBoth
            // 
            this.miBoth.CheckOnClick = true;
            this.miBoth.Image = ((System.Drawing.Image)(resources.GetObject("miBoth.Image")));
            this.miBoth.Name = "miBoth";
            this.miBoth.Size = new System.Drawing.Size(211, 30);
            this.miBoth.Text = "Both";
            this.miBoth.ToolTipText = "Search both YouTube and Vimeo";
            this.miBoth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miBoth_MouseDown);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(208, 6);
            // 
            // toolStripTextBox3
            // 
            this.toolStripTextBox3.BackColor = System.Drawing.Color.White;
            this.toolStripTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTextBox3.Enabled = false;
            this.toolStripTextBox3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripTextBox3.ForeColor = System.Drawing.Color.Black;
            this.toolStripTextBox3.Name = "toolStripTextBox3";
            this.toolStripTextBox3.ReadOnly = true;
            this.toolStripTextBox3.Size = new System.Drawing.Size(100, 16);
            this.toolStripTextBox3.Text = "Search";
            this.toolStripTextBox3.ToolTipText = "Test";
            // 
            // miRetrieveAndSearch
            // 
            this.miRetrieveAndSearch.Image = ((System.Drawing.Image)(resources.GetObject("miRetrieveAndSearch.Image")));
            this.miRetrieveAndSearch.Name = "miRetrieveAndSearch";
            this.miRetrieveAndSearch.Size = new System.Drawing.Size(211, 30);
            this.miRetrieveAndSearch.Text = "Retrieve and Search";
            this.miRetrieveAndSearch.ToolTipText = "Retrieve what's playing from the selected media player and search against the selected Video Providers";
            this.miRetrieveAndSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miRetrieveActions_MouseDown);
            // 
            // miRetrieveEditAndSearch
            // 
            this.miRetrieveEditAndSearch.Image = ((System.Drawing.Image)(resources.GetObject("miRetrieveEditAndSearch.Image")));
            this.miRetrieveEditAndSearch.Name = "miRetrieveEditAndSearch";
            this.miRetrieveEditAndSearch.Size = new System.Drawing.Size(211, 30);
            this.miRetrieveEditAndSearch.Text = "Retrieve, Edit and Search";
            this.miRetrieveEditAndSearch.ToolTipText = "Retrieve what's playing from the selected media player, modify the text and search against the selected Video Providers";
            this.miRetrieveEditAndSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miRetrieveActions_MouseDown);
            // 
            // miInputAndSearch
            // 
            this.miInputAndSearch.Image = ((System.Drawing.Image)(resources.GetObject("miInputAndSearch.Image")));
            this.miInputAndSearch.Name = "miInputAndSearch";
            this.miInputAndSearch.Size = new System.Drawing.Size(211, 30);
            this.miInputAndSearch.Text = "Input and Search";
            this.miInputAndSearch.ToolTipText = "Input text to search against the selected Video Providers";
            this.miInputAndSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miInputAndSearch_MouseDown);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(208, 6);
            // 
            // miSettings
            // 
            this.miSettings.Image = ((System.Drawing.Image)(resources.GetObject("miSettings.Image")));
            this.miSettings.Name = "miSettings";
            this.miSettings.Size = new System.Drawing.Size(211, 30);
            this.miSettings.Text = "Settings";
            this.miSettings.ToolTipText = "Change Popcorn's settings";
            this.miSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miSettings_MouseDown);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(208, 6);
            // 
            // miDonate
            // 
            this.miDonate.Image = ((System.Drawing.Image)(resources.GetObject("miDonate.Image")));
            this.miDonate.Name = "miDonate";
            this.miDonate.Size = new System.Drawing.Size(211, 30);
            this.miDonate.Text = "Donate!";
            this.miDonate.ToolTipText = "Popcorn is absolutely free, however a donation will go a long way in improving it!";
            this.miDonate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miDonate_MouseDown);
            // 
            // miHelp
            // 
            this.miHelp.Image = ((System.Drawing.Image)(resources.GetObject("miHelp.Image")));
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(211, 30);
            this.miHelp.Text = "Help";
            this.miHelp.ToolTipText = "Popcorn Support";
            this.miHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miHelp_MouseDown);
            // 
            // miAbout
            // 
            this.miAbout.Image = ((System.Drawing.Image)(resources.GetObject("miAbout.Image")));
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(211, 30);
            this.miAbout.Text = "About";
            this.miAbout.ToolTipText = "Visit Popcorn's web page";
            this.miAbout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miAbout_MouseDown);
            // 
            // miExit
            // 
            this.miExit.Image = ((System.Drawing.Image)(resources.GetObject("miExit.Image")));
            this.miExit.Name = "miExit";
            this.miExit.Size = new System.Drawing.Size(211, 30);
            this.miExit.Text = "Exit";
            this.miExit.ToolTipText = "Terminate Popcorn";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // formMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(845, 439);
            this.Enabled = false;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Popcorn";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.formMain_Load);
            this.Resize += new System.EventHandler(this.formMain_Resize);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.NotifyIcon sysTray;
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripMenuItem miVLC;
        private System.Windows.Forms.ToolStripMenuItem miYouTube;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miWinamp;
        private System.Windows.Forms.ToolStripMenuItem miMPC;
        private System.Windows.Forms.ToolStripMenuItem miSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miVimeo;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miRetrieveAndSearch;
        private System.Windows.Forms.ToolStripMenuItem miBoth;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox3;
        private System.Windows.Forms.ToolStripMenuItem miRetrieveEditAndSearch;
        private System.Windows.Forms.ToolStripMenuItem miInputAndSearch;
        private System.Windows.Forms.ToolStripMenuItem miDonate;
    }
}
