/*
 * CanHandle tests a mapping name; Parse reads a FormElement from an XPath navigator.
 */
using System.Xml.XPath;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public interface IFormElementXmlParser
    {
        bool CanHandle(string mappingName);
        FormElement Parse(XPathNavigator navigator);
    }
}
