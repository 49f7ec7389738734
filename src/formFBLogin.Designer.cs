namespace Popcorn
{
    partial class formFBLogin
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
            this.wwwLogin = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            this.wwwLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wwwLogin.Name = "wwwLogin";
            this.wwwLogin.ScriptErrorsSuppressed = true;
            this.wwwLogin.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.wwwLogin_Navigated);
            // 
            // formFBLogin
            // 
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.wwwLogin);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "formFBLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login to Facebook";
            this.Load += new System.EventHandler(this.formFBLogin_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser wwwLogin;
    }
}
