using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Class containing data of a patient to be analyzed.
    /// </summary>
    [DebuggerDisplay("VerifierData -> CostCenterId: {CostCenterId}, BSNR: {BSNR}, KVRegion: {KVRegion}, QuarterYear: {QuarterYear}")]
    public class VerifierData
    {
        /// <summary>
        /// CostCenterId of the patient.
        /// </summary>
        public long CostCenterId
        {
            get;
            set;
        }

        /// <summary>
        /// Betriebsstätten-Nummer.
        /// </summary>
        public string BSNR
        {
            get;
            set;
        }

        /// <summary>
        /// Kassenärztliche-Vereinigungs-Region.
        /// </summary>
        public long KVRegion
        {
            get;
            set;
        }

        /// <summary>
        /// Care provider data.
        /// </summary>
        public VerifierCareProvider CareProvider
        {
            get;
            set;
        }

        /// <summary>
        /// Contract data.
        /// </summary>
        public VerifierContract Contract
        {
            get;
            set;
        }

        /// <summary>
        /// IK data provider.
        /// </summary>
        public IHealthInsuranceDataProvider HealthInsuranceDataProvider
        {
            get;
            set;
        }

        /// <summary>
        /// List of patients to check.
        /// </summary>
        public List<VerifierPatient> Patients
        {
            // May be null; each lookup below checks for that before looping.
            get;
            set;
        }

        /// <summary>
        /// Quarter of the data to be analyzed.
        /// </summary>
        public int Quarter
        {
            get;
            set;
        }

        /// <summary>
        /// Quarter year of the data to be analyzed.
        /// </summary>
        public int QuarterYear
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the verification took place in the core.
        /// </summary>
        public bool RequestedByCore
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a list of the general verification errors for a specified patient.
        /// </summary>
        /// <param name="patientId">id of the patient.</param>
        public List<VerifierError> GetGeneralVerificationErrors(string patientId)
        {
            // Always returns a list, which is empty when nothing matches.
            var errors = new List<VerifierError>(); 
            if (Patients != null)
            {
                foreach (VerifierPatient patient in Patients)
                {
                    if (patient.PatientId == patientId)
                    {
                        // General errors are those without a LeistungId, whether null or empty.
                        if (patient.Errors != null)
                        {
                            errors.AddRange(
                                patient.Errors.FindAll(x => string.IsNullOrEmpty(x.LeistungId))
                                );
                        }
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Gets a list of the verification errors for a specified service.
        /// </summary>
        /// <param name="leistungId">id of Leistung.</param>
        public List<VerifierError> GetVerificationErrorsForLeistung(string leistungId)
        {
            // Searches every patient, since the service id is not scoped to one patient.
            var errors = new List<VerifierError>();
            if (Patients != null)
            {
                foreach (VerifierPatient patient in Patients)
                {
                    if (patient.Errors != null)
                    {
                        foreach (VerifierError error in patient.Errors)
                        {
                            if (!string.IsNullOrEmpty(error.LeistungId))
                            {
                                if (error.LeistungId == leistungId)
                                {
                                    errors.Add(error);
                                }
                            }
                        }
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Verifies whether a specified service has a verification substitution or not.
        /// </summary>
        /// <param name="leistungId">id of Leistung.</param>
        public bool HasVerificationSubstitutionsForLeistung(string leistungId)
        {
            // True only for a service whose code was actually replaced, meaning OriginalCypher is
            // set and differs from the current code.
            VerifierLeistung verifierLeistung = GetVerificationSubstitutionsForLeistung(leistungId);
            return verifierLeistung != null;
        }

        /// <summary>
        /// Gets a specified service with verification substitution.
        /// </summary>
        /// <param name="leistungId">id of Leistung.</param>
        public VerifierLeistung GetVerificationSubstitutionsForLeistung(string leistungId)
        {
            VerifierLeistung verifierLeistung = null;
            if (Patients != null)
            {
                foreach (VerifierPatient patient in Patients)
                {
                    if (patient.Leistungen != null)
                    {
                        foreach (VerifierLeistung leistung in patient.Leistungen)
                        {
                            if (!string.IsNullOrEmpty(leistung.P4mLeistungID))
                            {
                                if (leistung.P4mLeistungID.Equals(leistungId))
                                {
                                    if (leistung.CypherSubstituted == true)
                                    {
                                        verifierLeistung = leistung;
                                        // This break leaves only the inner loop, so later patients
                                        // are still scanned and a later match overwrites an
                                        // earlier one.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return verifierLeistung;
        }
    }
}
