namespace Dorrezo.Evlerio.Client.Information
{
	/// <summary>
	/// All is the filter value for every category, not a category a message belongs to.
	/// </summary>
	public enum StatusInformationType
	{
		All,
		User,
		Patient,
		CareProvider,
		CostCenter,
		GeneralWarning,
		GeneralError,
		// The cross check 100's service reports.
		HausarztPlusCrossCheck
	}
}
