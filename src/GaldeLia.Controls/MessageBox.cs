using System.Windows.Forms;

namespace GaldeLia.Controls
{
    /// <summary>
    /// Shows the standard message box for GaldeLia's controls and services and returns the user's
    /// answer.
    /// </summary>
    public sealed class MessageBox
    {
        #region Constructor
        /// <summary>
        /// Prevent instantiation of the class
        /// </summary>
        private MessageBox() { }
        #endregion

        #region Methods
        /// <summary>
        /// Displays a message box with the given text, caption, buttons and icon.
        /// </summary>
        /// <param name="text">The text to display.</param>
        /// <param name="caption">The caption of the box.</param>
        /// <param name="buttons">The buttons to show.</param>
        /// <param name="icon">The icon to show.</param>
        /// <returns>The button the user pressed.</returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Displays a message box with the given text, caption, buttons, icon, default button,
        /// options and a Help button that opens the keyword's topic in the help file.
        /// </summary>
        /// <param name="text">The text to display.</param>
        /// <param name="caption">The caption of the box.</param>
        /// <param name="buttons">The buttons to show.</param>
        /// <param name="icon">The icon to show.</param>
        /// <param name="defaultButton">The default button.</param>
        /// <param name="options">The display options.</param>
        /// <param name="helpFilePath">The help file.</param>
        /// <param name="navigator">How the help file is opened.</param>
        /// <param name="keyword">The topic to open.</param>
        /// <returns>The button the user pressed.</returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string helpFilePath,
            HelpNavigator navigator, object keyword)
        {
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton, options,
                helpFilePath, navigator, keyword);
        }
        #endregion
    }
}
