/*
 * CanHandle tests a mapping name; Parse reads an IBarcodeType from an XPath navigator.
 */
using System.Xml.XPath;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public interface IBarcodeTypeXmlParser
    {
        bool CanHandle(string mappingName);
        IBarcodeType Parse(XPathNavigator navigator);
    }
}
