/*
 * Converts Font property values to and from XML. Serializing writes an element named after the
 * property, with Name and Size attributes and a Style attribute when the style is not Regular.
 * Deserializing rebuilds the Font from those attributes. When Name or Size is missing, it instead
 * parses the node's inner text with a font converter. A value that is not a Font, or text that
 * cannot be parsed, yields null.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

using Dorrezo.FormDesigner.Common;
using System.Xml.XPath;

namespace Dorrezo.FormDesigner.FormElements.Serializer
{
	/// <summary>
	/// <see cref="XmlFontPropertyConverter"/> implements <see cref="XmlPropertyConverter"/>
	/// and serializes and deserializes <see cref="Font"/> types.
	/// </summary>
	public class XmlFontPropertyConverter : XmlPropertyConverter
	{
		private FontConverter _FontConverter = new FontConverter();
		#region Overrides
		///<inheritdoc/>
		protected override XmlNode OnSerialize(object value, PropertyDescriptor context, XmlDocument targetDocument)
		{
			Font f = value as Font;
			if (f != null)
			{
				XmlNode member = targetDocument.CreateElement(context.Name);
				XmlAttribute name = targetDocument.CreateAttribute("Name");
				XmlAttribute size = targetDocument.CreateAttribute("Size");
				name.Value = f.Name;
				// The size is written in points using the invariant culture, so 9.75 becomes
				// "9.75pt" whatever the current culture is.
				size.Value = f.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt";
				member.Attributes.Append(name);
				member.Attributes.Append(size);
				// Leaving out Style for Regular fonts means OnDeserialize takes the two-argument
				// Font constructor for them.
				if (f.Style != FontStyle.Regular)
				{
					XmlAttribute style = targetDocument.CreateAttribute("Style");
					style.Value = f.Style.ToString();
					member.Attributes.Append(style);
				}
				return member;
			}
			return null;
		}

		///<inheritdoc/>
		protected override object OnDeserialize(XmlNode propertyNode, PropertyDescriptor context)
		{
			XmlAttributeCollection attributeCollection = propertyNode.Attributes;
			if (ContainsFontAttributes(attributeCollection))
			{
				string name = attributeCollection["Name"].Value;
				string size = attributeCollection["Size"].Value;
				string style = null;
				// Trim drops leading and trailing 'p' and 't' characters, so "12pt" becomes "12".
				// Parsing tries the invariant culture first, then the current culture.
				string sizeToParse = size.Trim(new char[] { 'p', 't' });
				float fontSize;
				if (!float.TryParse(sizeToParse, NumberStyles.Float, CultureInfo.InvariantCulture, out fontSize) &&
					!float.TryParse(sizeToParse, out fontSize))
					return null;
				XmlAttribute styleAttribute = attributeCollection["Style"];
				if (styleAttribute != null)
				{
					style = styleAttribute.Value;
					// Enum.Parse accepts the comma-separated form that FontStyle.ToString produces
					// for combined flags, such as "Bold, Italic".
					object os = Enum.Parse(typeof(FontStyle), style);
					return new Font(name, fontSize, (FontStyle)os);
				}
				return new Font(name, fontSize);
			}
			else
			{
				if (!String.IsNullOrEmpty(propertyNode.InnerText))
				{
					object oFont = _FontConverter.ConvertFromInvariantString(propertyNode.InnerText);
					return oFont as Font;
				}
				else
				{
					return null;
				}
			}
		}
		#endregion Overrides
		#region Private
		private bool ContainsFontAttributes(XmlAttributeCollection attributeCollection)
		{
			if (attributeCollection == null)
				return false;
			// Both Name and Size must be present, while Style stays optional.
			return attributeCollection["Name"] != null &&
				   attributeCollection["Size"] != null;
		}
		#endregion Private
	}
}
