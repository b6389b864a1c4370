namespace Dorrezo.Communication.Data
{
	/// <summary>
	/// Unknown is 0, so an unset value means unspecified.
	/// </summary>
	public enum DiagnosisType
	{
		/// <summary>
		/// Unspecified or unknown type.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Admission diagnosis
		/// </summary>
		ADMDX = 1,

		/// <summary>
		/// Discharge diagnosis.
		/// </summary>
		DISDX = 2,

		/// <summary>
		/// Diagnosis contributing to the death of a patient.
		/// </summary>
		FRGDX = 3,

		/// <summary>
		/// Intervening condition.
		/// </summary>
		INTDX = 4,

		/// <summary>
		/// Order diagnosis
		/// </summary>
		ORDDX = 5
	}
}
