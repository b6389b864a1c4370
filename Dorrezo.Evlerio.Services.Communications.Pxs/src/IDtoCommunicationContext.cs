namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Defines properties needed for the context of current communication for the communicator.
	/// </summary>
	public interface IDtoCommunicationContext
	{
		/// <summary>
		/// Gets or sets alias of the care receiver(e.g. MDC)
		/// </summary>
		string CareProviderAlias { get; set; }
		/// <summary>
		/// Gets or sets the string for cost center in context.
		/// </summary>
		string CostCenterIdentification { get; set; }
		/// <summary>
		/// Gets or sets the ID of current patient in context.
		/// </summary>
		long CurrentPatientID { get; set; }
		/// <summary>
		/// Gets or sets the ID of current logged user in context
		/// </summary>
		long CurrentUserID { get; set; }
		/// <summary>
		/// Gets or sets host URL (e.g. https://server.example/context)
		/// </summary>
		string HostUrl { get; set; }
		/// <summary>
		/// Gets or sets PHR OIDs
		/// </summary>
		PxsOids PxsOids { get; set; }
		/// <summary>
		/// Gets or sets Pxs password
		/// </summary>
		string PxsSystemAuthentication { get; set; }
		/// <summary>
		/// Gets or sets Pxs username
		/// </summary>
		string PxsSystemUsername { get; set; }
	    /// <summary>
		/// Gets or sets the ID of currently selected care unit in context.
		/// </summary>
		long SelectedCareProviderID { get; set; }
		/// <summary>
		/// Gets or sets the ID of currently selected cost center in context.
		/// </summary>
		long SelectedCostCenterID { get; set; }
		/// <summary>
		/// True if certificates are used for authentication to Pxs instead of Pxs username and password
		/// </summary>
		bool UseCertificate{ get; set; }
	}
}
