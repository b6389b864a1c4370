/*
 * Runs the HausarztPlus plausibility checks for one patient of a VerifierData batch, reports
 * failures through the inherited ReportError and returns a VerifyStatus. Check chains three
 * checks: the base check, the patient check (insurance, personal and care-provider data,
 * diagnoses, dummy Leistung) and the Leistungen check. It repeats all three while the result is
 * RESTART. The Leistungen check fills shared fields in a fixed order: historic Leistungen merged
 * with the current ones, a validation context holding them, the verifiers from the factory, then
 * one run per verifier. Errors for Ziffern on a contract-specific or the "All" whitelist become
 * warnings before they are reported.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Services;
using Dorrezo.Common.Validation;


namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
{
    /// <summary>
    /// Verifier implementation for HausarztPlus contract.
    /// </summary>
    public class GeneralVerifier : AbstractVerifier
    {
        /// <summary>
        /// string for which locatization doesn't work. It is not available in the used way for IncoFrameworkBusinessEntries.
        /// Diagnosis-Error - but for anything else.
        /// </summary>
        private string _NoDiagnosis = VerifierResources.Verifier_Hzv_NoDiagnosisMessage;

        /// <summary>
        /// Taken once from the ServiceManager in the constructor; supplies the per-Leistung
        /// verifiers in GetVerifiers.
        /// </summary>
        private readonly ILeistungsVerifierFactory _VerifierFactory;

        /// <summary>
        /// Working state of one CheckLeistungenData pass, rebuilt on every call in the order
        /// history, context, verifiers.
        /// </summary>
        private VerifierHistoricData _HistoricData;
        private ValidationContext _ValidationContext;
        private Verifier<VerifierLeistung>[] _Verifiers;
        /// <summary>
        /// Ziffer whitelist keyed by contract identifying name, plus the key "All" for Ziffern
        /// listed for every contract; loaded lazily and kept for the lifetime of this instance.
        /// </summary>
        private Dictionary<string, List<string>> _zifferWhiteList;

        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralVerifier()
            : base()
        {
            _VerifierFactory = ServiceManager.GetService<ILeistungsVerifierFactory>();
        }

        private void GetHAZiffernWhitelist(bool ForceRefresh)
        {
            // Validate passes false, so the database is read only on the first Validate of this
            // instance.
            if (_zifferWhiteList == null || ForceRefresh)
            {
                using (DbContext dbContext = new DbContext())
                {
                    HausarztPlusDataAccess ha = new HausarztPlusDataAccess(dbContext);
                    _zifferWhiteList = ha.GetHA_ZifferWhitelist(null, null);
                }
            }
        }

        /// <summary>
        /// check the data for Leistungen build using the <see cref="VerifierData"/> object.
        /// </summary>
        /// <param name="verifyStatus"> the status of checking the data. </param>
        /// <returns>the status of checking the data.</returns>
        internal VerifyStatus CheckLeistungenData(VerifyStatus verifyStatus)
        {
            // The steps depend on each other: the context takes the merged history built first,
            // and Validate needs both the context and the verifiers.
            ComposeHistoricDataNeededForValidation();
            CreateAndInitializeValidationContext();
            GetVerifiers();
            Validate();
            // The incoming status is replaced, not combined: the result depends only on the
            // patient's restart flag and error list.
            verifyStatus = CreateValidationResult(); 
                
            return verifyStatus;
        }

        private void ComposeHistoricDataNeededForValidation()
        {
            _HistoricData = new VerifierHistoricData
            {
                Leistungen = new List<VerifierLeistung>()
            };

            // A new list is built, so adding the current Leistungen leaves the patient's own
            // history list unchanged.
            _HistoricData.Leistungen.AddRange(_Patient.HistoricData.Leistungen);

            AddActualLeistungenWhichAreNotContainedAlready();
        }

        private void AddActualLeistungenWhichAreNotContainedAlready() 
        {
            foreach (var leistung in _Leistungen)
            {
                // A current Leistung counts as already present only when both Leistungsziffer and
                // P4mLeistungID match; e.g. a history holding ("A", "7") skips a current ("A",
                // "7") but adds ("A", "8").
                if (_HistoricData.Leistungen.Find(x => (x.Leistungsziffer == leistung.Leistungsziffer
                                                        && x.P4mLeistungID == leistung.P4mLeistungID)) == null)
                {
                    _HistoricData.Leistungen.Add(leistung);
                }
            }
        }

        private void CreateAndInitializeValidationContext()
        {
            // A new context is made per pass, so objects from an earlier pass are not carried
            // over.
            _ValidationContext = new ValidationContext();
            _ValidationContext.Add(_Patient);
            _ValidationContext.Add(_HistoricData);
            _ValidationContext.Add(_Data.Contract);
            _ValidationContext.Add(new Quarter((Dorrezo.Evlerio.Beo.Common.QuarterIndex)_Data.Quarter, _Data.QuarterYear));
            _ValidationContext.Add(_CostCenter);
        }

        private void GetVerifiers()
        {
            // Verifier selection depends on contract, fee annex, proxy participation, the current
            // Leistungen and whether the core or the UI asked.
            bool isProxyParticipation = GetPatientParticipationType();
            ValidationCategory category = GetValidationCategory();

            _Verifiers = _VerifierFactory.GetVerifierFor(_Data.Contract.IdentifyingName, _Data.Contract.FeeAnnexIdentifyingName, isProxyParticipation, _Leistungen.ToArray(), category);
        }

        private bool GetPatientParticipationType()
        {
            VerifierPatientParticipation participation = _Patient.PatientParticipations.Find(x => x.ContractIdentifier == _Data.Contract.IdentifyingName);
            // Uses the first participation whose ContractIdentifier equals the contract's
            // identifying name; the patient must have one, since the result is used without a null
            // check.
            return participation.IsProxyParticipation;
        }

        private ValidationCategory GetValidationCategory()
        {
            return _Data.RequestedByCore ? ValidationCategory.HACore : ValidationCategory.HAPlusUI;
        }

        private void Validate()
        {
            GetHAZiffernWhitelist(false);

            List<string> specificWhiteList;
            // A missing contract entry or "All" entry becomes an empty list, so the later Contains
            // calls need no null handling.
            if (_zifferWhiteList.ContainsKey(_Data.Contract.IdentifyingName))
            {
                specificWhiteList = _zifferWhiteList[_Data.Contract.IdentifyingName];
            }
            else
            {
                specificWhiteList = new List<string>();
            }

            List<string> allZiffernWhiteList;
            if (_zifferWhiteList.ContainsKey("All"))
            {
                allZiffernWhiteList = _zifferWhiteList["All"];
            }
            else
            {
                allZiffernWhiteList = new List<string>();
            }


            // The flag starts true for each verifier only if a whitelist exists, and the checks
            // inside the loop can only clear it for that verifier.
                foreach (Verifier<VerifierLeistung> verifier in _Verifiers)
            {
                bool hasZiffernWhiteList = specificWhiteList.Count > 0 || allZiffernWhiteList.Count > 0;
                // Pairs the verifier with the first current Leistung whose Leistungsziffer equals
                // the verifier's LeistungsZiffer; the match may be null.
                VerifierLeistung verifierLeistung = _Leistungen.Find(x => x.Leistungsziffer == verifier.Identity.LeistungsZiffer);
                long leistungID = -1;
                if (verifierLeistung != null)
                {
                       // If parsing fails, TryParse sets leistungID to 0, which keeps the flag.
                       // Only a negative parsed value, or the -1 left when no Leistung matched,
                       // clears it below.
                       long.TryParse(verifierLeistung.P4mLeistungID, out leistungID);
                }
                else
                {
                    hasZiffernWhiteList = false;
                }

                    if (leistungID < 0)
                        {
                        hasZiffernWhiteList = false;
                    }

                // Every verifier runs, even when no current Leistung matched.
                NotificationCollection validationResult = verifier.Validate(verifierLeistung, _ValidationContext);

                if (hasZiffernWhiteList)
                {
                    // Either the Leistungsziffer or the OriginalCypher may match either list; e.g.
                    // a Ziffer only on the "All" list qualifies under any contract.
                    if (specificWhiteList.Contains(verifierLeistung.Leistungsziffer) || specificWhiteList.Contains(verifierLeistung.OriginalCypher) ||
                        allZiffernWhiteList.Contains(verifierLeistung.Leistungsziffer) || allZiffernWhiteList.Contains(verifierLeistung.OriginalCypher))
                    {
                        if (validationResult.ContainsErrors)
                        {
                            // Each error is added again as a warning, and its position in Errors
                            // is recorded for the removal below.
                            List<int> eindices = new List<int>();

                            foreach (Notification e in validationResult.Errors)
                            {
                                validationResult.AddWarning(e);

                                int eindex = validationResult.Errors.IndexOf(e);
                                if (eindex >= 0)
                                    eindices.Add(eindex);
		                    }

                            if(eindices.Count > 0)
                            {
                                eindices.Sort();

			                    // Removes positions eindices.Count-1 down to 0, working back to
			                    // front, so each removal leaves the lower positions still to be
			                    // removed in place.
			                    for (int i = (eindices.Count - 1); i >= 0;i--)
                                {
                                    validationResult.RemoveErrorAt(i);
                                }
                            }
        	            }
                    }
                }

                // Reports the result of every verifier, whether or not its errors were converted.
                ReportError(validationResult);
            }
        }

        private VerifyStatus CreateValidationResult()
        {
            // RESTART takes precedence over errors and resets the flag, so the next pass in Check
            // starts with it cleared.
            if (_Patient.RestartValidation)
            {
                _Patient.RestartValidation = false;
                return VerifyStatus.RESTART;
            }

            // Without a restart, any entry in the patient's error list yields FAILED, and an empty
            // list yields OK.
            if (_Patient.Errors.Count > 0)
            {
                return VerifyStatus.FAILED;
            }

            return VerifyStatus.OK;
        }
        /// <summary>
        /// Check the data for accounting build using the <see cref="VerifierData"/> object.
        /// </summary>
        /// <returns>the status of checking the data.</returns>
        public override VerifyStatus Check(VerifierData data, int patientIndex)
        {
            bool doAgain = false;
            VerifyStatus verifyStatus = VerifyStatus.OK;

            do
            {
                doAgain = false;

                // Each pass re-runs the base check with the same data and patient index before the
                // patient and Leistungen checks.
                verifyStatus = base.Check(data, patientIndex);

                verifyStatus = CheckPatientData(verifyStatus);
                verifyStatus = CheckLeistungenData(verifyStatus);

                // On RESTART the patient's errors are cleared and the whole sequence repeats; the
                // loop ends only when CreateValidationResult returns OK or FAILED.
                if (verifyStatus.Equals(VerifyStatus.RESTART))
                {
                    _Patient.Errors.Clear();
                    doAgain = true;
                    verifyStatus = VerifyStatus.OK;
                }
            } while (doAgain);

            return verifyStatus;
        }



        /// <summary>
        /// check the data for patientdata build using the <see cref="VerifierData"/> object.
        /// </summary>
        /// <returns>the status of checking the data.</returns>
        public override VerifyStatus CheckPatientData(VerifierData data, int patientIndex)
        {
            // Runs the base patient check, then this class's insurance, personal, care-provider,
            // diagnosis and dummy-Leistung checks.
            VerifyStatus verifyStatus = base.CheckPatientData(data, patientIndex);
            verifyStatus = CheckPatientData(verifyStatus);

            return verifyStatus;
        }

        /// <summary>
        /// check the data for Leistungen build using the <see cref="VerifierData"/> object.
        /// </summary>
        /// <returns>the status of checking the data.</returns>
        public override VerifyStatus CheckLeistungen(VerifierData data, int patientIndex)
        {
            // The base Leistungen check runs first; its status is then replaced by the result of
            // CheckLeistungenData.
            VerifyStatus verifyStatus = base.CheckLeistungen(data, patientIndex);
            verifyStatus = CheckLeistungenData(verifyStatus);

            return verifyStatus;
        }

        /// <summary>
        /// check the data for accounting build using the <see cref="VerifierData"/> object.
        /// </summary>
        /// <returns>the status of checking the data.</returns>
        public override VerifyStatus CheckVerordnungsData(VerifierData data, int patientIndex )
        {
            // Runs the base full check, then only the insurance, personal and care-provider
            // checks; diagnoses and Leistungen are not checked here.
            VerifyStatus verifyStatus = base.Check(data, patientIndex);

            verifyStatus = CheckPatientInsuranceData(verifyStatus, data.Contract.IdentifyingName, data.Contract.IdentifyingName);
            verifyStatus = CheckPatientPersonalData(verifyStatus);
            verifyStatus = CheckCareProviderData(verifyStatus);

            return verifyStatus;
        }

        /// <summary>
        /// check the data for Prescriptions build using the <see cref="VerifierData"/> object.
        /// </summary>
        /// <returns>the status of checking the data.</returns>
        public override VerifyStatus CheckPrescriptionData(VerifierData data, int patientIndex)
        {
            return base.CheckPrescriptionData(data, patientIndex);
        }

        // private, because contract must be defined
        private VerifyStatus CheckPatientData(VerifyStatus verifyStatus)
        {
            // The contract identifying name is passed for both name arguments.
            verifyStatus = CheckPatientInsuranceData(verifyStatus, _Data.Contract.IdentifyingName, _Data.Contract.IdentifyingName);
            verifyStatus = CheckPatientPersonalData(verifyStatus);
            verifyStatus = CheckCareProviderData(verifyStatus);

            // Three diagnosis outcomes are fatal: no diagnosis at all; diagnoses but none
            // accountable; or every diagnosis a Dauerdiagnose with Sicherheit "G" for which the
            // contract's IsUrgentDiagnosis returns a non-empty string with ABRG669.
            if (_Patient.HasDiagnosis)
            {
                if (!_Patient.HasAccountableDiagnosis)
                {
                    verifyStatus = VerifyStatus.FAILED;
                    ReportError(new VerifierError("Diagnose:Keine Diagnose", _NoDiagnosis, VerifierErrorType.Fatal));
                }
                else
                {
                    // Abbruch, sofern alle Diagnosen gesicherte Dauerdiagnosen sind und für alle ein UK vorliegt
                    List<VerifierDiagnose> diagnoses = _Patient.Diagnoses.FindAll(p => p.IstDauerDiagnose && p.Sicherheit == "G");
                    // The urgency lookups run only when every diagnosis passed the filter; a
                    // single other diagnosis skips them.
                    if (diagnoses.Count == _Patient.Diagnoses.Count)
                    {
                        bool allUrgent = true;

                        IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_Data.Contract.IdentifyingName);

                        foreach (VerifierDiagnose verifierDiagnose in diagnoses)
                        {
                            // The loop stops at the first diagnosis with an empty or null result,
                            // leaving allUrgent false.
                            allUrgent = !string.IsNullOrEmpty(contract.IsUrgentDiagnosis(_CostCenter.CostCenterId, string.Empty, "ABRG669", verifierDiagnose.Code, verifierDiagnose.DocumentationDate));

                            if (!allUrgent)
                                break;
                        }

                        if (allUrgent)
                        {
                            verifyStatus = VerifyStatus.FAILED;
                            ReportError(new VerifierError("Diagnose:Keine Diagnose", VerifierResources.Verifier_Hzv_ABRG669, VerifierErrorType.Fatal));
                        }
                    }
                }
            }
            else
            {
                verifyStatus = VerifyStatus.FAILED;
                ReportError(new VerifierError("Diagnose:Keine Diagnose", _NoDiagnosis, VerifierErrorType.Fatal));
            }

            // Fails only when the list holds exactly one Leistung and its Leistungsziffer equals
            // SR.Error_DummyLeistung; a dummy alongside other Leistungen passes.
            if (_Leistungen != null && _Leistungen.Count == 1)
            {
                if (_Leistungen.Find(p => p.Leistungsziffer.Equals(SR.Error_DummyLeistung)) != null)
                {
                    verifyStatus = VerifyStatus.FAILED;
                    ReportError(new VerifierError("Leistung:Keine Leistung", VerifierResources.Verifier_Hzv_NoLeistungMessage, VerifierErrorType.Fatal));
                }
            }

            return verifyStatus;
        }
    }
}
