/*
 * Converts one property value into an XML node of a target document and back, given the property's
 * descriptor.
 */
using System.ComponentModel;

namespace Dorrezo.FormDesigner.FormElements.Serializer
{
    public interface IXmlPropertyConverter
    {
        System.Xml.XmlNode Serialize(object value, PropertyDescriptor context, System.Xml.XmlDocument targetDocument);
        object Deserialize(System.Xml.XmlNode propertyNode, PropertyDescriptor context);
    }
}
