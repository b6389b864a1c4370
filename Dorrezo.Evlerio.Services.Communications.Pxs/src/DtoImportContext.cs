using System;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Provides data transfer object used to provide the context of current Pxs import for the communicator.
	/// </summary>
	[Serializable]
	public sealed class DtoImportContext : DtoCommunicationContext, IDtoImportContext
	{
		/// <summary>
		/// Creates a new instance of DtoImportContext with the specified parameters.
		/// </summary>
		/// <param name="communication">Communication with context information</param>
		/// <exception cref="ArgumentNullException">Raised when <paramref name="communication" /> is null</exception>
		public DtoImportContext(ICommunication communication)
			: base(communication)
		{
		}

		/// <summary>
		/// Creates a new instance of DtoImportContext with the specified parameters.
		/// </summary>
		/// <param name="context">Passed in context</param>
		/// <exception cref="ArgumentNullException">Raised when <paramref name="context" /> is null</exception>
		public DtoImportContext(DtoCommunicationContext context)
			: base(context)
		{
		}

		/// <summary>
		/// Gets or sets the last date time of import, to query for new data for this import.
		/// </summary>
		public DateTime ImportTimestamp
		{
			// Returns the default DateTime when unset, so a first import starts with no lower
			// bound other than that default.
			get { return GetDateTimeProperty("ImportTimestamp"); }
			set { SetProperty("ImportTimestamp", value); }
		}
	}
}
