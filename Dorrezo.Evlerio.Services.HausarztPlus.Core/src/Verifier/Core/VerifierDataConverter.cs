/*
 * Maps billing-request and practice records into the verifier's input model. It fills the care
 * provider and contract on an existing VerifierData, and builds one VerifierPatient per patient
 * with participations, services, insurance card, diagnoses and prescriptions. All methods are
 * static and keep no state. Each returns newly built verifier objects, except
 * CompleteVerifierData, which sets two properties on the object it receives. GetVerifierPatient
 * calls the service, diagnosis and prescription converters itself; the KVK and Leistungsvergabe
 * converters are not used by it.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
{
    internal class VerifierDataConverter
    {
        /// <summary>
        /// Overwrites data.CareProvider and data.Contract. Only container is checked for null, but
        /// data, cp and container.vertragskontext are dereferenced directly, so each must be
        /// non-null. The LANR comes from the caller rather than from cp. The contract is identified
        /// by the request's contract and fee-annex identifiers.
        /// </summary>
        internal static void CompleteVerifierData(VerifierData data, StarteAbrechnungRequest container, CareProvider cp, string lanr)
        {
            Guard.ArgumentNotNull(container, "container");

            data.CareProvider = new VerifierCareProvider()
                                    {
                                        WeldelorMemberID = cp.HAEV_Mitgliedsnummer,
                                        WeldelorMediID = cp.HAEV_MediID,
                                        VPID_H = cp.VPID_H,
                                        VPID_F = cp.VPID_F,
                                        Lanr = lanr
                                    };
            data.Contract = new VerifierContract()
                                {
                                    IdentifyingName =
                                        container.vertragskontext.vertragsIdentifikator,
                                    FeeAnnexIdentifyingName =
                                        container.vertragskontext.honoraranlageIdentifikator
                                };
        }

        /// <summary>
        /// Returns a new list even for null input, so callers always get a list. Each service
        /// becomes one entry with quantity 1 and an empty description, in input order; for example,
        /// three services give three entries with Anzahl 1.
        /// </summary>
        internal static List<VerifierLeistung> ConvertCoreLeistungToVerifierLeistungen(List<Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Leistung> leistungen, IvSchein schein)
        {
            var returnValue = new List<VerifierLeistung>();
            if (leistungen != null)
            {
                foreach (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Leistung leistung in leistungen)
                {
                    returnValue.Add(new VerifierLeistung()
                                        {
                                            Beschreibung = string.Empty,
                                            Date = leistung.leistungsdatum,
                                            Leistungsziffer = leistung.leistungsziffer,
                                            P4mLeistungID = leistung.leistungsId,
                                            Anzahl = 1
                                        });
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Keeps only services whose FK5001 is non-empty, so an entry with a null or empty FK5001
        /// is dropped. The rest go through the positional VerifierLeistung constructor, with the
        /// service id converted to text. The list itself must not be null, since foreach would
        /// throw.
        /// </summary>
        internal static List<VerifierLeistung> ConvertLeistungenToVerifierLeistungen(
            IList<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> leistungen
            )
        {
            var returnValue = new List<VerifierLeistung>();
            foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung in leistungen)
            {
                if (!String.IsNullOrEmpty(leistung.FK5001))
                {
                    returnValue.Add(new VerifierLeistung(leistung.FK5001,
                                                         leistung.Date,
                                                         leistung.LeistungId.ToString(),
                                                         leistung.Leistungstext,
                                                         leistung.Quantity));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Copies only the IK. AbrechnungsVKNR is set to an empty string and Versichertennummer is
        /// left unset.
        /// </summary>
        internal static VerifierKVK ConvertToVerifierKVK(HealthInsurance healthInsurance)
        {
            return new VerifierKVK()
                                {
                                    KrankenkassennummerIK = healthInsurance.Ik,
                                    AbrechnungsVKNR = string.Empty
                                };
        }
        /// <summary>
        /// Flattens the two-level container into one list in iteration order. For example, two main
        /// insurances holding two and three entries give five VerifierKVK objects. Empty inner
        /// collections contribute nothing.
        /// </summary>
        internal static List<VerifierKVK> ConvertToVerifierKVK(MainHealthInsuranceContainer cont)
        {
            var returnValue = new List<VerifierKVK>();
            foreach (MainHealthInsurance hInsurance in cont.MainHealthInsurances)
            {
                foreach (HealthInsurance cardNumber in hInsurance.HealthInsurances)
                {
                    returnValue.Add(ConvertToVerifierKVK(cardNumber));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Guards only patient and historicData. schein is dereferenced unconditionally, so it must
        /// be non-null as well. hasAccountableDiagnosis and validPermanentDiagnosisExists are
        /// copied as given, while HasDiagnosis and HasPrescriptions are computed here from the
        /// lists.
        /// </summary>
        internal static VerifierPatient GetVerifierPatient(AbrechnungPatient patient, string endOfParticipation, List<Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Leistung> leistungen, List<Diagnose> diagnosen, VerifierHistoricData historicData, IvSchein schein, bool validPermanentDiagnosisExists, bool hasAccountableDiagnosis, Verordnungen prescriptions)
        {
            Guard.ArgumentNotNull(patient, "patient");
            Guard.ArgumentNotNull(historicData, "historicData");

            var patientparticipations = new List<VerifierPatientParticipation>();
            // Adds one VerifierPatientParticipation per current contract participation. The proxy
            // flag and start date come from the schein, so every entry shares them; without a
            // schein participation they default to false and null.
            foreach (VertragsTeilnahmen teilnahme in patient.aktuelleVertragsteilnahmen)
            {
                // Stays empty unless three things hold: the schein has a participation, its care
                // provider is found, and a start date is set. Even then it is filled only if a
                // matching care-provider participation exists.
                string faname = string.Empty;
                if (schein.PatientParticipation != null)
                {
                    CareProvider contractCP = CareProvider.FindByID(schein.PatientParticipation.CareProviderId);
                    if (contractCP != null && schein.PatientParticipation.ParticipationFrom.HasValue)
                    {
                        // Passed as the last lookup argument and always null.
                        DateTime? whatever = null;
                        CareProviderParticipation tp = null;
                        // When the names match, both branches query the same contract identifier.
                        // Either way, the lookup uses this participation's contract, the schein's
                        // surgery and the schein's start date.
                        if (schein.PatientParticipation.IdentifyingContractName.Equals(teilnahme.vertragsIdentifikator))
                        {
                            // ParticipationFrom has a value here; without a start date no lookup
                            // is made and the fee-annex name stays empty.
                            tp = contractCP.getCareProviderParticipation(schein.PatientParticipation.IdentifyingContractName, schein.SurgeryId, schein.PatientParticipation.ParticipationFrom.Value, whatever);
                            if (tp != null)
                            {
                                faname = tp.FeeAnnexIdentifyingName;
                            }
                        }
                        else
                        {
                            tp = contractCP.getCareProviderParticipation(teilnahme.vertragsIdentifikator, schein.SurgeryId, schein.PatientParticipation.ParticipationFrom.Value, whatever);
                            if (tp != null)
                            {
                                faname = tp.FeeAnnexIdentifyingName;
                            }
                        }
                    }
                }
                patientparticipations.Add(new VerifierPatientParticipation()
                                              {
                                                  ContractIdentifier = teilnahme.vertragsIdentifikator,
                                                  FeeAnnexIdentifyingName = faname,
                                                  IsProxyParticipation = (schein.PatientParticipation != null) ? schein.PatientParticipation.IsParticipationByProxy : false,
                                                  ParticipationFrom =
                                                      (schein.PatientParticipation != null)
                                                          ? schein.PatientParticipation.ParticipationFrom
                                                          : (DateTime?)null
                                              });
            }

            var vp = new VerifierPatient()
                         {
                             Birthdate = patient.geburtsdatum,
                             Gender = patient.geschlecht,
                             PatientParticipations = patientparticipations,
                             EndOfParticipation = endOfParticipation,
                             PatientId = patient.patientenId
                         };
            vp.FirstName = patient.vorname;
            vp.Name = patient.nachname;
            // City and Zip are not read from the patient. They receive the fixed text "n/a", so
            // they are never empty.
            vp.City = "n/a";
            vp.Zip = "n/a";

            // SignatureDate gets the start date as a four-digit year, two-digit month and
            // two-digit day joined by hyphens. Without a schein start date it is left unset.
            if (schein.PatientParticipation != null && schein.PatientParticipation.ParticipationFrom.HasValue)
            {
                vp.SignatureDate = schein.PatientParticipation.ParticipationFrom.Value.ToString("yyyy-MM-dd");
            }

            // Leistungen is never null after this step; when no services are passed it is an empty
            // list.
            vp.Leistungen = new List<VerifierLeistung>();
            if (leistungen != null)
            {
                vp.Leistungen = ConvertCoreLeistungToVerifierLeistungen(leistungen, schein);
            }
            
            vp.HistoricData = historicData;
            // KVK is always a new object. IK and insurance number are filled only when a proof of
            // insurance exists; otherwise they remain unset.
            vp.KVK = new VerifierKVK();
            if (patient.versicherungsnachweis != null)
            {
                vp.KVK.KrankenkassennummerIK = patient.versicherungsnachweis.krankenkassenIk;
                vp.KVK.Versichertennummer = patient.versicherungsnachweis.versichertenNummer;
            }
            vp.HasAccountableDiagnosis = hasAccountableDiagnosis;
            vp.HasDiagnosis = false;


            // A null list leaves Diagnoses unset and HasDiagnosis false. An empty list sets
            // Diagnoses to an empty list and keeps HasDiagnosis false. One or more diagnoses set
            // HasDiagnosis to true.
            if(diagnosen != null)
            {
                vp.HasDiagnosis = diagnosen.Count > 0;
                var vd = new List<VerifierDiagnose>();
                foreach (Diagnose diag in diagnosen)
                {
                    vd.Add(ConvertToVerifierDiagnose(diag));
                }
                vp.Diagnoses = vd;
            }

            vp.HasValidContinuousDiagnosis = validPermanentDiagnosisExists;

            // HasPrescriptions is true only for a non-empty rezepte array; in every other case
            // Prescriptions is left unset. Each prescription maps to one VerifierVerordnung, in
            // array order.
            if (prescriptions != null && prescriptions.rezepte != null && prescriptions.rezepte.Length > 0)
            {
                vp.HasPrescriptions = true;
                var vv = new List<VerifierVerordnung>();
                foreach (Rezept rezept in prescriptions.rezepte)
                {
                    vv.Add(ConvertToVerifierVerordnung(rezept));
                }
                vp.Prescriptions = vv;
            }
            else
            {
                vp.HasPrescriptions = false;
            }

            return vp;
        }

        /// <summary>
        /// Copies the certainty, the permanent-diagnosis flag, the code and the documentation date
        /// field by field.
        /// </summary>
        private static VerifierDiagnose ConvertToVerifierDiagnose(Diagnose diagnose)
        {
            var vd = new VerifierDiagnose()
                         {
                             Sicherheit = diagnose.sicherheit,
                             IstDauerDiagnose = diagnose.istDauerDiagnose,
                             Code = diagnose.diagnoseCode,
                             DocumentationDate = diagnose.dokumentationsDatum
                         };
            return vd;
        }

        /// <summary>
        /// Only ArzneimittelPzn entries are carried over and others are skipped, so a prescription
        /// without PZN items yields a VerifierVerordnung with no medicines. Entries are added with
        /// an empty ATC code to the Medikamente collection the new object exposes, and
        /// rezept.arzneimittel must be non-null.
        /// </summary>
        private static VerifierVerordnung ConvertToVerifierVerordnung(Rezept rezept)
        {
            var returnValue = new VerifierVerordnung();
            foreach (Arzneimittel art in rezept.arzneimittel)
            {
                if (art is ArzneimittelPzn)
                {
                    var pu = (ArzneimittelPzn)art;
                    returnValue.Medikamente.Add(new VerifierArtikel()
                                                    {
                                                        ATCCode = string.Empty,
                                                        AutIdem = pu.autIdem,
                                                        PZN = pu.pzn
                                                    });
                }
            }
            return returnValue;
        }
    }
}
