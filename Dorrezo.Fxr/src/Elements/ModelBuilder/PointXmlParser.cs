/*
 * Reads a Point from a node's text value using the invariant culture, so "10, 20" yields Point(10,
 * 20). Any failure in conversion or in the cast is turned into a failed parse result instead of an
 * exception.
 */
using System;
using System.Drawing;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;


namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents an IXmlParser{T} implementation capable of extracting a Point 
    /// instance from an Nav.Xml.XPath.IXPathNavigable
    /// </summary>
    public class PointXmlParser : AbstractXmlParser<Point>
    {
        #region IXmlParser<Point> implementations

        protected override ParserResult<Point> OnParseInternal(XPathNavigator navigator) {
            ParserResult<Point> result = null;

            try {
                var parsedPoint = _PointConverter.ConvertFromInvariantString(navigator.Value);
                result = new ParserResult<Point>((Point) parsedPoint);
            } catch (Exception) {
                result = ParserResult<Point>.Fail(SR.InvalidValueForPoint);
            }

            return result;
        }

        #endregion

        private readonly PointConverter _PointConverter = new PointConverter();
    }
}
