using System;
using System.Windows.Forms;

namespace Popcorn
{
    public partial class formInputBox : Form
    {
        public formInputBox(string caption, string text, string prompt)
        {
            InitializeComponent();

            this.Text = caption;
            lblText.Text = text;
            txtValue.Text = prompt;
            ValueText = prompt;
        }

        /// <summary>
        /// The text of the box when the window closed. Kept in a field because FormTools.InputBox
        /// reads it after Dispose.
        /// </summary>
        internal string ValueText { get; private set; }

        private void formInputBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            ValueText = txtValue.Text;
        }
    }
}
