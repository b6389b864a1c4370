namespace Dorrezo.Evlerio.Client.Information
{
	/// <summary>
	/// Persistent messages stay until they are removed; Time messages are meant to expire.
	/// </summary>
	public enum StatusInformationState
	{
		None,
		Persistent,
		Time,
		// A new, unread information (100's service).
		New
	}
}
