/*
 * Shows a modal text prompt and returns what was typed. It also holds static references to the
 * main window and the two video-selection windows, so static classes without a form of their own
 * can reach them. VimeoLib, for example, moves its UI work onto the main thread through MainForm.
 */
namespace Popcorn
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Form tools
    /// </summary>
    internal static class FormTools
    {
        /// <summary>
        /// Shows a simple input boxes for Nullable Types as well
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="text">The text.</param>
        /// <param name="prompt">The prompt.</param>
        /// <returns></returns>
        internal static string InputBox(
                                        string caption,
                                        string text,
                                        string prompt)
        {
            var inputForm = new formInputBox(caption, text, prompt);
            inputForm.ShowDialog();

            inputForm.Dispose();

            // The typed text is returned only when the dialog ended with OK. Any other way of
            // closing it gives an empty string, so a caller cannot tell a cancel from an empty
            // entry.
            if (inputForm.DialogResult == DialogResult.OK)
            {
                return inputForm.ValueText;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets or sets the main form.
        /// </summary>
        /// <value>
        /// The main form.
        /// </value>
        internal static formMain MainForm { get; set; }

        /// <summary>
        /// Gets or sets the YouTube form.
        /// </summary>
        /// <value>
        /// The form you tube.
        /// </value>
        internal static formSelectVideo FormSelectYouTube { get; set; }

        /// <summary>
        /// Gets or sets the vimeo form.
        /// </summary>
        /// <value>
        /// The vimeo form.
        /// </value>
        internal static formSelectVideo FormSelectVimeo { get; set; }
    }
}
