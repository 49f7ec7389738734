using System;
using System.Windows.Forms;
using Popcorn.Properties;

namespace Popcorn
{
    public partial class formSettings : Form
    {
        /// <summary>
        /// Set while a check box is put back after a failed switch.
        /// </summary>
        private bool reverting;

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

        private void chkVLC_CheckedChanged(object sender, EventArgs e)
        {
            switchInterface(chkVLC, "VLC", VLC.SetVLCWWWInterface);
        }

        private void chkMPC_CheckedChanged(object sender, EventArgs e)
        {
            switchInterface(chkMPC, "MPC", MPC.SetMPCWWWInterface);
        }

        /// <summary>
        /// Switches the web interface as the box says; on failure shows why and unchecks it back.
        /// </summary>
        private void switchInterface(CheckBox box, string player, Action<bool> set)
        {
            if (reverting) return;

            try
            {
                set(box.Checked);
                if (FormTools.MainForm != null)
                    FormTools.MainForm.DisplayMessage(string.Format("{0} Web Interface is now {1}.", player, box.Checked ? "active" : "inactive"), ToolTipIcon.Info);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                reverting = true;
                box.Checked = !box.Checked;
                reverting = false;
            }
        }
    }
}
