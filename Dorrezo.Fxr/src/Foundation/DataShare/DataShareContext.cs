namespace Dorrezo.Fxr.Foundation.DataShare
{
	/// <summary>
	/// Used to represent the values, identified by strings, passed to an receiver.
	/// </summary>
	public class DataShareContext : KeyedDataContainer
	{
		/// <summary>
		/// Checks whether the context contains the data <paramref name="key"/>.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool Contains(string key)
		{
			// A key whose stored value is null counts as absent.
			return GetData(key) != null;
		}
	}
}
