/*
 * Turns a link node into a Link. The form-element base, built with the "ILink" key, parses the
 * common element data and obtains the instance through CreateInstance. This class then reads the
 * link-specific properties from named children, each with a type-specific parser. Link action and
 * link area use composite parsers held as fields, while each enum-valued property builds a new
 * enum parser on every call.
 */
#region Namespaces
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// A link xml parser.
	/// </summary>
	public class LinkXmlParser : FormElementXmlParser<Link>
	{
		#region Allocantion and Deallocation

		/// <summary>
		/// Constructor.
		/// </summary>
		public LinkXmlParser()
			: base("ILink")
		{
		}

		#endregion

		#region AbstractXmlParser Implementation

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<Link> OnParseInternal(XPathNavigator navigator)
		{
			// The base call must come first, since it supplies the Link from CreateInstance that
			// the lines below fill in. Every property is set on result.Result, so the same result
			// object is returned.
			ParserResult<Link> result = base.OnParseInternal(navigator);

			Link link = result.Result;

			// The action parser reads LinkActionType and Content children and asks
			// LinkActionFactory for the action object; null is passed as the default.
			link.LinkAction = _LinkActionTypeParser.Parse(_LinkAction, navigator, null);
			// The four link colours are parsed with no default argument, unlike the other
			// properties.
			link.ActiveLinkColor = ColorParser.Parse(_ActiveLinkColor, navigator);
			link.BorderStyle = new LinkBorderStyleXmlParser().Parse(_BorderStyle, navigator, BorderStyle.None);
			link.DisabledLinkColor = ColorParser.Parse(_DisabledLinkColor, navigator);
			link.LinkColor = ColorParser.Parse(_LinkColor, navigator);
			link.Image = ImageParser.Parse(_Image, navigator, null);
			link.ImageAlign = new LinkContentAlignmentXmlParser().Parse(_ImageAlign, navigator, ContentAlignment.TopLeft);
			link.VisitedLinkColor = ColorParser.Parse(_VisitedLinkColor, navigator);
			link.LinkBehavior = new LinkLinkBehaviorXmlParser().Parse(_LinkBehavior, navigator, LinkBehavior.SystemDefault);
			// The area parser reads Start and Length as ints into a LinkArea. The default passed
			// is LinkArea's zero value, start 0 and length 0.
			link.LinkArea = _LinkAreaTypeParser.Parse(_LinkArea, navigator, default(global::System.Windows.Forms.LinkArea));
			link.Text = StringParser.Parse(_TextPropertyName, navigator, string.Empty);
			link.TextAlign = new EnumXmlParser<ContentAlignment>().Parse(_TextAlignPropertyName, navigator, ContentAlignment.TopLeft);
			link.BackgroundImage = ImageParser.Parse(_BackgroundImage, navigator, null);
			link.BackgroundImageLayout = new ImageLayoutXmlParser().Parse(_BackgroundImageLayout, navigator, ImageLayout.None);
			// The XML child is named EnabledLink, and the default is true.
			link.EnabledLink = BooleanParser.Parse(_LinkEnabled, navigator, true);

			return result;
		}

		#endregion

		/// <summary>
		/// Hook to allow derived classes to provide the instance.
		/// </summary>
		/// <param name="name">Instance name.</param>
		/// <returns>New instance.</returns>
		protected override Link CreateInstance(string name)
		{
			return new Link(name);
		}

		#region Member Variables

		/// <summary>
		/// These are the child names looked up under a link node, each passed as the property name
		/// to its parser.
		/// </summary>
		private const string _LinkAction = "LinkAction";
		private const string _ActiveLinkColor = "ActiveLinkColor";
		private const string _BorderStyle = "BorderStyle";
		private const string _DisabledLinkColor = "DisabledLinkColor";
		private const string _LinkColor = "LinkColor";
		private const string _Image = "Image";
		private const string _ImageAlign = "ImageAlign";
		private const string _VisitedLinkColor = "VisitedLinkColor";
		private const string _LinkBehavior = "LinkBehavior";
		private const string _LinkArea = "LinkArea";
		private const string _TextPropertyName = "Text";
		private const string _TextAlignPropertyName = "TextAlign";
		private const string _BackgroundImageLayout = "BackgroundImageLayout";
		private const string _BackgroundImage = "BackgroundImage";
		private const string _LinkEnabled = "EnabledLink";
		private readonly LinkActionTypeParser _LinkActionTypeParser = new LinkActionTypeParser();
		private readonly LinkAreaTypeParser _LinkAreaTypeParser = new LinkAreaTypeParser();
        private readonly DataShareInfosXmlParser _DataShareParser = new DataShareInfosXmlParser();

		#endregion
	}
}
