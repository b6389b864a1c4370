#region Namespaces

using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// Xml parser for parsing button.
	/// </summary>
	public class ButtonXmlParser : FormElementXmlParser<Button>
	{
		/// <summary>
		/// Created once in the constructor and reused for every button parsed by this instance.
		/// </summary>
		private readonly AttachmentXmlParser _AttachmentXmlParser;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ButtonXmlParser()
			: base("IButton")
		{
			_AttachmentXmlParser = new AttachmentXmlParser();
		}

		/// <summary>
		/// Hook to allow derived classes to provide the instance.
		/// </summary>
		/// <param name="name">Instance name.</param>
		/// <returns>New instance.</returns>
		protected override Button CreateInstance(string name)
		{
			return new Button(name);
		}

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<Button> OnParseInternal(XPathNavigator navigator)
		{
			// The base builds the Button with the shared element properties; the reads below add
			// the button-specific ones.
			ParserResult<Button> result = base.OnParseInternal(navigator);

			Button button = result.Result;

			// The style is read as a Windows Forms FlatStyle, Standard when the node is absent.
			button.Style = new EnumXmlParser<System.Windows.Forms.FlatStyle>().Parse("Style", navigator, System.Windows.Forms.FlatStyle.Standard);
			button.Text = StringParser.Parse("Text", navigator, string.Empty);
			button.Image = ImageParser.Parse("Image", navigator, null);
			// Image and text are both centred unless the XML sets an alignment.
			button.ImageAlign = new EnumXmlParser<System.Drawing.ContentAlignment>().Parse("ImageAlign", navigator, System.Drawing.ContentAlignment.MiddleCenter);
			button.TextAlign = new EnumXmlParser<System.Drawing.ContentAlignment>().Parse("TextAlign", navigator, System.Drawing.ContentAlignment.MiddleCenter);
			// Attachment stays null when the XML has no Attachment node.
			button.Attachment = _AttachmentXmlParser.Parse("Attachment", navigator, null);

			return result;
		}
	}
}
