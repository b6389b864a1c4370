using System;
using System.ComponentModel;
using System.Xml;
using System.Drawing;

namespace Dorrezo.FormDesigner.FormElements.Serializer
{
    /// <summary>
    /// Converts the Property "Value" into a XmlNode for serialization
    /// and into an Object for deserialization.
    /// This converter is for type <see cref="Image"/>.
    /// </summary>
    public class XmlImagePropertyConverter : XmlPropertyConverter
    {
        /// <summary>
        /// ImageConverter turns the image into its encoded byte form and back.
        /// </summary>
        private ImageConverter _ImageConverter = new ImageConverter();

        /// <summary>
        /// Called when the object should be serialized.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="context">The context.</param>
        /// <param name="targetDocument">The target document.</param>
        /// <returns></returns>
        protected override XmlNode OnSerialize(object value, PropertyDescriptor context, XmlDocument targetDocument)
        {
            Image image = value as Image;
            if (image != null)
            {
                // The element is named after the property, so loading matches the node to the
                // property by name.
                XmlNode node = targetDocument.CreateElement(context.Name);
                XmlAttribute attrSerialization = targetDocument.CreateAttribute("Serialization");
                XmlAttribute attrWidth = targetDocument.CreateAttribute("Width");
                XmlAttribute attrHeight = targetDocument.CreateAttribute("Height");

                // Width and Height are stored next to the data, so readers can get the size
                // without decoding the image.
                attrSerialization.Value = "Binary"; // we need more than plain text data for our Image (at least we need the width/heigth at the moment)
                attrWidth.Value = image.Width.ToString();
                attrHeight.Value = image.Height.ToString();

                node.Attributes.Append(attrSerialization);
                node.Attributes.Append(attrWidth);
                node.Attributes.Append(attrHeight);

                // Serialize the image as binary
                object imageData = _ImageConverter.ConvertTo(image, typeof(byte[]));
                // If the image yields no byte array, null is returned and the property is left out
                // of the file.
                if ((imageData != null) && (imageData is byte[]))
                {
                    node.InnerText = Convert.ToBase64String((byte[])imageData);
                    return node;
                }
            }
            // Values that are not images also give null.
            return null;
        }

        /// <summary>
        /// Called when deserialization should happen.
        /// </summary>
        /// <param name="propertyNode">The property node.</param>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        protected override object OnDeserialize(XmlNode propertyNode, PropertyDescriptor context)
        {
            string stringValue = propertyNode.InnerText;
            if (!string.IsNullOrEmpty(stringValue))
            {
                // Bad Base64 throws FormatException; nothing catches it here.
                byte[] imageData = Convert.FromBase64String(stringValue);
                object value = _ImageConverter.ConvertFrom(imageData);
                return value as Image;
            }
            else
                return null;
        }
    }
}
