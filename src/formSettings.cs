using System;
using System.Windows.Forms;
using Popcorn.Properties;

namespace Popcorn
{
    public partial class formSettings : Form
    {
        public formSettings()
        {
            InitializeComponent();

            cboVimeoOrderBy.Items.AddRange(Enum.GetNames(typeof(Vimeo.API.VimeoClient.VideosSortMethod)));
            loadSettings();
        }

        /// <summary>
        /// Runs from the constructor, so a window never shown still saves the values unchanged.
        /// </summary>
        private void loadSettings()
        {
            Settings s = Settings.Default;
            txtVLCURL.Text = s.VLCWebInterfaceURL;
            nudVLCPort.Value = Math.Max(nudVLCPort.Minimum, Math.Min(nudVLCPort.Maximum, s.VLCWebInterfacePort));
            txtMPCURL.Text = s.MPCWebInterfaceURL;
            nudMPCPort.Value = Math.Max(nudMPCPort.Minimum, Math.Min(nudMPCPort.Maximum, s.MPCWebInterfacePort));
            cboVimeoOrderBy.SelectedItem = s.VimeoOrderBy;
        }

        /// <summary>
        /// Saves the values of the controls to the user settings and closes.
        /// </summary>
        internal void btnSave_Click(object sender, EventArgs e)
        {
            Settings s = Settings.Default;
            s.VLCWebInterfaceURL = txtVLCURL.Text;
            s.VLCWebInterfacePort = (int)nudVLCPort.Value;
            s.MPCWebInterfaceURL = txtMPCURL.Text;
            s.MPCWebInterfacePort = (int)nudMPCPort.Value;
            if (cboVimeoOrderBy.SelectedItem != null) s.VimeoOrderBy = (string)cboVimeoOrderBy.SelectedItem;
            s.Save();

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Switches VLC's web interface as the box says and reports it, as formMain does for MPC.
        /// </summary>
        private void chkVLC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                VLC.SetVLCWWWInterface(chkVLC.Checked);
                FormTools.MainForm.DisplayMessage(string.Format("VLC Web Interface is now {0}.", chkVLC.Checked ? "active" : "inactive"), ToolTipIcon.Info);
            }
            catch (Exception ex)
            {
                FormTools.MainForm.DisplayMessage(ex.Message, ToolTipIcon.Error);
            }
        }

        private void chkMPC_CheckedChanged(object sender, EventArgs e)
        {
            FormTools.MainForm.setMPCWWWInterface(chkMPC.Checked);
        }
    }
}
