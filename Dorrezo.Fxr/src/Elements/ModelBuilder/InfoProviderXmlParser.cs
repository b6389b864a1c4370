#region Namespaces
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// A info provider xml parser.
	/// </summary>
	public class InfoProviderXmlParser : FormElementXmlParser<InfoProvider>
	{
		#region Allocantion and Deallocation

		/// <summary>
		/// Construtor.
		/// </summary>
		public InfoProviderXmlParser()
			: base("IInfoProvider")
		{
		}

		#endregion

		#region FormElementXmlParser Implementation

		/// <summary>
		/// Hook to allow derived classes to provide the instance.
		/// </summary>
		/// <param name="name">Instance name.</param>
		/// <returns>New instance.</returns>
		protected override InfoProvider CreateInstance(string name)
		{
			return new InfoProvider(name);
		}

		#endregion

		#region AbstractXmlParser Implementation

		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<InfoProvider> OnParseInternal(XPathNavigator navigator)
		{
			// The base creates the InfoProvider and reads the common element properties first.
			ParserResult<InfoProvider> result = base.OnParseInternal(navigator);

			InfoProvider ip = result.Result;
			// Without a Style node the info provider appears as a button.
			ip.Style = new InfoProviderStyleXmlParser().Parse(StylePropertyName, navigator, InfoProviderStyle.Button);
			// The pop-up opens at offset 0,0 and is 200 by 100 unless the XML sets these values.
			ip.PopUpOffset = PointParser.Parse(PopUpOffsetPropertyName, navigator, new System.Drawing.Point(0, 0));
			ip.PopUpSize = SizeParser.Parse(PopUpSizePropertyName, navigator, new System.Drawing.Size(200, 100));
			ip.Image = ImageParser.Parse(ImagePropertyName, navigator, null);
			ip.Text = StringParser.Parse(TextPropertyName, navigator, string.Empty);
			// Text and InfoText default to empty strings, never null.
			ip.InfoText = StringParser.Parse(InfoTextPropertyName, navigator, string.Empty);

			return result;
		}

		private const string StylePropertyName = "Style";
		private const string PopUpOffsetPropertyName = "PopUpOffset";
		private const string PopUpSizePropertyName = "PopUpSize";
		private const string ImagePropertyName = "Image";
		private const string InfoTextPropertyName = "InfoText";
		private const string TextPropertyName = "Text";

		#endregion
	}
}
