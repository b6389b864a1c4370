namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
	/// <summary>
	/// The possible band types.
    /// No Band = 0
    /// PackageEq = 1
    /// PackageSubst = 2
    /// Atc = 3
	/// </summary>
	public enum BandType
	{
		/// <summary>
		/// No specialization
		/// </summary>
		None = 0,

		/// <summary>
		/// Package Equivalence
		/// </summary>
		PackageEq = 1,

		/// <summary>
		/// Package Substitution
		/// </summary>
		PackageSubst = 2,

		/// <summary>
		/// ATC Substitution
		/// </summary>
		ATC = 3
	}
}
