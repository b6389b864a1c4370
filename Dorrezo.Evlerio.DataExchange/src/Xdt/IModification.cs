namespace Dorrezo.Evlerio.DataExchange.Xdt
{
	/// <summary>
	/// Rewrites the field names and values read from an xDT source before they are mapped
	/// (character set conversion, links to files, plugin rewriting).
	/// </summary>
	public interface IModification
	{
		string ModifyField(string field);

		string ModifyValue(string value);
	}
}
