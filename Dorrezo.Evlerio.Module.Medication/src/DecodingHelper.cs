using System;

namespace Dorrezo.Evlerio.Module.Medication
{
    internal static class DecodingHelper
    {
        /// <summary>
        /// entkodiert Beipackzettelnachrichten. Das Problem ist dabei, dass HTML-Kodierung in den
        /// Beipackzetteln vorhanden ist und somit fuer die Darstellung im Textfeld "HTML-gedecodet"
        /// werden muss.
        /// </summary>
        internal static string DecodeLongText(string text)
        {
            // Null and empty input are returned unchanged.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            string ret;

            //decode the text first
            try
            {
                ret = System.Web.HttpUtility.HtmlDecode(text);
            }
            catch
            {
                // If decoding throws, the raw text is shown instead.
                ret = text;
            }

            if (ret == null)
            {
                return null;
            }
            // Line feeds become Environment.NewLine so a multiline text box breaks lines.
            return ret.Replace("\n", Environment.NewLine);
        }
    }
}
