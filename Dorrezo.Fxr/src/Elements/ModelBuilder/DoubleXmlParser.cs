#region Namespaces
using System.Globalization;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// A double xml parser.
	/// </summary>
	public class DoubleXmlParser : AbstractXmlParser<double>
	{
		/// <summary>
		/// Hook for derived classes, which is where the parsing takes place.
		/// Do not raise the Parsed event from here unless fail.
		/// </summary>
		/// <param name="navigator">XPath navigator.</param>
		/// <returns></returns>
		protected override ParserResult<double> OnParseInternal(XPathNavigator navigator)
		{
			ParserResult<double> result = null;

			double value;

			// Invariant culture with NumberStyles.Float, so "1.5" and "1e3" parse, while "1,5"
			// fails on every machine.
			if (double.TryParse(navigator.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				result = new ParserResult<double>(value);
			else
				result = ParserResult<double>.Fail(SR.UnableToParseDoubleValue);

			return result;
		}
	}
}
