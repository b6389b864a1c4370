/*
 * Entry kinds passed to IHealthRecord.Find to pick entries and exposed by
 * IHealthRecordEntryIdentifier.EntryType; an unset value reads as Document.
 */
namespace Dorrezo.Communication.Data
{
	/// <summary>
	/// Health record entry types.
	/// </summary>
	public enum HealthRecordEntryType
	{
		Document = 0,

		/// <summary>
		/// Shares value 0 with Document, so the two compare equal and ToString prints only one of
		/// the names.
		/// </summary>
		DocumentInfo = 0,

		Allergy = 1,

		BloodPressure = 2,

		Diagnosis = 3,

		Medication = 4,

		RiskFactor = 5,

		Link = 6,

		WeightHeight = 7,

		Medications = 8,

		AllergyObservation = 9,

		Vaccination = 10,

		Temparature = 11,

		Unknown = 12,

		Any = 13,

		VitalSigns = 14,

		Additional = 15,

		Study = 16,

		TreatmentActivity = 17,

		VitalSignRiskFactor = 18,

		Vital = 19,

		Assesment = 20,

		FirstRiskAssessment = 21
	}
}
