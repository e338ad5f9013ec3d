// Stand-in for the maker's WPF message box: a plain stand-in that writes to standard output.
using System;

namespace Controls.MessageBox
{
    /// <summary>
    /// The icon the dialog shows.
    /// </summary>
    public enum NovaMessageBoxImage
    {
        Error,
    }

    /// <summary>
    /// Shows a message to the user.
    /// </summary>
    public static class NovaMessageBox
    {
        /// <summary>
        /// Writes the image and the text to standard output instead of showing a dialog.
        /// </summary>
        public static void Show(string text, NovaMessageBoxImage image)
        {
            Console.WriteLine(image + ": " + text);
        }
    }
}
