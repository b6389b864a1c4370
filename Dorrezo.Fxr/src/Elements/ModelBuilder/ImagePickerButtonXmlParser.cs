/*
 * Builds an ImagePickerButton from the node the navigator is on. Each of seven properties is read
 * under a fixed child name by its own typed parser, and every call is given a default value.
 * Unlike the form-element parsers, this class creates the instance itself with no instance name
 * and calls no base parse step first, so the result holds only these seven properties.
 */
#region Namespaces

using System.Drawing;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	///     An image picker button xml parser.
	/// </summary>
	public sealed class ImagePickerButtonXmlParser : AbstractXmlParser<ImagePickerButton>
	{
		/// <summary>
		/// These are the fallback values passed to the parse calls below. They are fields of the
		/// parser object, so every parse run through one parser object passes the same Font
		/// instance as its font default.
		/// </summary>
		private readonly Size _DefaultSize = new Size(30, 14);
		private readonly Font _DefaultFont = new Font("Courier New", 8f, FontStyle.Regular);
		private readonly Color _DefaultForeColor = Color.Black;
		private readonly Color _DefaultBackColor = Color.LightGray;
		private const ContentAlignment _DefaultAlign = ContentAlignment.BottomLeft;
		private const ImagePickerButtonVisibility _DefaultVisible = ImagePickerButtonVisibility.OnMouseOver;
		private const string _DefaulText = "...";

		/// <summary>
		/// There is one parser per value type. Each is created once along with this parser and
		/// reused on every call to OnParseInternal; the two colour properties share _ColorParser.
		/// </summary>
		private readonly IXmlParser<Font> _FontParser = new FontXmlParser();
		private readonly IXmlParser<Color> _ColorParser = new ColorXmlParser();
		private readonly IXmlParser<Size> _SizeParser = new SizeXmlParser();
		private readonly IXmlParser<string> _StringParser = new StringXmlParser();
		private readonly IXmlParser<ContentAlignment> _AlignParser = new ContentAlignmentXmlParser();
		private readonly IXmlParser<ImagePickerButtonVisibility> _VisibilityParser = new ImagePickerButtonVisibilityXmlParser();

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<ImagePickerButton> OnParseInternal(XPathNavigator navigator)
		{
			var ib = new ImagePickerButton();
			var r = new ParserResult<ImagePickerButton>(ib);

			// ImagePickerButtonVisibilityXmlParser is an enum parser over
			// ImagePickerButtonVisibility, so this child is read as an enum member name, with
			// OnMouseOver as the default.
			ib.Visible = _VisibilityParser.Parse(VisiblePropertyName, navigator, ImagePickerButtonVisibility.OnMouseOver);
			ib.Font = _FontParser.Parse(FontPropertyName, navigator, _DefaultFont);
			ib.ForeColor = _ColorParser.Parse(ForeColorPropertyName, navigator, _DefaultForeColor);
			ib.BackColor = _ColorParser.Parse(BackColorPropertyName, navigator, _DefaultBackColor);
			ib.Size = _SizeParser.Parse(SizePropertyName, navigator, _DefaultSize);
			ib.Text = _StringParser.Parse(TextPropertyName, navigator, _DefaulText);
			ib.Align = _AlignParser.Parse(AlignPropertyName, navigator, ContentAlignment.BottomLeft);

			return r;
		}

		/// <summary>
		/// These are the child names looked up under the image picker button node, one per property
		/// set above.
		/// </summary>
		private const string VisiblePropertyName = "Visible";
		private const string FontPropertyName = "Font";
		private const string ForeColorPropertyName = "ForeColor";
		private const string BackColorPropertyName = "BackColor";
		private const string SizePropertyName = "Size";
		private const string TextPropertyName = "Text";
		private const string AlignPropertyName = "Align";
	}
}
