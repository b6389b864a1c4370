namespace Dorrezo.Evlerio.DataExchange.Names
{
	/// <summary>
	/// Attribute names of the XML an xDT import produces: each element carries the field value and
	/// the source line it came from.
	/// </summary>
	internal static class XmlNames
	{
		internal const string Value = "value";
		internal const string LineNumber = "lineNumber";
	}
}
