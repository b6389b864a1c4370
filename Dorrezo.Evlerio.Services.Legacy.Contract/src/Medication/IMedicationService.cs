/*
 * Declares the SOAP contract for medication data: a patient's continuous medications, user-owned
 * medication categories whose entries are keyed by category id and a pharmaceutical central
 * number, and a patient's prescriptions. Creating and updating continuous medications goes through
 * a PatientRecordEntry, while categories and entries are passed as their own types.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ServiceModel;

using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Common.Collections;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Medication
{
    /// <summary>
    /// Unlike the Leistung and Sdkv bindings, this binding claims no WS-I profile conformance.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name = "MedicationServiceBinding", Namespace = "http://services.example/p4m", ConformsTo = System.Web.Services.WsiProfiles.None, EmitConformanceClaims = true)]
    public interface IMedicationService : IDisposable
    {

        /// <summary>
        /// Returns a ContinuousMedication rather than a bool, unlike
        /// CheckMedicationCategoryEntryExists, so callers get the matching record from the same
        /// call.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        ContinuousMedication CheckContinuousMedicationExistsForPatient(string pharmaceuticalCentralNumber, long patientID);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteMedicationCategory(MedicationCategory medicationCategory, bool deep);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteContinousMedication(long continousMedicationID);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteMedicationCategoryEntry(MedicationCategoryEntry entry);

        [System.Web.Services.WebMethodAttribute()]
        ContinuousMedication FindContinuousMedicationByID(long continuousMedicationID);

        [System.Web.Services.WebMethodAttribute()]
        ContinuousMedication[] FindContinuousMedicationsByPatientID(long patientID);

        /// <summary>
        /// SOAP cannot tell overloaded methods apart, so this overload is published under its own
        /// message name; each of the four intake-date bounds is nullable and set independently.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName = "FindContinuousMedicationsByPatientIdExt")]
        ContinuousMedication[] FindContinuousMedicationsByPatientID(long patientID, DateTime? minIntakeStartDate, DateTime? maxIntakeStartDate, DateTime? minIntakeEndDate, DateTime? maxIntakeEndDate);

        [System.Web.Services.WebMethodAttribute()]
        MedicationCategory[] FindMedicationCategoriesByEvlerioUserID(long evlerioUserID);

        [System.Web.Services.WebMethodAttribute()]
        MedicationCategoryEntry[] FindMedicationCategoryEntriesByCategoryID(long medicationCategoryID);

        /// <summary>
        /// Both create methods return an object of the type sent in; over SOAP this is a new
        /// deserialized instance, so callers should use it in place of the one they passed.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        MedicationCategory CreateMedicationCategory(MedicationCategory medicationCategory);

        [System.Web.Services.WebMethodAttribute()]
        MedicationCategoryEntry CreateMedicationCategoryEntry(MedicationCategoryEntry entry);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateContinuousMedication(PatientRecordEntry entry);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateMedicationCategory(MedicationCategory medicationCategory);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateMedicationCategoryEntry(MedicationCategoryEntry medicationCategoryEntry);

        [System.Web.Services.WebMethodAttribute()]
        PatientRecordEntry CreateContinuousMedicationForPatient(PatientRecordEntry entry);

        /// <summary>
        /// Prescriptions come back keyed by long inside a DictionaryWrapper, because XmlSerializer
        /// cannot serialize a type that implements IDictionary.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        DictionaryWrapper<long, FormularContainer> FindPrescriptionsByPatientID(long patientID);

        [System.Web.Services.WebMethodAttribute()]
        MedicationCategoryEntry FindMedicationCategoryEntry(long medicationCategoryID, string pharmaceuticalCentralNumber);

        [System.Web.Services.WebMethodAttribute()]
        bool CheckMedicationCategoryEntryExists(long medicationCategoryID, string pharmaceuticalCentralNumber);
    }
}
