namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
	/// <summary>
	/// Source of the TimeSchedule entry in the TakingPlan container
	/// </summary>
	public enum Source
	{
		/// <summary>
		/// No Source
		/// </summary>
		None = 0,

		/// <summary>
		/// Prescription
		/// </summary>
		Prescription = 1,

		/// <summary>
		/// ContinuousMedication
		/// </summary>
		ContinuousMedication = 2,

		/// <summary>
		/// EmergencyMedication
		/// </summary>
		EmergencyMedication = 3,

		/// <summary>Picked from the drug database.</summary>
		Medicamentendatenbank = 4,

		/// <summary>Picked from the practice's own list (formulary).</summary>
		LocalDB = 5,

		/// <summary>Entered otherwise.</summary>
		Sonstiges = 6,

		/// <summary>From the system protocol (the patient module's plan import, field 412).</summary>
		Systemprotokol = 7
	}

	/// <summary>
	/// Unit of the TimeSchedule entry in the TakingPlan container
	/// </summary>
	public enum Unit
	{
		/// <summary>
		/// No unit
		/// </summary>
		None = 0,

		/// <summary>
		/// Centimeter
		/// </summary>
		CM = 1,

		/// <summary>
		/// Gram
		/// </summary>
		G = 2,

		/// <summary>
		/// Kilogram
		/// </summary>
		KG = 3,

		/// <summary>
		/// Liter
		/// </summary>
		L = 4,

		/// <summary>
		/// Meter
		/// </summary>
		M = 5,

		/// <summary>
		/// Milligram
		/// </summary>
		MG = 6,

		/// <summary>
		/// Milliliter
		/// </summary>
		ML = 7,

		/// <summary>
		/// Pieces
		/// </summary>
		P = 8,

		/// <summary>
		/// Pieces
		/// </summary>
		ST = 9,

		/// <summary>
		/// Microgram
		/// </summary>
		UG = 10,

		/// <summary>
		/// Package. 
		/// Value is "E"
		/// </summary>
		EL = 11,

		/// <summary>
		/// Unit value is "E"
		/// </summary>
		IE = 12,

		// Package units the patient module's medication import maps its "du" codes to, which no
		// unit above names.
		MRE = 13,
		FTA = 14,
		AET = 15,
		MTK = 16,
		MHE = 17,
		SHT = 18,
		PER = 19,
	}

	/// <summary>
	/// RepetitionAdvice of the TakingPlan container
	/// </summary>
	public enum RepetitionAdvice
	{
		/// <summary>
		/// Empty
		/// </summary>
		Empty = 0,

		/// <summary>
		/// Every day
		/// </summary>
		Daily = 1,

		/// <summary>
		/// Every second day
		/// </summary>
		SecondDay = 2,

		/// <summary>
		/// Every third day
		/// </summary>
		ThirdDay = 3,

		/// <summary>
		/// Every fourth day
		/// </summary>
		FourthDay = 4,

		/// <summary>
		/// Every fifth day
		/// </summary>
		FifthDay = 5,

		/// <summary>
		/// Every sixth day
		/// </summary>
		SixthDay = 6,

		/// <summary>
		/// Every seventh day
		/// </summary>
		Weekly = 7,

		/// <summary>
		/// Every second week (Every 14th day)
		/// </summary>
		SecondWeek = 14,

		/// <summary>
		/// Every third week (Every 21th day)
		/// </summary>
		ThirdWeek = 21,

		/// <summary>
		/// Every fourth week (Every 28th day)
		/// </summary>
		FourthWeek = 28,

		/// <summary>
		/// Whenever necessary
		/// </summary>
		WhenNecessary = 99
	}

	/// <summary>
	/// Result of calling of a CareInformatics service.
	/// </summary>
	public enum ResultCode
	{
		/// <summary>
		/// No result.
		/// </summary>
		None = 0,

		/// <summary>
		/// Execution succeeded.
		/// </summary>
		Succeeded = 1,

		/// <summary>
		/// Invalid request.
		/// </summary>
		InvalidRequest = 2,

		/// <summary>
		/// Unhandled exception during service execution.
		/// </summary>
		UnhandledException = 3,

		/// <summary>
		/// No result returned.
		/// </summary>
		NoResult = 4,

		/// <summary>The user cancelled (the taking plan view's deletion question).</summary>
		Cancel = 5,

		/// <summary>The user declined; nothing was changed.</summary>
		Warning = 6
	}
}
