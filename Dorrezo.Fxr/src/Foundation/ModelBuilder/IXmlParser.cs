using System.Xml.XPath;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// Defines a actions that a xmlparser must implement to facilitate loading  from xml instructions.
	/// </summary>
	public interface IXmlParser<T>
	{
		/// <summary>
		/// Parses the specified expected key.
		/// </summary>
		/// <param name="expectedKey">The expected key - the node should have.</param>
		/// <param name="navigator">The navigator to the xml to parse.</param>
		/// <returns>A parsed object</returns>
		T Parse(string expectedKey, XPathNavigator navigator);

		/// <summary>
		/// Returns defaultValue in place of throwing or returning a bare default when the expected
		/// key is absent. The overload without defaultValue has no such fallback.
		/// </summary>
		T Parse(string expectedKey, XPathNavigator navigator, T defaultValue);
	}
}
