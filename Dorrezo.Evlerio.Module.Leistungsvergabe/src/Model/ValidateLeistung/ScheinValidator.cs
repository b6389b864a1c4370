/*
 * Checks a Leistung against the schein currently selected in Inspector.Context and collects every
 * rule it breaks, rather than stopping at the first. Validate runs the checks in turn: schein
 * match, quarter, validity dates, the FK4125 period, the emergency referral LANR, and OMIM
 * diagnoses. For the FK4125 check, IdentifyFK4125Values reads the period from the schein subtype.
 * GetAdditionalData then asks the SDKV service whether that period applies, caching the answer per
 * schein for the life of the validator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Client;
using ClientServices = Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.ValidateLeistung
{
    sealed class ScheinValidator : BaseValidator
    {
        #region Private fields
        /// <summary>
        /// Will contain a cache with the additional fk4125 data that belongs to a schein
        /// </summary>
        private Dictionary<Schein, AdditionalData4125Spec> _DataCache = new Dictionary<Schein, AdditionalData4125Spec>();
        #endregion Private fields


        #region Constructor
        public ScheinValidator()
        {
        }
        #endregion Constructor


        #region IValidator Members

        /// <summary>
        /// Returns an empty array when all checks pass. Without a selected schein it returns only
        /// the ScheinContextEx error, and no other check runs.
        /// </summary>
        public override ErrorMessage[] Validate(Leistung leistung)
        {
            List<ErrorMessage> errorMessages = new List<ErrorMessage>();
            // The schein is read from the context on every call, not stored in the validator.
            Schein schein = Inspector.Context.GetCurrentSelectedSchein();
            if (schein != null)
            {
                // A ScheinId of 0 or less is not checked; only a positive id that differs from the
                // selected schein is reported.
                if (leistung.ScheinId > 0 && leistung.ScheinId != schein.ScheinId)
                {
                    errorMessages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.ScheinLeistungMismatch,
                                                                         SR.ValidateLeistungScheinMismatchEx));
                }
                // The two quarters must match. They are taken from the schein's ValidUntil date
                // and from the Leistung date.
                Beo.Common.Quarter scheinValidFromQuarter = new Beo.Common.Quarter(schein.ValidUntil);
                Beo.Common.Quarter leistungDateQuarter = new Beo.Common.Quarter(leistung.Date);

                // The quarter check does not apply to scheins of the GOÄ family (GOAE, UvGoae,
                // GoaeDkgnt).
                if (!schein.FK4121.Equals(Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.GOAE) &&
                    !schein.FK4121.Equals(Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.UvGoae) &&
                    !schein.FK4121.Equals(Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.GoaeDkgnt))
                {
                    if (Beo.Common.Quarter.Compare(scheinValidFromQuarter, leistungDateQuarter) != 0)
                    {
                        errorMessages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.ScheinQuartalViolated,
                                                                             SR.ValidateLeistungScheinQuarterEx));
                    }
                }
                // Compares calendar days only, and both ends are inclusive.
                if (leistung.Date.Date < schein.ValidFrom.Date || leistung.Date.Date > schein.ValidUntil.Date)
                {
                    errorMessages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.ScheinBlockDateViolated,
                                                                         SR.LeistungAssignmentDateDoesntFitToSchein));
                }

                DateTime? fk4125From;
                DateTime? fk4125Until;
                this.IdentifyFK4125Values(schein, out fk4125From, out fk4125Until);
                // Runs only when the schein subtype supplies both FK4125 dates and the SDKV data
                // for its cost bearer is Valid. For other schein types both dates are null, so the
                // check is skipped.
                if (fk4125From.HasValue && fk4125Until.HasValue)
                {
                    if (GetAdditionalData(schein) == AdditionalData4125Spec.Valid)
                    {
                        // The start is compared with its full time, but the end is stretched to
                        // 23:59:59 of its day. So a Leistung at 14:00 on the last day still
                        // passes.
                        if (leistung.Date < fk4125From.Value || leistung.Date > fk4125Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59))
                        {
                            errorMessages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.ScheinIsNull,
                                                                             SR.ValidateLeistungFk4125Ex));
                        }
                    }
                }
                if (schein is Ueberweisung)
                {
                    Ueberweisung ueberweisung = schein as Ueberweisung;
                    // Applies only to subgroup NotarztRettungswagen with a non-empty FK4242. In
                    // that case FK4242 must equal the Leistung's Lanr exactly.
                    if (ueberweisung != null && (ueberweisung.FK4239 == ScheinUntergruppe.NotarztRettungswagen && ueberweisung.FK4242.Length > 0) &&
                        !ueberweisung.FK4242.Equals(leistung.Lanr))
                    {
                        errorMessages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.ScheinLANRNotLeistungsLANR,
                                                                             SR.ValidateFK4242Ex));
                    }
                }
                // The OMIM flags depend on the Leistung code FK5001 and the Leistung date.
                OMIMRequirements omimFlags = Beo.Leistungsvergabe.OMIMHelper.GetOMIMFlags(leistung.FK5001, leistung.Date);
                if (omimFlags.HasFlag(OMIMRequirements.OMIMNeedsICD10))
                {
                    ClientServices.IDiagnosisService diagnosisService = ClientServices.ServiceManager.GetService<ClientServices.IDiagnosisService>();
                    bool violated = false;
                    List<Beo.Diagnoses.ScheinDiagnosis> diagnoses = diagnosisService.GetScheinDiagnosisBySchein(schein.ScheinId, null);
                    // Missing diagnoses, whether null or an empty list, count as a violation. With
                    // exactly one diagnosis, it also fails when the code is "UUU" or "Z01.7"
                    // (ignoring case), or when its sureness is Internal. Two or more diagnoses
                    // always pass.
                    if (diagnoses == null || diagnoses.Count == 0)
                    {
                        violated = true;
                    }
                    else if (diagnoses.Count == 1 && (diagnoses[0].CustomDiagnosis.Diagnosis.FK6001 == "UUU" || 
                             String.Compare(diagnoses[0].CustomDiagnosis.Diagnosis.FK6001,"Z01.7",true) == 0 || 
                             diagnoses[0].FK6003 == Beo.Diagnoses.DiagnosticSureness.Internal))
                    {
                        violated = true;
                    }
                    if (violated)
                    {
                        errorMessages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.OmimNeedsICD10Code,
                                                 SR.ValidateOMIMICDEx));
                    }
                }
            }
            else
            {
                errorMessages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.ScheinIsNull,
                                                                     SR.ScheinContextEx));
            }
            return errorMessages.ToArray();
        }
        /// <summary>
        /// Get the relevant data for fk4125 on the patients insurance
        /// </summary>
        /// <remarks>
        /// This Method will store its results in a local cache.
        /// </remarks>
        /// <param name="schein">The schein's insurance is used for locating the keytab with the additional data</param>
        private AdditionalData4125Spec GetAdditionalData(Schein schein)
        {
            // The cached value is reused even when it is None, so the services are queried at most
            // once per schein key.
            if (!_DataCache.ContainsKey(schein))
            {
                ClientServices.ISdkvService sdkvService = ClientServiceProviderFactory.ServiceProvider.SdkvService;
                ClientServices.IKTService ktService = ClientServiceProviderFactory.ServiceProvider.KtService;
                KVK kvk = ClientServiceProviderFactory.ServiceProvider.PatientService.GetKvkByKvkID(schein.KvkId);
                // The IK of the KVK belonging to the schein decides the cost-bearer group.
                Beo.KT.KTValidationResult validationResult = ktService.KTIkValidation(kvk.IK);

                // None stays the result when the IK validation gives no cost-bearer result or no
                // cost-bearer group code.
                AdditionalData4125Spec result = AdditionalData4125Spec.None;

                if (validationResult != null
                    && validationResult.KTKostentraegerValidationResult != null)
                {
                    string kv = Security.CostCenter.FindByID(schein.SurgeryId).KV;
                    string kostentraeger = validationResult.KTKostentraegerValidationResult.KostentraegergruppeCode;
                    // FK4106 is passed as its integer value padded to two digits, e.g. 1 becomes
                    // "01".
                    string kostentraegerZuordnung = ((int) schein.FK4106).ToString().PadLeft(2, '0');
                    if (!String.IsNullOrEmpty(kostentraeger))
                    {
                        // The service receives the KV of the schein's cost center, the cost-bearer
                        // group, the FK4106 code and the schein's CreationDate.
                        result = sdkvService.GetAdditionalData4125ForQuartal(kv,
                                                                             kostentraeger,
                                                                             kostentraegerZuordnung,
                                                                             schein.CreationDate,
                                                                             Inspector.Context.CallingWindow);
                    }
                }
                this._DataCache[schein] = result;
            }
            return this._DataCache[schein];
        }
        /// <summary>
        /// Identify the fk4125 values for different scheins
        /// </summary>
        /// <remarks>Will return null for unknown scheine types
        /// </remarks>
        /// <param name="schein">schein</param>
        /// <param name="fk4125From">valid from</param>
        /// <param name="fk4125Until">valid until</param>
        private void IdentifyFK4125Values(Schein schein, out DateTime? fk4125From, out DateTime? fk4125Until)
        {
            // Both values start as null, so schein types other than the three handled below report
            // no period.
            fk4125From = null;
            fk4125Until = null;
            // The checks run in this order, and the first matching type supplies the values.
            if (schein is AmbulanteBehandlung)
            {
                fk4125From = ((AmbulanteBehandlung)schein).FK4125Von;
                fk4125Until = ((AmbulanteBehandlung)schein).FK4125Bis;
                return;
            }
            else if (schein is Ueberweisung)
            {
                fk4125From = ((Ueberweisung)schein).FK4125Von;
                fk4125Until = ((Ueberweisung)schein).FK4125Bis;
                return;
            }
            else if (schein is NotfallSchein)
            {
                fk4125From = ((NotfallSchein)schein).FK4125Von;
                fk4125Until = ((NotfallSchein)schein).FK4125Bis;
            }
        }

        #endregion
    }
}
