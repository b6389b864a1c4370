/*
 * Creates a binding from an XML fragment, which BindingProvider does by element name.
 */
using System.Xml;

using Dorrezo.FormDesigner.FormElements;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    internal interface IBindingProvider
    {
        AbstractBinding CreateByFragment(XmlNode node);
    }
}
