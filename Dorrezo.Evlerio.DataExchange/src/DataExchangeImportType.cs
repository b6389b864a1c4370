namespace Dorrezo.Evlerio.DataExchange
{
	/// <summary>
	/// Which import produced a DataExchangeImportRecord.
	/// </summary>
	public enum DataExchangeImportType
	{
		Undefined,
		Lab,
		DataExchangeManager,
	}
}
