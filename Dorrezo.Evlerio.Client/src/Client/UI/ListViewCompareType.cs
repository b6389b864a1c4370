using System;

namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// Class of sort types supported by the ListView.	
	/// </summary>
	public enum ListViewCompareType : int
	{
		/// <summary>
		/// Chooses how a column compares values; Custom hands comparison to a
		/// ColumnCompareEventHandler.
		/// </summary>
		None = 0,
		String = 1,
		Integer = 2,
		Float = 3,
		Date = 4,
		Custom = 5
	}
}
