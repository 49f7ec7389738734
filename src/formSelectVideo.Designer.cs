namespace Popcorn
{
    partial class formSelectVideo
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
            this.pnlVideos = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCustomText = new System.Windows.Forms.Label();
            this.txtCustomText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.pnlVideos.AutoScroll = true;
            this.pnlVideos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideos.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlVideos.Name = "pnlVideos";
            this.pnlVideos.WrapContents = false;
            this.lblCustomText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCustomText.Size = new System.Drawing.Size(429, 15);
            this.lblCustomText.Text = "Your own post text (optional), then click a video:";
            this.txtCustomText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCustomText.Name = "txtCustomText";
            // 
            // formSelectVideo
            // 
            this.ClientSize = new System.Drawing.Size(429, 517);
            this.Controls.Add(this.pnlVideos);
            this.Controls.Add(this.lblCustomText);
            this.Controls.Add(this.txtCustomText);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "formSelectVideo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formSelectVideo_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlVideos;
        private System.Windows.Forms.Label lblCustomText;
        internal System.Windows.Forms.TextBox txtCustomText;
    }
}
