#region Namespaces
using System.Globalization;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// A float xml parser.
	/// </summary>
	public class FloatXmlParser : AbstractXmlParser<float>
	{
		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<float> OnParseInternal(XPathNavigator navigator)
		{
			ParserResult<float> result = null;

			float value;

			// Invariant culture with NumberStyles.Float: "0.25" parses regardless of locale, while
			// "0,25" fails.
			if (float.TryParse(navigator.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				result = new ParserResult<float>(value);
			else
				result = ParserResult<float>.Fail(SR.UnableToParseFloatValue);

			return result;
		}
	}
}
