/*
 * Builds an Attachment from an XML element by decoding the element's inner text as Base64 into
 * bytes and taking the file name from its FileName attribute.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder {
    public class AttachmentXmlParser : AbstractXmlParser<Attachment> {
        #region IXmlParser Implementation
        /// <summary>
        /// Convert.FromBase64String throws FormatException on text that is not valid Base64. A
        /// missing FileName attribute yields an empty string, not null.
        /// </summary>
        protected override ParserResult<Attachment> OnParseInternal(XPathNavigator navigator) {
            Attachment attachment = new Attachment();

            // Get inner text of the element
            attachment.Content = Convert.FromBase64String(navigator.Value);
                                
            // read FileName attribute
            attachment.FileName = navigator.GetAttribute("FileName", string.Empty);

            return new ParserResult<Attachment>(attachment);
        }
        #endregion
    }
}
