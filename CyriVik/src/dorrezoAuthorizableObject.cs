/*
 * Numbers the kinds of record data that can be authorized, from the overview and emergency data to
 * doctor visits, as 25 consecutive values running from 1 to 25.
 */
namespace CyriVik;

public enum dorrezoAuthorizableObject
{
	/// <summary>
	/// No member has the value 0, so a default-initialized field of this type holds no named kind.
	/// </summary>
	dorrezoAuthorizableObject_Overview = 1,
	dorrezoAuthorizableObject_EmergencyData = 2,
	dorrezoAuthorizableObject_ImageData = 3,
	dorrezoAuthorizableObject_Allergies = 4,
	dorrezoAuthorizableObject_BloodPressurePulse = 5,
	dorrezoAuthorizableObject_Diagnose = 6,
	dorrezoAuthorizableObject_Medication = 7,
	dorrezoAuthorizableObject_RiskFactor = 8,
	dorrezoAuthorizableObject_BloodTransfusion = 9,
	dorrezoAuthorizableObject_BloodGroup = 10,
	dorrezoAuthorizableObject_CareActionPlan = 11,
	dorrezoAuthorizableObject_Case = 12,
	dorrezoAuthorizableObject_Glucose = 13,
	dorrezoAuthorizableObject_Hospitalization = 14,
	dorrezoAuthorizableObject_Vaccination = 15,
	dorrezoAuthorizableObject_Implants = 16,
	dorrezoAuthorizableObject_Insurance = 17,
	dorrezoAuthorizableObject_LabReport = 18,
	dorrezoAuthorizableObject_LastWill = 19,
	dorrezoAuthorizableObject_Procedure = 20,
	dorrezoAuthorizableObject_Symptom = 21,
	dorrezoAuthorizableObject_Temperature = 22,
	dorrezoAuthorizableObject_WeightHeight = 23,
	dorrezoAuthorizableObject_Test = 24,
	dorrezoAuthorizableObject_DoctorVisit = 25
}
