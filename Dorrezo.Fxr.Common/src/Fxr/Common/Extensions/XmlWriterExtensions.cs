/*
 * Wraps XmlWriter element calls so they chain: StartElement and AppendAttributes return the same
 * writer, and EndElement closes the most recently opened element.
 */
using System.Xml;

namespace Dorrezo.Fxr.Common.Extensions
{
  public static class XmlWriterExtensions
  {
      public static XmlWriter StartElement(this XmlWriter writer, string name)
      {
          writer.WriteStartElement(name);
          return writer;
      }

      /// <summary>
      /// Call while a start tag is still open, after StartElement and before any content, as
      /// XmlWriter accepts attributes only there.
      /// </summary>
      public static XmlWriter AppendAttributes(this XmlWriter writer, XmlAttributeCollection attributeCollection)
      {
          foreach (XmlAttribute attribute in attributeCollection)
          {
              // Attributes are copied by prefix, local name, namespace URI and value.
              writer.WriteAttributeString(attribute.Prefix, attribute.LocalName, attribute.NamespaceURI, attribute.Value);
          }
          return writer;
      }

      public static void EndElement(this XmlWriter writer)
      {
          writer.WriteEndElement();
      }
    }
}
