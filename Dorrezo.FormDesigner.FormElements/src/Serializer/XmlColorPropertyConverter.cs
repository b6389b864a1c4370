/*
 * Turns a Color property into an XML element and back. Writing always produces decimal A, R, G and
 * B attributes on an element named after the property. Reading uses those attributes when R, G and
 * B are all present; otherwise it passes the element's inner text to the standard ColorConverter,
 * so older text-only nodes still load.
 */
using System.Drawing;
using System;
using System.ComponentModel;
using System.Xml;
using System.Drawing.Design;

namespace Dorrezo.FormDesigner.FormElements.Serializer
{
  /// <summary>
  /// Allow serializing Color.
  /// </summary>
  public class XmlColorPropertyConverter : XmlPropertyConverter
  {
    protected override XmlNode OnSerialize(object value, PropertyDescriptor context, XmlDocument targetDocument)
    {
      // A value that is not a Color yields no node at all instead of throwing.
      if (!(value is Color))
      {
        return null;
      }

      Color activate = (Color)value;
          
      // For example, a BackColor of ARGB 255,10,20,30 becomes an element named BackColor with
      // A="255" R="10" G="20" B="30".
      XmlNode propertyNode = targetDocument.CreateElement(context.Name);


      XmlAttribute AAttribute = targetDocument.CreateAttribute("A");
      XmlAttribute RAttribute = targetDocument.CreateAttribute("R");
      XmlAttribute GAttribute = targetDocument.CreateAttribute("G");
      XmlAttribute BAttribute = targetDocument.CreateAttribute("B");

      AAttribute.Value = activate.A.ToString();
      RAttribute.Value = activate.R.ToString();
      GAttribute.Value = activate.G.ToString();
      BAttribute.Value = activate.B.ToString();

      propertyNode.Attributes.Append(AAttribute);
      propertyNode.Attributes.Append(RAttribute);
      propertyNode.Attributes.Append(GAttribute);
      propertyNode.Attributes.Append(BAttribute);

      return propertyNode;
    }

    /// <summary>
    /// One converter instance per property converter, used only for the text fallback.
    /// </summary>
    private ColorConverter _LegacyColorConverter = new ColorConverter();

    protected override object OnDeserialize(XmlNode propertyNode, PropertyDescriptor context)
    {
      XmlAttributeCollection attributes = propertyNode.Attributes;
      if (ContainsRGBAttributes(attributes))
      {
        // Alpha is optional on read: a node with only R, G and B gives A = 255. Any other missing or
        // unparsable part is read as 0, and Color.FromArgb throws for any part outside 0–255.
        int a = attributes["A"] != null ? ParseValue("A", attributes) : 255;
        int r = ParseValue("R", attributes);
        int g = ParseValue("G", attributes);
        int b = ParseValue("B", attributes);
        return Color.FromArgb(a, r, g, b);
      }
      else
      { 
        string colorText = propertyNode.InnerText;
        // Specs call for using the standard color type converter:
        return this._LegacyColorConverter.ConvertFromString(colorText);
      }
    }

    private int ParseValue(string attributeName, XmlAttributeCollection attributes)
    {
      int result = 0;
      XmlAttribute node = attributes[attributeName];
      if (node != null)
      {
        // TryParse sets result to 0 when parsing fails, so falling through still returns 0.
        if (Int32.TryParse(node.InnerText, out result))
        {
          return result;
        }
      }
      return result;
    }

    private bool ContainsRGBAttributes(XmlAttributeCollection attributes)
    {
      // A node without an attribute collection goes to the inner-text branch.
      if (attributes == null) return false;

      return attributes["R"] != null && attributes["G"] != null && attributes["B"] != null;
    }
  }
}
