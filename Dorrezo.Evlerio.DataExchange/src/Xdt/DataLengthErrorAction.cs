namespace Dorrezo.Evlerio.DataExchange.Xdt
{
	/// <summary>
	/// What the reader does with a line whose length field does not match its data; set by the
	/// mapping definition ("error", "log", "ignore").
	/// </summary>
	internal enum DataLengthErrorAction
	{
		Error,
		Log,
		Ignore,
	}
}
