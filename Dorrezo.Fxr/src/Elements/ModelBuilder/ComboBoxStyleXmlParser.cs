/*
 * Parses a Windows Forms ComboBoxStyle value entirely through the generic EnumXmlParser.
 */
using System.Windows.Forms;
using System.Xml.XPath;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder {
    public class ComboBoxStyleXmlParser : EnumXmlParser<ComboBoxStyle> {
    }
}
