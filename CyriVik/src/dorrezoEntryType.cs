namespace CyriVik;

public enum dorrezoEntryType
{
	/// <summary>
	/// Implicit numbering runs from 1 to 18, so adding a member anywhere but the end changes the
	/// values that follow.
	/// </summary>
	dorrezoEntryType_Document = 1,
	dorrezoEntryType_Container,
	dorrezoEntryType_DMPContainer,
	dorrezoEntryType_Allergy,
	dorrezoEntryType_BloodPressure,
	dorrezoEntryType_Diagnosis,
	dorrezoEntryType_Medication,
	dorrezoEntryType_RiskFactor,
	dorrezoEntryType_WeightHeight,
	dorrezoEntryType_Insurance,
	dorrezoEntryType_Observation,
	dorrezoEntryType_ObservationView,
	dorrezoEntryType_Encounter,
	dorrezoEntryType_AllergyObservation,
	dorrezoEntryType_HealthRisk,
	dorrezoEntryType_CalendarEntry,
	dorrezoEntryType_VaccinationEntry,
	dorrezoEntryType_FamilyHistory,
	/// <summary>
	/// No filter: every entry type. Written for this project; FindLinkedEntries names it as its
	/// default, and the numbering above starts at 1, leaving 0 free.
	/// </summary>
	dorrezoEntryAll = 0,
	/// <summary>
	/// Named as the callers in 047/085 name them; none of the values above means the same.
	/// Numbered on from 19.
	/// </summary>
	et_ROOT = 19,
	ENTRY_MEDICALDIARY = 20,
	ENTRY_MEDICALHISTORY = 21,
	ENTRY_ANAMNESIS = 22,
	ENTRY_STUDY = 23,
	ENTRY_TREATMENT = 24,
	dorrezoTypeSocialHistory = 25
}
