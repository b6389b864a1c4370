using System;
using System.Collections;
using System.Text;
using System.Xml;

namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// Turns a small XHTML fragment (body, p, div, br, b/strong, i/em, u, ul/ol/li) into an RTF
	/// document. Other elements keep their text only. Markup that does not parse is listed in
	/// Errors and its text is shown as it stands.
	/// </summary>
	public class XhtmlToRtfTranslator
	{
		private readonly string _Xhtml;
		private readonly ArrayList _Errors = new ArrayList();

		public XhtmlToRtfTranslator(string xhtml)
		{
			_Xhtml = xhtml ?? string.Empty;
		}

		public ArrayList Errors
		{
			get { return _Errors; }
		}

		public StringBuilder ToRtfDocument()
		{
			_Errors.Clear();
			StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Microsoft Sans Serif;}}\fs17 ");
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			try
			{
				document.LoadXml("<root>" + _Xhtml + "</root>");
				AppendChildren(rtf, document.DocumentElement);
			}
			catch (XmlException ex)
			{
				_Errors.Add(ex.Message);
				AppendText(rtf, _Xhtml);
			}
			rtf.Append('}');
			return rtf;
		}

		private static void AppendChildren(StringBuilder rtf, XmlNode node)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child is XmlText || child is XmlWhitespace || child is XmlSignificantWhitespace)
				{
					AppendText(rtf, child.Value.Replace("\r", " ").Replace("\n", " "));
				}
				else if (child is XmlElement)
				{
					AppendElement(rtf, (XmlElement)child);
				}
			}
		}

		private static void AppendElement(StringBuilder rtf, XmlElement element)
		{
			switch (element.LocalName.ToLowerInvariant())
			{
				case "br":
					rtf.Append(@"\line ");
					break;
				case "b":
				case "strong":
					rtf.Append(@"{\b ");
					AppendChildren(rtf, element);
					rtf.Append('}');
					break;
				case "i":
				case "em":
					rtf.Append(@"{\i ");
					AppendChildren(rtf, element);
					rtf.Append('}');
					break;
				case "u":
					rtf.Append(@"{\ul ");
					AppendChildren(rtf, element);
					rtf.Append('}');
					break;
				case "li":
					rtf.Append(@"\bullet  ");
					AppendChildren(rtf, element);
					rtf.Append(@"\par ");
					break;
				case "p":
				case "div":
				case "ul":
				case "ol":
					AppendChildren(rtf, element);
					rtf.Append(@"\par ");
					break;
				default:
					AppendChildren(rtf, element);
					break;
			}
		}

		private static void AppendText(StringBuilder rtf, string text)
		{
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}')
				{
					rtf.Append('\\').Append(c);
				}
				else if (c > 127)
				{
					rtf.Append(@"\u").Append((int)(short)c).Append('?');
				}
				else
				{
					rtf.Append(c);
				}
			}
		}
	}
}
