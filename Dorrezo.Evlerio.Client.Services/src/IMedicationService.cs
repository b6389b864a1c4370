/*
 * Declares the medication service: continuous medications per patient id, medication categories
 * looked up by user id along with their entries, drug lookups by central number, search windows
 * placed in sub views, prescriptions, and package and substitution data. Package and substitution
 * data follow a two-step path: a GetPackageDataRequest or GetSubstitutionRequest call, either for
 * the actual patient or for a given patient and Schein at a date, returns a request, and a further
 * call takes that request to return results. Eight events report category and continuous
 * medication changes, package prescription requests and saved prescriptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Common.Services;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IMedicationService : IService
    {
        event EventHandler<MedicationCategoryChangedEventArgs> MedicationCategoryAdded;
        event EventHandler<MedicationCategoryChangedEventArgs> MedicationCategoryUpdated;
        event EventHandler<MedicationCategoryChangedEventArgs> MedicationCategoryDeleted;
        event EventHandler<ContinuousMedicationChangedEventArgs> ContinousMedicationAdded;
        event EventHandler<ContinuousMedicationChangedEventArgs> ContinousMedicationUpdated;
        event EventHandler<ContinuousMedicationChangedEventArgs> ContinousMedicationDeleted;
        event EventHandler<Medication.PackagePrescriptionRequestedEventArgs> PackagePrescriptionRequested;
        event EventHandler<PrescriptionSavedEventArgs> PrescriptionSaved;

        /// <summary>
        /// Hält das Fensterobject Fenster, das die MessageBoxen des Durchführunsplanes anzeigen, synchronisiert
        /// und gewährt eine Möglichkeit zum Austausch des Verweises auf das Fenster im Fall eines Threadwechsels.
        /// </summary>
        IWin32Window CurrentWindow { get; set; }
        /// <summary>
        /// Creates from a PharmaceuticalOccurence and a patient id;
        /// FindPharmaceuticalOccurenceByPcn is one way to get such an occurrence.
        /// </summary>
        ContinuousMedication CreateContinuousMedicationForPatient(PharmaceuticalOccurence pharmaceuticalOccurence, Int64 patientID);
        /// <summary>
        /// Returns the record type, not a bool as CheckMedicationCategoryEntryExists does.
        /// </summary>
        ContinuousMedication CheckContinuousMedicationExistsForPatient(string pharmaceuticalCentralNumber, Int64 patientID);
        void DeleteContinousMedication(Int64 continousMedicationID);
        List<ContinuousMedication> FindContinuousMedicationsByPatientID(Int64 patientID);
        /// <summary>
        /// Four AddNewSearchWindowToSubView overloads exist; this one returns a string while the
        /// others are void, and the next also takes a ready SearchWindow instance.
        /// </summary>
        String AddNewSearchWindowToSubView(SubView subView, string windowKey, String windowCaption, String windowCaptionToolTip,
                                           String windowTab, String windowTabToolTip, bool flySearchWindowOut);
        void AddNewSearchWindowToSubView(Win.SearchWindow searchWindowInstance, SubView subView, string windowKey, String windowCaption, String windowCaptionToolTip,
                                         String windowTab, String windowTabToolTip, bool flySearchWindowOut);
        void UpdateContinuousMedicationListViews();
        List<PharmaceuticalOccurence> ExtractMedicationsFromPrescription(Beo.Forms.FormularContainer prescription);
        /// <summary>
        /// isDiGA defaults to false; since the default sits on the interface, it applies when the
        /// method is called through IMedicationService.
        /// </summary>
        PharmaceuticalOccurence FindPharmaceuticalOccurenceByPcn(string pcn, bool isDiGA = false);
        /// <summary>
        /// Looks up by a PackageDataRequest, the type the GetPackageDataRequest calls return.
        /// </summary>
        PharmaceuticalOccurence FindPharmaceuticalOccurenceByPcn(PackageDataRequest r);
        List<MedicationCategory> FindMedicationCategoriesByEvlerioUserID(long evlerioUserID);
        void CreateMedicationCategory(MedicationCategory medicationCategory);
        void UpdateMedicationCategory(MedicationCategory medicationCategory);
        void DeleteMedicationCategory(MedicationCategory medicationCategory, bool deep);
        List<MedicationCategoryEntry> FindMedicationCategoryEntriesByCategoryID(Int64 medicationCategoryID);
        void CreateMedicationCategoryEntry(MedicationCategoryEntry entry);
        void DeleteMedicationCategoryEntry(MedicationCategoryEntry entry);
        void UpdateContinuousMedication(ContinuousMedication continuousMedication);
        bool CheckMedicationCategoryEntryExists(Int64 medicationCategoryID, string pharmaceuticalCentralNumber);
        /// <summary>
        /// These two overloads take a key or sub view key with a flyout flag, but no captions or
        /// tooltips.
        /// </summary>
        void AddNewSearchWindowToSubView(SubView subView, string key, bool flySearchWindowOut);
        void AddNewSearchWindowToSubView(string subViewKey, bool forceFlyout);
        /// <summary>
        /// This void overload searches by string into a sub view; the one further down takes a view
        /// key and an untyped request and returns a bool.
        /// </summary>
        void ProcessMedicationSearch(string searchString, SubView subView, bool disableResultsContextMenu);
        void ShowMedicamentDetailsFormModal(string pcn, IWin32Window owner);
        Medication.CreatePrescriptionResponse CreatePrescription(Medication.CreatePrescriptionRequest request);
        void HidePrescriptionData(HidePrescriptionDataRequest req);


        bool ProcessMedicationSearch(string viewKey, object request);
        Medication.CreateContinuousMedicationsResponse CreateContinuousMedications(Medication.CreateContinuousMedicationsRequest request);
        Medication.CreateAMTHOMedicationsResponse CreateAMTHOMedications(Medication.CreateAMTHOMedicationsRequest request);

        /// <summary>
        /// Takes a viewKey like the bool ProcessMedicationSearch overload, plus a layout manager.
        /// </summary>
        bool InitializeMedicationSearch(string viewKey, Layouts.LayoutManagerBase layoutManager);
        PackageDataRequest GetPackageDataRequestForActualPatient(DateTime date);
        PackageDataRequest GetPackageDataRequestForPatient(DateTime date, Patient patient, Beo.ScheinManagement.Schein schein);
        PackageDataResult GetPackageDataFromRequest(PackageDataRequest pdr);
        SubstitutionRequest GetSubstitutionRequestForActualPatient(DateTime date);
        SubstitutionRequest GetSubstitutionRequestForPatient(DateTime date, Patient patient, Beo.ScheinManagement.Schein schein);
        /// <summary>
        /// Both substitution and alternative lookups take one SubstitutionRequest and return
        /// arrays.
        /// </summary>
        SubstitutionResult[] GetSubstitutionDataFromRequest(SubstitutionRequest sr);
        SubstitutionResult[] GetAlternativeDataFromRequest(SubstitutionRequest r);

    }
}
