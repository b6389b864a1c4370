// Stand-in for ibex4: FODocument, a plain XSL-FO to PDF renderer. An optional XSLT turns the input
// into FO first (with the caller's extension objects). Each fo:block becomes a paragraph of its
// text, each fo:external-graphic that names an image added by addNamedImage
// ("url(data:application/ibex-image,NAME)") becomes that image, scaled to the page width; all in
// document order on A4 pages. Page masters, regions, tables and inline formatting are not laid out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Xsl;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ibex4
{
    public class FODocument
    {
        private const string FoNamespace = "http://www.w3.org/1999/XSL/Format";
        private static readonly Regex _NamedImage = new Regex(@"data:application/ibex-image,([^)'""\s]+)");

        private readonly Dictionary<string, byte[]> _Images = new Dictionary<string, byte[]>();

        public void addNamedImage(string name, byte[] image)
        {
            _Images[name] = image;
        }

        /// <summary>
        /// Renders the FO read from <paramref name="xmlStream"/> (first transformed by the XSLT in
        /// <paramref name="xslStream"/> when one is given) as PDF into <paramref name="output"/>,
        /// which is closed afterwards when <paramref name="closeOutput"/> is set.
        /// </summary>
        public void generate(Stream xmlStream, Stream xslStream, Stream output, bool closeOutput, Hashtable userObjects)
        {
            if (xmlStream == null) throw new ArgumentNullException("xmlStream");
            if (output == null) throw new ArgumentNullException("output");

            XmlDocument fo = new XmlDocument();
            if (xslStream != null)
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                using (XmlReader xslReader = XmlReader.Create(xslStream))
                {
                    xslt.Load(xslReader);
                }
                XsltArgumentList arguments = new XsltArgumentList();
                if (userObjects != null)
                {
                    foreach (DictionaryEntry entry in userObjects)
                    {
                        arguments.AddExtensionObject((string)entry.Key, entry.Value);
                    }
                }
                MemoryStream transformed = new MemoryStream();
                using (XmlReader input = XmlReader.Create(xmlStream))
                {
                    xslt.Transform(input, arguments, transformed);
                }
                transformed.Position = 0;
                fo.Load(transformed);
            }
            else
            {
                fo.Load(xmlStream);
            }

            Document pdf = new Document(PageSize.A4, 50, 50, 50, 50);
            PdfWriter writer = PdfWriter.GetInstance(pdf, output);
            writer.CloseStream = closeOutput;
            pdf.Open();
            bool empty = true;
            foreach (IElement element in Layout(fo.DocumentElement, pdf))
            {
                pdf.Add(element);
                empty = false;
            }
            if (empty)
            {
                pdf.Add(new Paragraph(" "));
            }
            pdf.Close();
        }

        private IEnumerable<IElement> Layout(XmlNode node, Document pdf)
        {
            if (node == null) yield break;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element) continue;
                if (child.NamespaceURI == FoNamespace && child.LocalName == "block" && !HasChildBlock(child))
                {
                    foreach (IElement element in LayoutBlock(child, pdf))
                    {
                        yield return element;
                    }
                }
                else if (child.NamespaceURI == FoNamespace && child.LocalName == "external-graphic")
                {
                    Image image = GetImage(child, pdf);
                    if (image != null) yield return image;
                }
                else
                {
                    foreach (IElement element in Layout(child, pdf))
                    {
                        yield return element;
                    }
                }
            }
        }

        private IEnumerable<IElement> LayoutBlock(XmlNode block, Document pdf)
        {
            StringBuilder text = new StringBuilder();
            foreach (XmlNode node in block.SelectNodes(".//node()"))
            {
                if (node.NodeType == XmlNodeType.Text || node.NodeType == XmlNodeType.SignificantWhitespace
                    || node.NodeType == XmlNodeType.CDATA)
                {
                    text.Append(node.Value);
                }
                else if (node.NamespaceURI == FoNamespace && node.LocalName == "external-graphic")
                {
                    Image image = GetImage(node, pdf);
                    if (image != null) yield return image;
                }
            }
            string content = Regex.Replace(text.ToString(), @"\s+", " ").Trim();
            yield return new Paragraph(content.Length == 0 ? " " : content);
        }

        private static bool HasChildBlock(XmlNode node)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NamespaceURI == FoNamespace && (child.LocalName == "block" || child.LocalName == "table"
                    || child.LocalName == "list-block" || child.LocalName == "block-container"))
                {
                    return true;
                }
            }
            return false;
        }

        private Image GetImage(XmlNode graphic, Document pdf)
        {
            XmlAttribute src = graphic.Attributes == null ? null : graphic.Attributes["src"];
            if (src == null) return null;
            Match match = _NamedImage.Match(src.Value);
            byte[] data;
            if (!match.Success || !_Images.TryGetValue(match.Groups[1].Value, out data) || data == null)
            {
                return null;
            }
            Image image = Image.GetInstance(data);
            float width = pdf.PageSize.Width - pdf.LeftMargin - pdf.RightMargin;
            if (image.Width > width)
            {
                image.ScaleToFit(width, pdf.PageSize.Height - pdf.TopMargin - pdf.BottomMargin);
            }
            return image;
        }
    }
}
