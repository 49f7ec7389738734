namespace Popcorn
{
    partial class formSettings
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
            this.txtVLCURL = new System.Windows.Forms.TextBox();
            this.nudVLCPort = new System.Windows.Forms.NumericUpDown();
            this.chkVLC = new System.Windows.Forms.CheckBox();
            this.txtMPCURL = new System.Windows.Forms.TextBox();
            this.nudMPCPort = new System.Windows.Forms.NumericUpDown();
            this.chkMPC = new System.Windows.Forms.CheckBox();
            this.lblVimeoOrderBy = new System.Windows.Forms.Label();
            this.cboVimeoOrderBy = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtVLCURL.Location = new System.Drawing.Point(145, 12);
            this.txtVLCURL.Name = "txtVLCURL";
            this.txtVLCURL.Size = new System.Drawing.Size(140, 22);
            this.nudVLCPort.Location = new System.Drawing.Point(291, 12);
            this.nudVLCPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudVLCPort.Name = "nudVLCPort";
            this.nudVLCPort.Size = new System.Drawing.Size(65, 22);
            this.chkVLC.Location = new System.Drawing.Point(12, 13);
            this.chkVLC.Name = "chkVLC";
            this.chkVLC.Size = new System.Drawing.Size(130, 20);
            this.chkVLC.Text = "VLC web interface";
            this.chkVLC.CheckedChanged += new System.EventHandler(this.chkVLC_CheckedChanged);
            this.txtMPCURL.Location = new System.Drawing.Point(145, 40);
            this.txtMPCURL.Name = "txtMPCURL";
            this.txtMPCURL.Size = new System.Drawing.Size(140, 22);
            this.nudMPCPort.Location = new System.Drawing.Point(291, 40);
            this.nudMPCPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudMPCPort.Name = "nudMPCPort";
            this.nudMPCPort.Size = new System.Drawing.Size(65, 22);
            this.chkMPC.Location = new System.Drawing.Point(12, 41);
            this.chkMPC.Name = "chkMPC";
            this.chkMPC.Size = new System.Drawing.Size(130, 20);
            this.chkMPC.Text = "MPC web interface";
            this.chkMPC.CheckedChanged += new System.EventHandler(this.chkMPC_CheckedChanged);
            this.lblVimeoOrderBy.Location = new System.Drawing.Point(12, 71);
            this.lblVimeoOrderBy.Size = new System.Drawing.Size(130, 15);
            this.lblVimeoOrderBy.Text = "Vimeo order by:";
            this.cboVimeoOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVimeoOrderBy.Location = new System.Drawing.Point(145, 68);
            this.cboVimeoOrderBy.Name = "cboVimeoOrderBy";
            this.cboVimeoOrderBy.Size = new System.Drawing.Size(140, 21);
            this.btnSave.Location = new System.Drawing.Point(200, 102);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(281, 102);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // formSettings
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(368, 137);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkVLC, this.txtVLCURL, this.nudVLCPort,
            this.chkMPC, this.txtMPCURL, this.nudMPCPort,
            this.lblVimeoOrderBy, this.cboVimeoOrderBy, this.btnSave, this.btnCancel});
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Popcorn settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.TextBox txtVLCURL;
        internal System.Windows.Forms.NumericUpDown nudVLCPort;
        private System.Windows.Forms.CheckBox chkVLC;
        internal System.Windows.Forms.TextBox txtMPCURL;
        internal System.Windows.Forms.NumericUpDown nudMPCPort;
        private System.Windows.Forms.CheckBox chkMPC;
        private System.Windows.Forms.Label lblVimeoOrderBy;
        internal System.Windows.Forms.ComboBox cboVimeoOrderBy;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
