/*
 * Maps system entry types onto two other classifications: a HealthRecordEntryType and a LifeSensor
 * document type string. Both mappings are plain switches with a fallback, so an unlisted
 * SystemEntryType never throws. It becomes Document in the first mapping and an empty string in
 * the second.
 */
using System;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common;

namespace Dorrezo.Communication.Data
{
    public static class SystemEntryTypeExtension
    {
        /// <summary>
        /// Create a PHR HealthRecordEntryType from a SystemEntryType
        /// </summary>
        public static HealthRecordEntryType ToHealthRecordEntryType(this SystemEntryType sysEntryType)
        {
            HealthRecordEntryType type;

            switch (sysEntryType)
            {
                case SystemEntryType.BillingInvoice:
                case SystemEntryType.Doctorsletter:
                case SystemEntryType.ComprehensiveLetter:
                    type = HealthRecordEntryType.Document;
                    break;
                // PhysicianSevereRisk yields Diagnosis, not HealthRecordEntryType.RiskFactor.
                case SystemEntryType.Diagnosis:
                case SystemEntryType.PhysicianSevereRisk:
                    type = HealthRecordEntryType.Diagnosis;
                    break;
                // Six kinds map to Medication, and Intolerance is one of them; only
                // AllergyIntolerance yields AllergyObservation. For example,
                // SystemEntryType.Intolerance gives HealthRecordEntryType.Medication.
                case SystemEntryType.Prescription:
                case SystemEntryType.ActiveSubstance:
                case SystemEntryType.Intolerance:
                case SystemEntryType.Dispense:
                case SystemEntryType.DispenseProtocol:
                case SystemEntryType.Submitted:
                    type = HealthRecordEntryType.Medication;
                    break;
                case SystemEntryType.Vaccination:
                    type = HealthRecordEntryType.Vaccination;
                    break;
                case SystemEntryType.AllergyIntolerance:
                    type = HealthRecordEntryType.AllergyObservation;
                    break;
                default:
                    type = HealthRecordEntryType.Document;
                    break;
            }

            return type;
        }
        /// <summary>
        /// Create a LifeSensor DocumentType from a SystemEntryType
        /// </summary>
        public static String ToLifeSensorDocumentType(this SystemEntryType sysEntryType)
        {
            String docType;

            switch (sysEntryType)
            {
                case SystemEntryType.Doctorsletter:
                    docType = "1.14";
                    break;
                case SystemEntryType.ComprehensiveLetter:
                    docType = "generalfinding";
                    break;
                // Every other type, Diagnosis or Prescription for example, yields an empty string.
                // An empty result means this mapping defines no LifeSensor document type for that
                // entry.
                default:
                    docType = "";
                    break;
            }
            return docType;
        }
    }
}
