/*
 * Bundles the read-only data a medication service call needs about the current patient, care
 * provider, cost center, user, contracts and prescription options, together with a reference date
 * and a special request type. It is disposable, so whoever creates it is responsible for releasing
 * it.
 */
using System;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    internal interface IMedicationServiceContext : IDisposable
    {
        long PatientID { get; }
        bool PatientIsGkvInsured { get; }

        Patient Patient { get; }

        SpecialRequestType SpecialRequest { get; }

        long CareProviderID { get; }

        long CostCenterID { get; }

        long UserID { get; }

        GenderDef PatientGender { get; }
        string[] ContractNames { get; }

        int[] ContractPatientAges { get; }

        DateTime ReferenceDate { get; }

        string IK { get; }

        PrescriptionOptions PrescriptionOptions { get; }

        bool IsHAPlusClient { get; }

        /// <summary>
        /// Nullable, unlike CareProviderID, so a contract care provider may be absent.
        /// </summary>
        long? ContractCareProviderID { get; }

		string CurrentSubViewKey { get; }
    }
}
