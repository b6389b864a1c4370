/*
 * Parses a Color from an XML element that can take one of two shapes. An element with child nodes
 * is treated as the legacy shape: its text value goes through ColorConverter with the invariant
 * culture. Any other element has its A, R, G and B attributes each read as an integer, and the
 * four are combined with Color.FromArgb. Within this parser a failure comes back as a failed
 * result, not as a thrown exception, and when several channels fail, the first failing channel's
 * message is the one reported.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class ColorXmlParser : AbstractXmlParser<Color>
    {
        #region Element Names

        /// <summary>
        /// Attribute names read in the attribute shape, one per channel.
        /// </summary>
        public const string A = "A";
        public const string R = "R";
        public const string G = "G";
        public const string B = "B";

        #endregion

        #region Fields

        /// <summary>
        /// Each parser instance holds its own converter, which is used only for the legacy shape.
        /// </summary>
        private ColorConverter _ColorConverter = new ColorConverter();

        #endregion

        #region Protected Methods

        protected override ParserResult<Color> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<Color> result = null;

            // A text node counts as a child, so <X>Red</X> is legacy, while <X A="255" R="0" G="0"
            // B="0"/> takes the attribute path.
            if (!IsLegacyFormat(navigator))
            {
                // All four attributes are parsed before any result is checked, and the checks run
                // in A, R, G, B order. For example, a missing R together with a bad B reports R.
                ParserResult<int> a = ParseIntAttribute(A, navigator);
                ParserResult<int> r = ParseIntAttribute(R, navigator);
                ParserResult<int> g = ParseIntAttribute(G, navigator);
                ParserResult<int> b = ParseIntAttribute(B, navigator);

                // If anything has failed, propogate with a message saying which section
                if (!a.Successful)
                    result = ParserResult<Color>.Fail(a.ErrorMessage);
                else if (!r.Successful)
                    result = ParserResult<Color>.Fail(r.ErrorMessage);
                else if (!g.Successful)
                    result = ParserResult<Color>.Fail(g.ErrorMessage);
                else if (!b.Successful)
                    result = ParserResult<Color>.Fail(b.ErrorMessage);
                else
                {
                    // Color.FromArgb throws ArgumentException when any component is outside 0-255,
                    // for example R=256 or A=-1, and that becomes the 8-bit bounds failure.
                    try
                    {
                        result = new ParserResult<Color>(Color.FromArgb(a.Result, r.Result, g.Result, b.Result));
                    }
                    catch (ArgumentException)
                    {
                        result = ParserResult<Color>.Fail(SR.ValueOutside8BitBounds);
                    }
                }
            }
            else
            {
                try
                {
                    // Any exception from the conversion or from the cast that follows is turned
                    // into the legacy-format failure.
                    object parsedColor = _ColorConverter.ConvertFromInvariantString(navigator.Value);
                    result = new ParserResult<Color>((Color)parsedColor);
                }
                catch (Exception)
                {
                    result = ParserResult<Color>.Fail(SR.UnableToParseLegacyFormat);
                }
            }

            return result;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks for child nodes of any kind. An element that is empty or has only attributes is
        /// not legacy.
        /// </summary>
        private static bool IsLegacyFormat(XPathNavigator navigator)
        {
            return navigator.HasChildren;
        }

        /// <summary>
        /// Reads one attribute in the navigator's own namespace. Empty and non-integer values both
        /// fail with the same no-value message naming the attribute. Int32.TryParse here uses the
        /// current culture, so "255" succeeds and "ff" or "1.5" fail.
        /// </summary>
        private static ParserResult<int> ParseIntAttribute(string attributeName, XPathNavigator navigator)
        {
            ParserResult<int> result = null;

            string value = navigator.GetAttribute(attributeName, navigator.NamespaceURI);
            if (String.IsNullOrEmpty(value))
            {
                result = ParserResult<int>.Fail(String.Format(CultureInfo.InvariantCulture,
                    SR.NoValueSuppliedForAttribute, attributeName));
            }
            else
            {
                int asInt = 0;
                if (Int32.TryParse(value, out asInt))
                    result = new ParserResult<int>(asInt);
                else
                {
                    result = ParserResult<int>.Fail(String.Format(CultureInfo.InvariantCulture,
                        SR.NoValueSuppliedForAttribute, attributeName));
                }
            }

            return result;
        }

        #endregion
    }
}
