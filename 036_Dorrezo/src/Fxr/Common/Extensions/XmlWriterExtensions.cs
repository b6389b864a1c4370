using System.Xml;

namespace Dorrezo.Fxr.Common.Extensions
{
  /// <summary>
  /// Each method returns the writer so calls can chain. EndElement returns nothing, so it ends a
  /// chain.
  /// </summary>
  public static class XmlWriterExtensions
  {
      public static XmlWriter StartElement(this XmlWriter writer, string name)
      {
          writer.WriteStartElement(name);
          return writer;
      }

      public static XmlWriter AppendAttributes(this XmlWriter writer, XmlAttributeCollection attributeCollection)
      {
          foreach (XmlAttribute attribute in attributeCollection)
          {
              // Attributes are copied by qualified name and value only. Their namespace URI is not
              // passed to the writer.
              writer.WriteAttributeString(attribute.Name, attribute.Value);
          }
          return writer;
      }

      public static void EndElement(this XmlWriter writer)
      {
          writer.WriteEndElement();
      }
    }
}
