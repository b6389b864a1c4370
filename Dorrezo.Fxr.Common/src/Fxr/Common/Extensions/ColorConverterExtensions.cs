/*
 * Parses color text through a ColorConverter with the invariant culture, and falls back to a
 * default color instead of throwing when the text cannot be read.
 */
using System.Drawing;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class ColorConverterExtensions
    {
        #region Methods

        public static Color Convert(this ColorConverter converter, string value)
        {
            // Black is the fallback when no default is given.
            return converter.Convert(value, Color.Black);
        }

        public static Color Convert(this ColorConverter converter, string value, Color defaultColor)
        {
            try
            {
                return (Color)converter.ConvertFromInvariantString(value);
            }
            catch (System.Exception)
            {
                return (defaultColor);
            }
        }
        #endregion
    }
}
