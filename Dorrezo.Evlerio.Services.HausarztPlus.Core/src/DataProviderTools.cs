/*
 * Converts practice data into the core HausarztPlus accounting and audit objects. Audit rows come
 * from schein error lists, or from verifier findings and a validity-range check for one core
 * Leistung. Leistungen become core Leistungen, and their Zusatzangaben add extra cypher
 * Leistungen, Sachkosten, justifications, deputy data and grouped operations. Diagnoses come from
 * an AccountingContext together with an accountability check. Referrals and BtM prescriptions are
 * fetched through services from ServiceManager, with an empty or null result when a service is not
 * registered. The class holds no state; contracts come from World.Instance.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Leistung = Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Leistung;
using Ueberweisung = Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Ueberweisung;
using Keytabs = Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    /// <summary>
    /// Tools um Objektmodelle zwischen Schichten zu konvertieren.
    /// </summary>
    [CLSCompliant(false)]
    public static class DataProviderTools
    {
        /// <summary>
        /// Builds the header record of one audit run. The auditor member ID is resolved for the
        /// given contract through GetVPID, and the timestamp is local time at the call.
        /// </summary>
        public static AuditResultLog CreateAuditResultLog(long costCenterID, CareProvider careProvider, string identifyingName)
        {
            // Only careProvider is checked, because its ID, Name and VPID are read; costCenterID
            // and identifyingName are copied without checks.
            if (careProvider == null)
            {
                throw new ArgumentNullException("careProvider");
            }

            return new AuditResultLog
            {
                CareProviderID = careProvider.ID,
                CostCenterID = costCenterID,
                AuditorName = careProvider.Name,
                AuditorMemberID = careProvider.GetVPID(identifyingName),
                AuditDateTime = DateTime.Now,
                ContractIdentifyingName = identifyingName
            };
        }

        /// <summary>
        /// Produces one fatal schein-level AuditResult per error message of the schein held in the
        /// pair's Key. An empty error list yields an empty list.
        /// </summary>
        public static List<AuditResult> CreateAuditResults(Patient patient, IntegratedCareContract contract, KeyValuePair<IvSchein, IList<ErrorMessage>> errorMessages)
        {
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }

            if (contract == null)
            {
                throw new ArgumentNullException("contract");
            }

            // A KeyValuePair is a struct and cannot be null, so its two parts are checked one by
            // one; these checks throw ArgumentOutOfRangeException, not ArgumentNullException.
            if (errorMessages.Key == null)
            {
                throw new ArgumentOutOfRangeException("errorMessages.Key");
            }

            if (errorMessages.Value == null)
            {
                throw new ArgumentOutOfRangeException("errorMessages.Value");
            }

            // The capacity equals the error count because exactly one row is added per message.
            var auditResults = new List<AuditResult>(errorMessages.Value.Count);
            foreach (var errorMessage in errorMessages.Value)
            {
                var auditResult = new AuditResult();
                auditResult.BirthDate = patient.FormattedBirthDate;
                auditResult.ErrorCode = errorMessage.ErrorCode.ToString();
                auditResult.ErrorText = errorMessage.Message;
                auditResult.ErrorType = AuditErrorType.Fatal;
                // The fixed field name marks the schein itself as the faulty item rather than one
                // of its fields.
                auditResult.FieldName = "schein:schein";
                auditResult.PatientFirstName = patient.FirstName;
                auditResult.PatientID = errorMessages.Key.PatientId;
                auditResult.PatientName = patient.Name;
                // FK4101 packs quarter and year as one number: 21234 / 10000 gives quarter 2, and
                // 21234 % 10000 gives year 1234.
                auditResult.Quarter = (QuarterIndex)(errorMessages.Key.FK4101 / (long)10000);
                auditResult.ScheinID = errorMessages.Key.ScheinId;
                auditResult.Type = AuditResultType.Schein;
                auditResult.Year = errorMessages.Key.FK4101 % 10000;
                auditResult.ContractName = contract.Name;

                // No Leistung is involved, so the schein's creation date and a resource text stand
                // in for the Leistung date and text.
                auditResult.LeistungDate = errorMessages.Key.CreationDate;
                auditResult.LeistungText = SR.Scheinfehler;

                auditResults.Add(auditResult);
            }

            return auditResults;
        }

        /// <summary>
        /// Returns an empty list with both flags false unless the schein is found in the context
        /// and has an HZV context. The out parameters are set first, so every path leaves them
        /// assigned.
        /// </summary>
        public static List<Diagnose> CreateCoreDiagnoses(long scheinId, string identifyingName, Patient patient, long careProviderId, AccountingContext accountingContext, out bool validPermanentDiagnosisExists, out bool hasAccountableDiagnosis)
        {
            validPermanentDiagnosisExists = false;
            hasAccountableDiagnosis = false;

            var diagnoses = new List<Diagnose>();
            var ivSchein = accountingContext.GetIvScheinByID(scheinId);
            if (ivSchein != null && ivSchein.HasHZVContext)
            {
                // The schein's own diagnoses, its permanent diagnoses and the diagnosis care
                // providers all come from the same AccountingContext, so they reflect one loaded
                // state.
                var hcvScheinDiagnosisList = accountingContext.GetScheinDiagnosis(scheinId);
                var hcvPermanentScheinDiagnosesList = accountingContext.GetPermanentDiagnosisData(scheinId);
                var hcvDiagnosisCareProviders = accountingContext.GetDiagnosisCareProvider();

                // When IDiagnosesService is not registered, validPermanentDiagnosisExists stays
                // false, while conversion and the accountability check still run.
                IDiagnosesService diagnosesService = ServiceManager.GetService<IDiagnosesService>();
                if (diagnosesService != null)
                {
                    validPermanentDiagnosisExists = diagnosesService.CheckValidPermanentDiagnosisForCalleZoHzv(hcvPermanentScheinDiagnosesList.ToArray());
                }

                // The schein's SurgeryId and the contract name from its patient participation
                // drive the conversion.
                diagnoses = AccountingDataConverter.ConvertToCoreDiagnosis(
                    patient,
                    careProviderId,
                    hcvScheinDiagnosisList,
                    hcvPermanentScheinDiagnosesList,
                    hcvDiagnosisCareProviders,
                    ivSchein.SurgeryId,
                    ivSchein.PatientParticipation.IdentifyingContractName);

                // Accountability is judged on the raw schein and permanent diagnosis lists, not on
                // the converted result. SurgeryId is passed as the costCenterId parameter.
                hasAccountableDiagnosis = CheckHasAccountableDiagnosis(ivSchein.SurgeryId, ivSchein.PatientParticipation.IdentifyingContractName, hcvScheinDiagnosisList, hcvPermanentScheinDiagnosesList, patient);
            }

            return diagnoses;
        }

        /// <summary>
        /// Maps each Leistung that has an FK5001 cypher to a core Leistung, paired with its
        /// ScheinId. Each Zusatzangabe group position that resolves to a contract cypher adds a
        /// further synthetic Leistung for the same schein.
        /// </summary>
        internal static Dictionary<Leistung, long> ConvertToCoreLeistungen(IList<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> leistungen, CostCenter cc, CareProvider deputy, string lanr, string identifyingName, string refererLANR, string refererBSNR)
        {
            var leistungenResult = new Dictionary<Leistung, long>();

            foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung in leistungen)
            {
                // Leistungen without a cypher are skipped entirely, including their Zusatzangaben.
                if (!string.IsNullOrEmpty(leistung.FK5001))
                {
                    var hcvLeistung = CreateCoreLeistung(leistung, cc, deputy, lanr, identifyingName);

                    // The referring doctor is set only when both LANR and BSNR are given. An
                    // existing Arztidentifikation object is kept, but its lanr and bsnr are
                    // overwritten.
                    if (!string.IsNullOrEmpty(refererLANR) && !string.IsNullOrEmpty(refererBSNR))
                    {
                        if (hcvLeistung.ueberweisenderArzt == null)
                        {
                            hcvLeistung.ueberweisenderArzt = new Arztidentifikation();
                        }

                        if (hcvLeistung.ueberweisenderArzt != null)
                        {
                            hcvLeistung.ueberweisenderArzt.lanr = refererLANR;
                            hcvLeistung.ueberweisenderArzt.bsnr = refererBSNR;
                        }
                    }

                    leistungenResult.Add(hcvLeistung, leistung.ScheinId);

                    // Synthetic Leistungen get negative IDs counting down from -20 (-20, -21,
                    // ...), so they cannot clash with positive stored IDs. The counter is declared
                    // inside the loop and restarts at -20 for each source Leistung.
                    int leistungsZusatzId = -20;

                    if (leistung.Zusatzangaben != null && leistung.Zusatzangaben.Count > 0)
                    {
                        using (var dbx = new DbContext())
                        {
                            var hapData = new HausarztPlusDataAccess(dbx);
                            // Only group positions without a matching cypher are recorded here, so
                            // failed lookups are not repeated. A position that matched is looked
                            // up again and adds another sub-Leistung each time it recurs.
                            var existingLeistungsziffern = new List<string>();

                            // The contract is looked up by name only. When it is missing, no
                            // sub-Leistungen are created for this Leistung.
                            var contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);
                            if (contract != null)
                            {
                                // deputy is non-null here, because CreateCoreLeistung above
                                // already throws on a null care provider.
                                var cypherRequest = new CypherRequest()
                                {
                                    CareProviderId = deputy.ID,
                                    CostCenterId = cc.ID,
                                    ExactSearch = true,
                                    IdentifyingName = identifyingName,
                                    WithModulContracts = true
                                };

                                // Insurance and KV region are resolved once per source Leistung,
                                // before the loop sets the search date. They stay null and 0 when
                                // cc is null.
                                MainHealthInsurance insurance = null;
                                long insuranceRegion = 0;
                                if (cc != null)
                                {
                                    insurance = contract.GetMainHealthIkWithGroup(cc, cypherRequest.Ik, cypherRequest.Date);
                                    insuranceRegion = contract.GetKVRegion(cc);
                                }

                                foreach (LeistungsZusatz celem in leistung.Zusatzangaben)
                                {
                                    if (!existingLeistungsziffern.Contains(celem.GroupPosition.ToString()))
                                    {
                                        // The group position number is used as the exact search
                                        // text, dated by the parent Leistung. Only the first
                                        // cypher found is used.
                                        cypherRequest.SearchFor = celem.GroupPosition.ToString();
                                        cypherRequest.Date = leistung.Date;

                                        Leistungsziffer hcvCypher = null;
                                        List<Cypher> cyphers = contract.GetCyphers(cypherRequest);
                                        if (cyphers != null && cyphers.Count > 0)
                                        {
                                            hcvCypher = new Leistungsziffer();
                                            hcvCypher.ConvertFrom(cyphers[0], insuranceRegion, insurance, leistung.Date);
                                        }

                                        if (hcvCypher == null)
                                        {
                                            existingLeistungsziffern.Add(celem.GroupPosition.ToString());
                                        }
                                        else
                                        {
                                            // The sub-Leistung copies only date, cypher, text and
                                            // schein. It has no Zusatzangaben or AdditionalInfos,
                                            // so CreateCoreLeistung adds no Sachkosten,
                                            // justification or deputy data for it.
                                            var subLeistung = new Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung();
                                            subLeistung.Date = leistung.Date;
                                            subLeistung.FK5001 = hcvCypher.Ziffer;
                                            subLeistung.Leistungstext = hcvCypher.Name;
                                            subLeistung.ScheinId = leistung.ScheinId;
                                            // Post-decrement: the first sub-Leistung gets -20 and
                                            // the next one -21.
                                            subLeistung.LeistungId = leistungsZusatzId--;

                                            leistungenResult.Add(CreateCoreLeistung(subLeistung, cc, deputy, lanr, identifyingName), subLeistung.ScheinId);
                                        }
                                    }
                                }
                            } // if (contract != null)
                        } // using
                    } // Zusatzangaben.Count > 0
                }
            }

            return leistungenResult;
        }

        /// <summary>
        /// Builds core Operation entries from Leistungen that carry at least one OPS key
        /// Zusatzangabe. Each Zusatzangabe group position forms one operation, and a group without
        /// an OPS key is dropped.
        /// </summary>
        internal static List<Operation> ConvertToCoreOperation(IList<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> leistungen, CostCenter cc, CareProvider deputy, string lanr, string identifyingName)
        {
            var operationenResult = new List<Operation>();

            foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung in leistungen)
            {
                if (!string.IsNullOrEmpty(leistung.FK5001))
                {
                    if (leistung.Zusatzangaben != null && leistung.Zusatzangaben.Count > 0)
                    {
                        if (leistung.Zusatzangaben.Exists(p => p.Zusatzangabe == Keytabs.GnrZusatzangabe.OpSchluessel))
                        {
                            // operationsDaten is the Leistung's own list, so the sort below
                            // reorders the caller's Zusatzangaben in place.
                            List<LeistungsZusatz> operationsDaten = leistung.Zusatzangaben;
                            // Sorting by GroupPosition, then by Zusatzangabe kind, puts all
                            // entries of a group next to each other, which the single-pass
                            // grouping below relies on.
                            operationsDaten.Sort(delegate (LeistungsZusatz p1, LeistungsZusatz p2)
                                                 {
                                                        int result = p1.GroupPosition.CompareTo(p2.GroupPosition);
                                                        if (result == 0)
                                                        {
                                                            return p1.Zusatzangabe.CompareTo(p2.Zusatzangabe);
                                                        }

                                                        return result;
                                                 });

                            // groupCount -1 means no group has started yet. A new Operation begins
                            // whenever GroupPosition changes from the previous entry.
                            int groupCount = -1;
                            Operation operation = null;

                            foreach (LeistungsZusatz zusatzangabe in operationsDaten)
                            {
                                if (groupCount < 0 || zusatzangabe.GroupPosition != groupCount)
                                {
                                    // The finished previous group is kept only if it received an
                                    // OPS key. For example, group 1 with key and side plus group 2
                                    // with only a date yields one operation.
                                    if (operation != null && !string.IsNullOrEmpty(operation.operationsSchluessel))
                                    {
                                        operationenResult.Add(operation);
                                    }

                                    // The operation ID comes from the first entry of the sorted
                                    // group. Date and side start as the Leistung date and "U"
                                    // until group entries override them.
                                    operation = new Operation();
                                    operation.operationId = zusatzangabe.LeistungsZusatzId.ToString();
                                    operation.operationsDatum = leistung.Date;
                                    operation.seitenlokalisation = "U";

                                    groupCount = zusatzangabe.GroupPosition;
                                }

                                if (zusatzangabe.Zusatzangabe == Keytabs.GnrZusatzangabe.OpSchluessel)
                                {
                                    operation.operationsSchluessel = zusatzangabe.Zusatztext;
                                }
                                else if (zusatzangabe.Zusatzangabe == Keytabs.GnrZusatzangabe.OpsSeitenlokalisation)
                                {
                                    operation.seitenlokalisation = zusatzangabe.Zusatztext;
                                }
                                else if (zusatzangabe.Zusatzangabe == Keytabs.GnrZusatzangabe.Operationsdatum)
                                {
                                    // A date text that cannot be parsed with the current culture
                                    // is ignored, and the Leistung date remains.
                                    var tmpDate = DateTime.MinValue;
                                    if (DateTime.TryParse(zusatzangabe.Zusatztext, out tmpDate))
                                    {
                                        operation.operationsDatum = tmpDate;
                                    }
                                }
                            }

                            // The last group has no following group change, so it is flushed here
                            // under the same OPS key rule.
                            if (operation != null && !string.IsNullOrEmpty(operation.operationsSchluessel))
                            {
                                operationenResult.Add(operation);
                            }
                        }
                    }
                }
            }

            return operationenResult;
        }

        /// <summary>
        /// Builds audit rows for one core Leistung. A base row holds patient, schein and Leistung
        /// data, and one clone of it is added per verifier error, per general patient error, per
        /// substitution and for a validity-range violation. When nothing is found, the base row
        /// alone is returned.
        /// </summary>
        internal static List<AuditResult> CreateAuditResults(Patient patient, IvSchein hapSchein, Leistung leistung, IntegratedCareContract contract, AbrechnungDokumentationen dokumentation,
                                                             IList<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> leistungenOfQuarter, bool hasPracticeFeeInfo,
            VerifierData verifierData,
                                                             VerifyStatus status, DispatchType dispatchType)
        {
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }

            if (hapSchein == null)
            {
                throw new ArgumentNullException("ivSchein");
            }

            if (leistung == null)
            {
                throw new ArgumentNullException("leistung");
            }

            var result = new List<AuditResult>();
            var baseAudit = new AuditResult();

            // The dummy Leistung cypher marks schein-level findings. For it the cypher is blanked,
            // the ID is 0 and the row type becomes Schein.
            baseAudit.LeistungsZiffer = leistung.leistungsziffer.Equals(SR.Error_DummyLeistung) ? string.Empty : leistung.leistungsziffer;
            long id;
            // A non-numeric leistungsId leaves id at 0, because TryParse sets the out value to 0
            // on failure.
            long.TryParse(leistung.leistungsId, out id);
            baseAudit.LeistungID = leistung.leistungsziffer.Equals(SR.Error_DummyLeistung) ? 0 : id;

            baseAudit.BirthDate = patient.FormattedBirthDate;
            // contract is optional; without it, contract name, dispatch type and identifying name
            // stay unset.
            if (contract != null)
            {
                baseAudit.ContractName = contract.Name;
                baseAudit.DispatchType = dispatchType;
                baseAudit.IdentifyingContractName = contract.IdentifyingName;
            }

            baseAudit.PatientFirstName = patient.FirstName;
            baseAudit.PatientName = patient.Name;
            baseAudit.PatientID = patient.PatientID;
            baseAudit.Quarter = (QuarterIndex)(hapSchein.FK4101 / (long)10000);
            baseAudit.ScheinID = hapSchein.ScheinId;
            baseAudit.Year = hapSchein.FK4101 % 10000;

            // Looks up the Leistung text among the quarter's Leistungen by matching cypher and ID
            // string; the first match wins. A dummy entry never supplies a text.
            // leistungenOfQuarter must not be null.
            foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistungQuarter in leistungenOfQuarter)
            {
                if (leistungQuarter.FK5001.Equals(leistung.leistungsziffer))
                {
                    // id is reused here as scratch; LeistungID on the base row was already
                    // assigned above.
                    id = leistungQuarter.LeistungId;

                    if (id.ToString().Equals(leistung.leistungsId))
                    {
                        if (!leistungQuarter.FK5001.Equals(SR.Error_DummyLeistung))
                        {
                            baseAudit.LeistungText = leistungQuarter.Leistungstext;
                            break;
                        }
                    }
                }
            }

            baseAudit.LeistungDate = leistung.leistungsdatum;
            baseAudit.Type = leistung.leistungsziffer.Equals(SR.Error_DummyLeistung) ? AuditResultType.Schein : AuditResultType.Leistung;

            if (verifierData != null)
            {
                foreach (VerifierError err in verifierData.GetVerificationErrorsForLeistung(leistung.leistungsId))
                {
                    // Each finding is written to its own clone, so baseAudit keeps no error fields
                    // and can still be returned alone at the end.
                    var audit = ContainerTools.CloneObjectXml<AuditResult>(baseAudit);
                    audit.ErrorCode = err.ErrorCode;
                    audit.ErrorText = err.Message;
                    // The verifier error type is cast by numeric value, so both enums must agree
                    // value for value.
                    audit.ErrorType = (AuditErrorType)err.ErrorType;
                    audit.FieldName = err.Fieldname;
                    result.Add(audit);
                }

                // General errors are keyed by patient ID, so they are repeated on the audit rows
                // of every Leistung checked for that patient.
                foreach (VerifierError err in verifierData.GetGeneralVerificationErrors(patient.PatientID.ToString()))
                {
                    var audit = ContainerTools.CloneObjectXml<AuditResult>(baseAudit);
                    audit.ErrorCode = err.ErrorCode;
                    audit.ErrorText = err.Message;
                    audit.ErrorType = (AuditErrorType)err.ErrorType;
                    audit.FieldName = err.Fieldname;
                    result.Add(audit);
                }

                if (verifierData.HasVerificationSubstitutionsForLeistung(leistung.leistungsId))
                {
                    // The substitution row carries the replacement cypher and the
                    // CypherSubstituted type, but no error text or code.
                    VerifierLeistung substituion = verifierData.GetVerificationSubstitutionsForLeistung(leistung.leistungsId);
                    if (substituion != null)
                    {
                        var audit = ContainerTools.CloneObjectXml<AuditResult>(baseAudit);
                        audit.SubstituteByCypher = substituion.Leistungsziffer;
                        audit.ErrorType = AuditErrorType.CypherSubstituted;
                        result.Add(audit);
                    }
                }
            }

            // enth. Prüfung der Leistung gegen Scheingültigkeit
            if (leistung.leistungsdatum < hapSchein.ValidFrom || leistung.leistungsdatum.Date > hapSchein.ValidUntil)
            {
                // The lower bound compares the full timestamp, but the upper bound compares only
                // the date part, so any time on the ValidUntil day counts as valid.
                var audit = ContainerTools.CloneObjectXml<AuditResult>(baseAudit);
                audit.ErrorText = "Das Vergabedatum der Leistung liegt nicht im Gültigkeitsbereich des Scheines.";
                audit.ErrorType = AuditErrorType.Fatal;
                audit.FieldName = string.Format("Leistung:{0}", leistung.leistungsziffer);
                result.Add(audit);
            }

            // A lone base row has no error type or text set, which marks a Leistung without
            // findings.
            if (result.Count <= 0)
            {
                result.Add(baseAudit);
            }

            return result;
        }

        /// <summary>
        /// Returns the referrals found by UeberweisungFinder for the patient, cost center, date
        /// range and LANR. Both the PHR and the form factory service must be registered, otherwise
        /// an empty dictionary is returned.
        /// </summary>
        internal static Dictionary<long, Ueberweisung> CreateCoreUeberweisungen(long costCenterId, long patientId, DateTime dataFrom, DateTime dataUntil, string lanr)
        {
            using (IPhrService phrService = ServiceManager.GetService<IPhrService>())
            {
                IFormFactoryService formFactoryService = ServiceManager.GetService<IFormFactoryService>();
                if (phrService != null && formFactoryService != null)
                {
                    // The DbContext lives only for the finder call; returning inside the using
                    // blocks disposes it and the PHR service afterwards.
                    using (DbContext dbContext = new DbContext())
                    {
                        FormAccessor formAccessor = new FormAccessor(formFactoryService);
                        UeberweisungFinder ueberweisungFinder = new UeberweisungFinder(formAccessor, dbContext);
                        return ueberweisungFinder.FindCoreUeberweisungen(costCenterId, patientId, dataFrom, dataUntil, lanr);
                    }
                }
            }

            return new Dictionary<long, Ueberweisung>();
        }

        /// <summary>
        /// Requests BtM prescriptions of Formular and Tip packages in the date range, leaving out
        /// already accounted and deleted ones. When the service is missing or the call fails, null
        /// is passed on, and the converter decides what that yields.
        /// </summary>
        internal static Verordnungen CreateCoreVerordnungen(long costCenterId, string lanr, long patientId, DateTime dataFrom, DateTime dataUntil)
        {
            GetFormularPrescriptionResponse[] formularPrescriptionsResponse;
            IMedicamentPrescriptionService service = ServiceManager.GetService<IMedicamentPrescriptionService>();
            if (service != null)
            {
                var filter = new Filter()
                {
                    CostCenterID = costCenterId,
                    DateFrom = dataFrom,
                    DateUntil = dataUntil,
                    PackageTypes = new PrescriptionPackageType[] { PrescriptionPackageType.Formular, PrescriptionPackageType.Tip },
                    PatientID = patientId,
                    Type = PrescriptionType.BtM,
                    SuspendAlreadyAccounted = true,
                    RequestDeleted = false
                };

                var request = new GetFormularPrescriptionsRequest()
                {
                    Filter = filter
                };

                GetFormularPrescriptionsResponse response = service.GetFormularPrescriptions(request);
                // Any state other than Succeeded is treated like having no data, not as an
                // exception.
                if (response.State == ResultCode.Succeeded)
                {
                    formularPrescriptionsResponse = response.Prescriptions;
                }
                else
                {
                    formularPrescriptionsResponse = null;
                }
            }
            else
            {
                formularPrescriptionsResponse = null;
            }

            return AccountingDataConverter.ConvertToCoreVerordnungen(formularPrescriptionsResponse, lanr);
        }

        /// <summary>
        /// Returns the raw not-yet-accounted prescriptions, or null when the service is missing or
        /// the call fails. Care provider IDs and contract names are sent as XML strings, so both
        /// arrays must be non-null.
        /// </summary>
        internal static GetFormularPrescriptionResponse[] CreateNotAccountedCoreVerordnungen(long costCenterId, long[] careProviderId, long patientId, string[] contracts, DateTime? startDate, DateTime? endDate)
        {
            GetFormularPrescriptionResponse[] formularPrescriptionsResponse;
            IMedicamentPrescriptionService service = ServiceManager.GetService<IMedicamentPrescriptionService>();
            if (service != null)
            {
                GetFormularPrescriptionsResponse response = service.GetNotAccountedFormularPrescriptions(costCenterId, CreateCareProviderXml(careProviderId), patientId, CreateContractsXml(contracts), startDate, endDate);
                if (response.State == ResultCode.Succeeded)
                {
                    formularPrescriptionsResponse = response.Prescriptions;
                }
                else
                {
                    formularPrescriptionsResponse = null;
                }
            }
            else
            {
                formularPrescriptionsResponse = null;
            }

            return formularPrescriptionsResponse;
        }

        /// <summary>
        /// Writes a summary of an account about to be sent, with IDs, BSNR, LANR, content and
        /// documentation counts. A null bsnr prints as empty, but account and its Content must be
        /// non-null.
        /// </summary>
        internal static void LogPreparedAccount(Account account, string bsnr)
        {
            StringBuilder sbuilder = new StringBuilder();
            sbuilder.AppendLine("Preparing account for transmission:");
            sbuilder.AppendLine(string.Format("CostCenterId: {0}, CareProviderId: {1}, Bsnr: {2}, Lanr: {3}"
                                              , account.CostCenterID.ToString()
                                              , account.CareProviderID.ToString()
                                              , bsnr ?? string.Empty
                                              , account.LANR));
            sbuilder.AppendLine(string.Format("Content: {0}", account.Content.ToString()));

            if (account.DocumentationCounts != null)
            {
                foreach (var accountingDocumentationCount in account.DocumentationCounts)
                {
                    sbuilder.AppendLine(string.Format("{0}: {1}", accountingDocumentationCount.DocumentationType.ToString(), accountingDocumentationCount.Count.ToString()));
                }
            }

            // The summary is logged at warning level.
            Log.Warn(sbuilder.ToString());
        }

        /// <summary>
        /// Maps one practice Leistung to a core Leistung. Optional parts depend on software
        /// functions enabled for the cost center: ABRG998 adds Sachkosten, ABRG999 a justification,
        /// ABRG986 the urgent visit time, and ABRG1847 lets AdditionalInfos.Info replace the
        /// justification. A deputy is set when another care provider performed the Leistung.
        /// </summary>
        private static Leistung CreateCoreLeistung(Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung, CostCenter cc, CareProvider careProvider, string lanr, string identifyingName)
        {
            if (leistung == null)
            {
                throw new ArgumentNullException("leistung");
            }

            if (careProvider == null)
            {
                throw new ArgumentNullException("careProvider");
            }

            // The contract is resolved for the Leistung's date, so Leistungen of different dates
            // can get different optional parts.
            IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(cc, identifyingName, leistung.Date);

            var sachkosten = default(Sachkosten[]);

            // ABRG998 Sachkosten
            if (contract != null && contract.hasSoftwareFunction(cc, "ABRG998") && leistung.Zusatzangaben != null && leistung.Zusatzangaben.Count > 0)
            {
                var tmpSachkosten = new List<Sachkosten>();
                Sachkosten tmpSachkost = null;

                // Entries are paired in list order: a Sachkostenbezeichnung opens an entry and the
                // next Kosten completes it. A Kosten without a pending name is ignored, a name
                // without a following Kosten is dropped, and a second name replaces the pending
                // one.
                foreach (LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
                {
                    if (leistungsZusatz.Zusatzangabe.Equals(Keytabs.GnrZusatzangabe.Sachkostenbezeichnung))
                    {
                        tmpSachkost = new Sachkosten();
                        tmpSachkost.bezeichnungen = new string[] { leistungsZusatz.Zusatztext };
                    }
                    else if (tmpSachkost != null)
                    {
                        if (leistungsZusatz.Zusatzangabe.Equals(Keytabs.GnrZusatzangabe.Kosten))
                        {
                            long sachkostenPreis = 0;
                            long.TryParse(leistungsZusatz.Zusatztext, out sachkostenPreis);
                            // Costs are given in cents. "1234" becomes 12.34 and is written as
                            // "12.34", with the replace forcing a dot under comma-decimal
                            // cultures; non-numeric text becomes "0.00".
                            tmpSachkost.betrag = (Convert.ToDecimal(sachkostenPreis) / 100).ToString("#########0.00").Replace(",", ".");

                            tmpSachkosten.Add(tmpSachkost);
                            tmpSachkost = null;
                        }
                    }
                }

                // sachkosten stays null unless at least one complete name and cost pair was found.
                if (tmpSachkosten.Count > 0)
                {
                    sachkosten = tmpSachkosten.ToArray();
                }
            }

            // ABRG999 Abrechnungsbegründung
            string abrechnungsbegruengung = null;

            // Wert aus Zusatzangabe 5009 holen
            if (contract != null && contract.hasSoftwareFunction(cc, "ABRG999") && leistung.Zusatzangaben != null && leistung.Zusatzangaben.Count > 0)
            {
                foreach (LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
                {
                    if (leistungsZusatz.Zusatzangabe.Equals(Keytabs.GnrZusatzangabe.Begruendung))
                    {
                        // Several justifications are joined with ", ", so "A" and "B" give "A, B".
                        // An empty first text adds no separator before the next one.
                        abrechnungsbegruengung = abrechnungsbegruengung + (!string.IsNullOrEmpty(abrechnungsbegruengung) ? ", " : "") + leistungsZusatz.Zusatztext;
                    }
                }
            }

            var result = new Leistung
            {
                leistungsdatum = leistung.Date,
                leistungsId = leistung.LeistungId.ToString(),
                leistungsziffer = leistung.FK5001,
                abrechnungsbegruendung = abrechnungsbegruengung,
                sachkosten = sachkosten
            };

            // A CareProviderId of 0 or less, or the main care provider's own ID, means there is no
            // deputy to check.
            if (leistung.CareProviderId > 0 && leistung.CareProviderId != careProvider.ID)
            {
                // When the performing care provider cannot be found, no deputy is set.
                CareProvider cp = CareProvider.FindByID(leistung.CareProviderId);
                if (cp != null)
                {
                    // Prüfung nach Vertreterregel und Setzung der stellvertretung in die Leistung
                    // BSNR aus HzV ContextData verwenden
                    // LANR aus Leistung verwenden, wenn diese vorliegt
                    // wenn HzV ContextData Lanr und keine Lanr in der Leistung vorliegt, dann schauen, ob der Leistungserbringer eine Lanr hat. Wenn dieser eine Lanr hat, dann diese verwenden.
                    if ((!string.IsNullOrEmpty(careProvider.VPID_H) && !string.IsNullOrEmpty(cp.VPID_H)) ||
                        (!string.IsNullOrEmpty(careProvider.VPID_F) && !string.IsNullOrEmpty(cp.VPID_F)))
                    {
                        // Both providers must hold the same kind of VPID (H or F). The LANR is
                        // taken from the Leistung, else from the provider if it has exactly one
                        // number, else the main lanr. A deputy is set only when the result differs
                        // from lanr; a provider with two numbers and no Leistung LANR falls back
                        // to lanr, so no deputy is set.
                        string subLanr = leistung.Lanr;
                        if (string.IsNullOrEmpty(subLanr) && cp.CareProviderNumbers != null && cp.CareProviderNumbers.Items != null && cp.CareProviderNumbers.Items.Count == 1)
                        {
                            subLanr = cp.CareProviderNumbers.Items[0];
                        }

                        subLanr = string.IsNullOrEmpty(subLanr) ? lanr : subLanr;

                        if (subLanr != lanr)
                        {
                            result.stellvertreter = AccountingDataConverter.ConvertToCoreStellvertreter(cp, subLanr);
                        }
                    }
                }
            }

            // Ausgelagerte Daten hinzufügen
            if (leistung.AdditionalInfos != null)
            {
                // Either BSNR or LANR alone is enough; the other may stay empty in the
                // identification.
                if (!string.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr) || !string.IsNullOrEmpty(leistung.AdditionalInfos.Lanr))
                {
                    result.inVertretungFuer = new Arztidentifikation()
                    {
                        lanr = leistung.AdditionalInfos.Lanr,
                        bsnr = leistung.AdditionalInfos.Bsnr
                    };
                }

                // ABRG986 Als dringlich gekennzeichnete, ungeplante Konsultation
                if (contract != null && contract.hasSoftwareFunction(cc, "ABRG986") && leistung.AdditionalInfos.UnplannedUrgentVisit > DateTime.MinValue)
                {
                    // DateTime.MinValue means no urgent visit. The time keeps hours and minutes
                    // with the seconds zeroed, so 9:05:40 becomes "09:05:00".
                    result.anforderungszeitpunkt = new Anforderungszeitpunkt()
                    {
                        datum = leistung.AdditionalInfos.UnplannedUrgentVisit.Date,
                        uhrzeit = leistung.AdditionalInfos.UnplannedUrgentVisit.Hour.ToString("00") + ":" + leistung.AdditionalInfos.UnplannedUrgentVisit.Minute.ToString("00") + ":00"
                    };
                }


                // With ABRG1847 a non-empty Info overrides any ABRG999 justification; otherwise
                // that justification remains.
                if (contract != null && contract.hasSoftwareFunction(cc, "ABRG1847"))
                {
                    if (!string.IsNullOrEmpty(leistung.AdditionalInfos.Info))
                    {
                        result.abrechnungsbegruendung = leistung.AdditionalInfos.Info;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A diagnosis counts when its AccountableDiagnosis flag is set and no rule check returns a
        /// message of Error severity; warnings do not disqualify it. Empty lists give false.
        /// </summary>
        private static bool CheckHasAccountableDiagnosis(long costCenterId, string identifyingName, List<ScheinDiagnosis> scheinDiagnosesList, List<PermanentScheinDiagnosis> permanentScheinDiagnosesList, Patient patient)
        {
            // prüfe Tages- und Dauerdiagnosen des Scheines, Reihenfolge ist wichtig!
            // Zunächst Tagesdiagnosen prüfen, wenn hier keine abrechnungsfähige Diagnose gefunden wird, dann nach Daudiagnosen suchen.
            // Um Scheinfehler erkennen zu können, werden ggf. Regelverstöße benutzt.
            var gefundeneAbrechbareDiagnose = false;
            foreach (ScheinDiagnosis scheinDiagnosis in scheinDiagnosesList)
            {
                bool diagAbrechbar = scheinDiagnosis.CustomDiagnosis.Diagnosis.AccountableDiagnosis;
                // Schein diagnoses without a date are checked against today's date.
                List<ErrorMessage> rulesErrorMsgs = scheinDiagnosis.CheckDiagnosisRules(
                    scheinDiagnosis.FK6003,
                    patient,
                    scheinDiagnosis.Date.HasValue ? scheinDiagnosis.Date.Value : DateTime.Today,
                    costCenterId,
                    identifyingName,
                    false);

                if (rulesErrorMsgs != null)
                {
                    foreach (ErrorMessage msg in rulesErrorMsgs)
                    {
                        if (msg.Serverity == ErrorSeverity.Error)
                        {
                            diagAbrechbar = false;
                            break;
                        }
                    }
                }

                if (diagAbrechbar)
                {
                    gefundeneAbrechbareDiagnose = true;
                    break;
                }
            }

            if (!gefundeneAbrechbareDiagnose)
            {
                foreach (PermanentScheinDiagnosis permanentScheinDiagnosis in permanentScheinDiagnosesList)
                {
                    bool diagAbrechbar = permanentScheinDiagnosis.PermanentDiagnosis.CustomDiagnosis.AccountableDiagnosis;
                    // Permanent diagnoses are checked on the date of their schein assignment, and
                    // their flag comes from the underlying permanent diagnosis.
                    List<ErrorMessage> rulesErrorMsgs = permanentScheinDiagnosis.CheckDiagnosisRules(
                        patient,
                        permanentScheinDiagnosis.Date,
                        costCenterId,
                        identifyingName,
                        false);
                    if (rulesErrorMsgs != null)
                    {
                        foreach (var msg in rulesErrorMsgs)
                        {
                            if (msg.Serverity == ErrorSeverity.Error)
                            {
                                diagAbrechbar = false;
                                break;
                            }
                        }
                    }

                    if (diagAbrechbar)
                    {
                        gefundeneAbrechbareDiagnose = true;
                        break;
                    }
                }
            }

            return gefundeneAbrechbareDiagnose;
        }

        /// <summary>
        /// Builds the contract list XML without a declaration: {"A","B"} gives
        /// "&lt;Contracts&gt;&lt;IdentifyingName&gt;A&lt;/IdentifyingName&gt;&lt;IdentifyingName&gt;B&lt;/IdentifyingName&gt;&lt;/Contracts&gt;".
        /// An empty array gives an empty Contracts element, and a null array throws.
        /// </summary>
        private static string CreateContractsXml(string[] contracts)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement identifyingNames = doc.CreateElement("", "Contracts", "");
            foreach (string contract in contracts)
            {
                XmlElement identifyingName = doc.CreateElement("", "IdentifyingName", "");
                identifyingName.InnerText = contract;

                identifyingNames.AppendChild(identifyingName);
            }


            doc.AppendChild(identifyingNames);
            return doc.OuterXml;
        }

        /// <summary>
        /// Builds the care provider XML the same way: {3,7} gives
        /// "&lt;CareProvider&gt;&lt;CareProviderId&gt;3&lt;/CareProviderId&gt;&lt;CareProviderId&gt;7&lt;/CareProviderId&gt;&lt;/CareProvider&gt;".
        /// A null array throws.
        /// </summary>
        private static string CreateCareProviderXml(long[] careProvider)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement careProviders = doc.CreateElement("", "CareProvider", "");
            foreach (long id in careProvider)
            {
                XmlElement careProviderId = doc.CreateElement("", "CareProviderId", "");
                careProviderId.InnerText = id.ToString();
                careProviders.AppendChild(careProviderId);
            }


            doc.AppendChild(careProviders);
            return doc.OuterXml;


        }
    }
}
