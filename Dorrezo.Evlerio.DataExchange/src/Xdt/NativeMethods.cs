namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    using System.Globalization;
    using System.Text;

    internal static class NativeMethods
    {
        /// <summary>
        /// Converts text held in the OEM code page into the ANSI code page, as the Windows
        /// function of this name does: the characters' ANSI bytes are read as OEM characters.
        /// Done through the culture's code pages, so it also runs where user32 is not at hand.
        /// </summary>
        internal static bool OemToChar(StringBuilder source, StringBuilder destination)
        {
            TextInfo textInfo = CultureInfo.CurrentCulture.TextInfo;
            byte[] oem = Encoding.GetEncoding(textInfo.ANSICodePage).GetBytes(source.ToString());
            destination.Append(Encoding.GetEncoding(textInfo.OEMCodePage).GetString(oem));
            return true;
        }
    }
}
