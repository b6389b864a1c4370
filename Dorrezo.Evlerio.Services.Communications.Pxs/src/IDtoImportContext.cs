using System;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Defines properties needed for the context of current import for the communicator.
	/// </summary>
	public interface IDtoImportContext : IDtoCommunicationContext
	{
		/// <summary>
		/// Gets or sets the last date time of import, to query for new data for this import.
		/// </summary>
		DateTime ImportTimestamp { get; set; }
	}
}
