using System.Drawing;

namespace Dorrezo.Fxr.Common.Extensions
{
    /// <summary>
    /// Provide extensions to Font.
    /// </summary>
    public static class FontExtensions
    {
        /// <summary>
        /// Returns a bold and underlined version of the current font.
        /// </summary>
        /// <returns>A bold and underlined version of the current font.</returns>
        public static Font AsBoldAndUnderlined(this Font font)
        {
            // The new Font must be disposed by the caller; the source font is not changed.
            return new Font(font, FontStyle.Bold | FontStyle.Underline);
        }

        /// <summary>
        /// Returns a regular version of the current font.
        /// </summary>
        /// <returns>A regular version of the current font.</returns>
        public static Font AsRegular(this Font font)
        {
            // Also creates a new Font the caller must dispose.
            return new Font(font, FontStyle.Regular);
        }
    }
}
