/*
 * Converts between the practice database objects (patients, insurance cards, schein and permanent
 * diagnoses, prescription forms, care providers) and the request objects of the accounting and
 * prescription service, and converts documentation returned by that service back into local
 * DiagnosisEntry, PrescriptionEntry and ReferralEntry records. All methods are static and share no
 * state; each call works only on its arguments and on lookups such as CareProvider.FindByID. On
 * the outgoing path, ConvertToCoreDiagnosis builds Diagnose objects through the private
 * converters, attaches a deputy where another provider recorded the diagnosis, and drops codes
 * that DiagnosisShouldBeTransmitted rejects. Permanent diagnosis ids are sent with 10000000 added,
 * and ConvertCoreDiagnosenToDiagnosisEntries subtracts it again on the way back.
 * CreateAbrechnungsContainer and CreateVerordnungsContainer then wrap the prepared documentation
 * arrays into start requests.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting
{
    /// <summary>
    /// AccountingDataConverter
    /// </summary>
    internal class AccountingDataConverter
    {
        #region konvertierungen nach/von den core beo
        /// <summary>
        /// Konvertiert die Resource-Beo Dokumentationen in die Hap Beo DiagnosenEintraege.
        /// </summary>
        /// <param name="dokumentationen"></param>
        /// <param name="accountingType"></param>
        /// <returns></returns>
        internal static List<DiagnosisEntry> ConvertCoreDiagnosenToDiagnosisEntries(
            AbrechnungDokumentationen[] dokumentationen,
            AccountingType accountingType)
        {
            // Filled once per diagnosis of every documentation; returned empty rather than null
            // when there is nothing to convert.
            List<DiagnosisEntry> result = new List<DiagnosisEntry>();

            // A null array gives an empty list, but the elements themselves are dereferenced
            // without a check, so each documentation must be non-null.
            if (dokumentationen != null)
            {
                foreach (AbrechnungDokumentationen doku in dokumentationen)
                {
                    if (doku.diagnosen != null)
                    {
                        foreach (Diagnose diag in doku.diagnosen)
                        {
                            // long.TryParse sets diagId to 0 when diagnoseId is null or not a
                            // whole number, so such an entry keeps id 0 (or -10000000 if it is
                            // permanent) instead of throwing.
                            long diagId = 0;
                            long.TryParse(diag.diagnoseId, out diagId);

                            // The raw diagnoseId string is kept as the display text, and the
                            // observation type is 10 for permanent diagnoses and 0 for all others.
                            DiagnosisEntry entry = new DiagnosisEntry()
                            {
                                DiagnosisId = diagId,
                                AccountingType = accountingType,
                                DiagnosisCode = diag.diagnoseCode,
                                DiagnosisCodeDisplayText = diag.diagnoseId,
                                DiagnosisCodeSystemName = diag.codeSystemName,
                                DiagnosisDate = diag.dokumentationsDatum,
                                DiagnosisObservationType = diag.istDauerDiagnose ? 10 : 0,
                                DiagnosisSideLocation = diag.seitenlokalisation,
                                DiagnosisSureness = diag.sicherheit
                            };
                            // Undoes the offset added in
                            // ConvertPermanentScheinDiagnosisToCoreDiagnose so the id matches
                            // PermanentScheinDiagnosisId again. Example: permanent id 42 is sent
                            // as "10000042", parsed to 10000042 and reduced to 42 here.
                            if (diag.istDauerDiagnose)
                            {
                                entry.DiagnosisId -= 10000000L;
                            }

                            // One entry per returned diagnosis, in the order of the documentations
                            // and their diagnoses; duplicates are not merged.
                            result.Add(entry);
                        }
                    }
                }
            }

            // Schein diagnoses keep their id unchanged, so callers can tell the two kinds apart by
            // DiagnosisObservationType.
            return result;
        }

        /// <summary>
        /// Konvertiert die Resource-Beo Verordnungen in die Hap Beo VerordnungsEintraege.
        /// </summary>
        /// <param name="dokumentationen"></param>
        /// <param name="accountingType"></param>
        /// <returns></returns>
        internal static List<PrescriptionEntry> ConvertCoreRezepteToPrescriptionEntries(
            VerordnungDokumentationen[] dokumentationen,
            AccountingType accountingType)
        {
            // One entry per returned Rezept; an empty list when the input is null or holds no
            // prescriptions.
            List<PrescriptionEntry> result = new List<PrescriptionEntry>();

            // Elements of the array are dereferenced without a null check, so each documentation
            // must be non-null.
            if (dokumentationen != null)
            {
                foreach (VerordnungDokumentationen doku in dokumentationen)
                {
                    // Both the verordnungen object and its rezepte array are checked, so a
                    // documentation without prescriptions is skipped rather than failing.
                    if (doku.verordnungen != null &&
                        doku.verordnungen.rezepte != null)
                    {
                        foreach (Rezept rezepte in doku.verordnungen.rezepte)
                        {
                            // The state is derived only from the timestamps in
                            // verordnungsZeitpunkte, where DateTime.MinValue means the step never
                            // happened; it stays Undefined when no timestamp is set at all.
                            MedicationPrescriptionState mpState = MedicationPrescriptionState.Undefined;
                            // A deletion time wins over every other timestamp, whatever was
                            // printed or changed before.
                            if (rezepte.verordnungsZeitpunkte.geloescht > DateTime.MinValue)
                            {
                                mpState = MedicationPrescriptionState.Deleted;
                            }
                            else if (rezepte.verordnungsZeitpunkte.geaendert > DateTime.MinValue)
                            {
                                // A change counts only if it is more than 2 seconds after
                                // creation. Example: created at 10:00:00 and changed at 10:00:01
                                // is treated as unchanged and falls through to the printed or
                                // saved checks below.
                                if (rezepte.verordnungsZeitpunkte.geaendert > rezepte.verordnungsZeitpunkte.erstellt.AddSeconds(2))
                                {
                                    // After a real change, a print time decides between Printed
                                    // and Reprinted.
                                    if (rezepte.verordnungsZeitpunkte.gedruckt > DateTime.MinValue)
                                    {
                                        // Printed more than 2 seconds after the change counts as a
                                        // new print; a print at or within 2 seconds of the change
                                        // stays Printed.
                                        if (rezepte.verordnungsZeitpunkte.gedruckt > rezepte.verordnungsZeitpunkte.geaendert.AddSeconds(2))
                                        {
                                            mpState = MedicationPrescriptionState.Reprinted;
                                        }
                                        else
                                        {
                                            mpState = MedicationPrescriptionState.Printed;
                                        }
                                    }
                                    else if (rezepte.verordnungsZeitpunkte.geaendert > rezepte.verordnungsZeitpunkte.erstellt.AddSeconds(2))
                                    {
                                        // Really changed but never printed.
                                        mpState = MedicationPrescriptionState.Changed;
                                    }
                                    else if (rezepte.verordnungsZeitpunkte.erstellt > DateTime.MinValue)
                                    {
                                        mpState = MedicationPrescriptionState.Saved;
                                    }
                                }
                                else if (rezepte.verordnungsZeitpunkte.gedruckt > DateTime.MinValue)
                                {
                                    // The change was within the 2-second tolerance, so only the
                                    // print time matters.
                                    mpState = MedicationPrescriptionState.Printed;
                                }
                                else if (rezepte.verordnungsZeitpunkte.erstellt > DateTime.MinValue)
                                {
                                    // Neither a real change nor a print, only a creation time.
                                    mpState = MedicationPrescriptionState.Saved;
                                }
                            }
                            else if (rezepte.verordnungsZeitpunkte.gedruckt > DateTime.MinValue)
                            {
                                // Never changed or deleted, but printed.
                                mpState = MedicationPrescriptionState.Printed;
                            }
                            else if (rezepte.verordnungsZeitpunkte.erstellt > DateTime.MinValue)
                            {
                                // Only the creation time is set.
                                mpState = MedicationPrescriptionState.Saved;
                            }

                            // new Guid(string) throws when rezeptId is null or not in a GUID
                            // format, which aborts the whole conversion.
                            PrescriptionEntry entry = new PrescriptionEntry()
                            {
                                AccountingType = accountingType,
                                MedicamentPrescriptionGuid = new Guid(rezepte.rezeptId),
                                MedicationPrescriptionState = mpState
                            };

                            // Every returned Rezept yields an entry, including those whose state
                            // stayed Undefined.
                            result.Add(entry);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Konvertiert die Core-Beo Ueberweisungen in die HAP-Beo UeberweisungsEintraege.
        /// </summary>
        /// <param name="ueberweisungenByIds"></param>
        /// <param name="accountingType"></param>
        /// <returns></returns>
        internal static List<ReferralEntry> ConvertCoreUeberweisungenToReferralEntries(Dictionary<long, Ueberweisung> ueberweisungenByIds, AccountingType accountingType)
        {
            // Only the dictionary keys carry data into the result; the referral objects are used
            // just to skip null values.
            List<ReferralEntry> result = new List<ReferralEntry>();

            // A null dictionary gives an empty list.
            if (ueberweisungenByIds != null)
            {
                // Entries come out in the dictionary's enumeration order, one per key.
                foreach (KeyValuePair<long, Ueberweisung> kvpUebweisung in ueberweisungenByIds)
                {
                    // Keys whose value is null are left out, so the result can be shorter than the
                    // dictionary.
                    if (kvpUebweisung.Value != null)
                    {
                        // The key is taken as the IcfId; nothing else from the referral is copied.
                        ReferralEntry entry = new ReferralEntry()
                        {
                            AccountingType = accountingType,
                            IcfId = kvpUebweisung.Key
                        };

                        // Each entry carries the given accounting type.
                        result.Add(entry);
                    }
                }
            }

            // Empty when the dictionary is null, empty or holds only null values.
            return result;
        }

        /// <summary>
        /// Konvertiert Daten aus der Evlerio-Datenbank in das entsprechenden Core-Classes.
        /// 
        /// Daten wie der Stellvertreter des Diagnosecodes durch "CareProvider.CareProviderNumbers.Items[0]" wird noch nicht geliefert.
        /// Als Diagnosecode wird noch die ScheinDiagnosis.DiagnosisID falsch genutzt.
        /// Also die ScheinDiagnosis.FK6002.
        /// </summary>
        /// <param name="patient">Patienten-Daten.</param>
        /// <param name="careProviderId">Aktueller Leistungserbringer.</param>
        /// <param name="scheinDiagnosesList">Liste der Scheindiagnosen.</param>
        /// <param name="permanentScheinDiagnosesList">Liste der Dauerdiagnosen.</param>
        /// <param name="diagnosisCareProvider">Liste der DiagnosisCareProvider.</param>
        /// <param name="costCenterId">KostentraegerId.</param>
        /// <param name="identifyingContractName">HAp Vertrag.</param>
        /// <returns></returns>
        internal static List<Diagnose> ConvertToCoreDiagnosis(
            Patient patient,
            long careProviderId,
            List<ScheinDiagnosis> scheinDiagnosesList,
            List<PermanentScheinDiagnosis> permanentScheinDiagnosesList,
            List<DiagnosisCareProvider> diagnosisCareProvider,
            long costCenterId,
            string identifyingContractName)
        {
            // Schein diagnoses are added first, then permanent ones, each in the order of its
            // input list.
            List<Diagnose> result = new List<Diagnose>();

            // Scheindiagnosen
            if (scheinDiagnosesList != null && scheinDiagnosesList.Count > 0)
            {
                // diagnosisCareProvider is searched without a null check, so it must be non-null
                // whenever either diagnosis list has entries. List.Find returns the first match or
                // null, and IsPermanent keeps a schein id from matching a permanent record that
                // has the same number.
                foreach (ScheinDiagnosis scheinDiagnosis in scheinDiagnosesList)
                {
                    // Nur tatsaechliche Diagnosen uebermitteln
                    DiagnosisCareProvider diagnosisCp = diagnosisCareProvider.Find(dcp => dcp.DiagnosisId == scheinDiagnosis.ScheinDiagnosisId && !dcp.IsPermanent);

                    // CorDiagnosis Objekt erstellen mit eventuellem Stellvertreter
                    Diagnose diagnose = ConvertScheinDiagnosisToCoreDiagnose(scheinDiagnosis, patient);
                    // Null when no provider record exists or the diagnosis was recorded by the
                    // current provider; the field then keeps the null set by the converter.
                    Stellvertreter stellvertreter = GetDeputyOfDiagnosis(careProviderId, diagnosisCp);
                    if (stellvertreter != null)
                    {
                        diagnose.stellvertreter = stellvertreter;
                    }

                    // A missing date falls back to today, the same fallback the converter uses, so
                    // the contract lookup and the documented date agree.
                    if (DiagnosisShouldBeTransmitted(diagnose, costCenterId, identifyingContractName, scheinDiagnosis.Date.HasValue ? scheinDiagnosis.Date.Value : DateTime.Today))
                        result.Add(diagnose);
                }
            }

            // Dauerdiagnosen
            if (permanentScheinDiagnosesList != null && permanentScheinDiagnosesList.Count > 0)
            {
                // Matches only permanent provider records, so a schein and a permanent diagnosis
                // with the same numeric id do not share a provider record.
                foreach (PermanentScheinDiagnosis permanentDiagnosis in permanentScheinDiagnosesList)
                {
                    // Nur tatsaechliche Diagnosen uebermitteln
                    DiagnosisCareProvider diagnosisCp = diagnosisCareProvider.Find(dcp => dcp.DiagnosisId == permanentDiagnosis.PermanentScheinDiagnosisId && dcp.IsPermanent);

                    // Permanent diagnoses not flagged as relevant for accounting are skipped
                    // entirely; their provider lookup result is not used.
                    if (permanentDiagnosis.IsAbrechnungsrelevant)
                    {
                        // CorDiagnosis Objekt erstellen mit eventuellem Stellvertreter
                        Diagnose diagnose = ConvertPermanentScheinDiagnosisToCoreDiagnose(permanentDiagnosis, patient);
                        // Same deputy rule as for schein diagnoses.
                        Stellvertreter stellvertreter = GetDeputyOfDiagnosis(careProviderId, diagnosisCp);
                        if (stellvertreter != null)
                        {
                            diagnose.stellvertreter = stellvertreter;
                        }

                        // Permanent diagnoses always carry a date, so no fallback is needed here.
                        if (DiagnosisShouldBeTransmitted(diagnose, costCenterId, identifyingContractName, permanentDiagnosis.Date))
                            result.Add(diagnose);
                    }
                }
            }

            // May be empty when both lists are null or empty, or when every diagnosis is filtered
            // out.
            return result;
        }

        /// <summary>
        /// Gibt den aktuellen Stellvertreter (CaterProvider) einer Diagnose zurück.
        /// </summary>
        /// <param name="careProviderId"></param>
        /// <param name="diagnosisCp"></param>
        /// <returns></returns>
        private static Stellvertreter GetDeputyOfDiagnosis(long careProviderId, DiagnosisCareProvider diagnosisCp)
        {
            // A deputy is only considered when the diagnosis was recorded by a provider other than
            // the current one.
            if (diagnosisCp != null && diagnosisCp.CareProviderId != careProviderId)
            {
                // cpActual is dereferenced below without a null check, so the current provider id
                // must resolve to an existing provider.
                CareProvider cpActual = CareProvider.FindByID(careProviderId);
                CareProvider cpDeputy = CareProvider.FindByID(diagnosisCp.CareProviderId);

                string deputyLanr = string.Empty;
                // A deputy is only set when both providers have the same kind of VPID, both H or
                // both F. Example: current provider has only VPID_H and the other has only VPID_F,
                // so no deputy is returned.
                if (cpDeputy != null &&
                    (!string.IsNullOrEmpty(cpActual.VPID_H) && !string.IsNullOrEmpty(cpDeputy.VPID_H) ||
                    !string.IsNullOrEmpty(cpActual.VPID_F) && !string.IsNullOrEmpty(cpDeputy.VPID_F)))
                {
                    // The first care provider number is used as the deputy LANR; it stays empty
                    // when the provider has no numbers.
                    if (cpDeputy.CareProviderNumbers != null && cpDeputy.CareProviderNumbers.Items != null && cpDeputy.CareProviderNumbers.Items.Count > 0)
                        deputyLanr = cpDeputy.CareProviderNumbers.Items[0];

                    // Passes the id, not cpDeputy, so the overload looks the provider up a second
                    // time.
                    return ConvertToCoreStellvertreter(diagnosisCp.CareProviderId, deputyLanr);
                }
            }

            // Same provider, no provider record, unknown deputy or no shared VPID kind all end
            // here.
            return null;
        }

        /// <summary>
        /// Konvertiert Daten aus der Evlerio-Datenbank in das entsprechenden Core-Classes.
        /// </summary>
        /// <param name="deputy">Stellvertretenden Leistungserbringer.</param>
        /// <param name="deputyLanr">Stellvertretende Lanr.</param>
        /// <returns></returns>
        internal static Stellvertreter ConvertToCoreStellvertreter(CareProvider deputy, string deputyLanr)
        {
            // An unknown provider therefore surfaces as an ArgumentNullException when called
            // through the id overload.
            if (deputy == null)
            {
                throw new ArgumentNullException("deputy");
            }

            // Im Coporate NM ist hier noch ein Stellvertreeter des Stellvertreters, man geht aber davon das der Kunde es auswählen
            // muss, welchen er haben möchte
            Stellvertreter result = new Stellvertreter()
            {
                lanr = deputyLanr
            };

            // Only the LANR ends up in the result; the provider object is just required to exist.
            return result;
        }

        /// <summary>
        /// Konvertiert Daten aus der Evlerio-Datenbank in das entsprechenden Core-Classes.
        /// </summary>
        /// <param name="careProviderId">Stellvertretenden Leistungserbringer.</param>
        /// <param name="lanr">Stellvertretende Lanr.</param>
        /// <returns></returns>
        internal static Stellvertreter ConvertToCoreStellvertreter(long careProviderId, string lanr)
        {
            // Der Stellvertreter interessiert uns hier nicht
            CareProvider deputy = CareProvider.FindByID(careProviderId);
            // FindByID returning null makes the other overload throw.
            return ConvertToCoreStellvertreter(deputy, lanr);
        }

        /// <summary>
        /// Konvertiert Daten aus der Evlerio-Datenbank in das entsprechenden Core-Classes.
        /// </summary>
        /// <param name="prescriptions"></param>
        /// <param name="lanr"></param>
        /// <returns></returns>
        internal static Verordnungen ConvertToCoreVerordnungen(GetFormularPrescriptionResponse[] prescriptions, string lanr)
        {
            // A null array is treated as empty, giving a Verordnungen with an empty rezepte array.
            int count = prescriptions == null ? 0 : prescriptions.Length;

            Verordnungen result = new Verordnungen();

            List<Rezept> rezepte = new List<Rezept>();

            for (int i = 0; i < count; i++)
            {
                // Null entries and entries without FormularData are skipped.
                GetFormularPrescriptionResponse prescription = prescriptions[i];

                // Nur abrechnungsrelevante Rezepte uebermitteln
                if (prescription != null && prescription.FormularData != null)
                {
                    // 1: Muster 16, "2": Muster 16A, "5", Ueberweisung
                    if (prescription.FormularData.Type == 1 || prescription.FormularData.Type == 2 || prescription.FormularData.Type == 5)
                    {
                        // The Rezept is kept only when the builder returned one whose arzneimittel
                        // array is non-empty; arzneimittel must therefore be non-null when a
                        // Rezept is returned.
                        CoreRezeptWithGuid rezeptWithGuid = ConvertToCoreRezept(prescription, lanr);
                        // Es wird eine leere CoreRezept zurueckgegeben, wenn kein Medikament angegeben ist
                        if (rezeptWithGuid.Rezept != null && (rezeptWithGuid.Rezept == null || rezeptWithGuid.Rezept.arzneimittel.Length != 0))
                            rezepte.Add(rezeptWithGuid.Rezept);
                    }
                }
            }

            // Always a non-null array, possibly empty, in the order of the input prescriptions.
            result.rezepte = rezepte.ToArray();

            return result;
        }

        /// <summary>
        /// Konvertiert Daten aus der Evlerio-Datenbank in das entsprechenden Core-Classes.
        /// </summary>
        /// <param name="insuranceCard">Karte des Patienten.</param>
        /// <param name="costCenter">KostentraegerId.</param>
        /// <returns></returns>
        internal static Versicherungsnachweis ConvertToVersicherungsnachweis(KVK insuranceCard, CostCenter costCenter)
        {
            // Both arguments are required even though only the card's data is copied below.
            if (insuranceCard == null)
            {
                throw new ArgumentNullException("insuranceCard");
            }
            if (costCenter == null)
            {
                throw new ArgumentNullException("costCenter");
            }

            // IK and membership id are copied unchanged from the card.
            Versicherungsnachweis result = new Versicherungsnachweis()
            {
                krankenkassenIk = insuranceCard.IK,
                versichertenNummer = insuranceCard.MembershipID
            };

            // Optional fields stay unset when the card value is Undefined; otherwise the enum's
            // underlying integer is written as decimal text.
            if (insuranceCard.BesPersonengruppe != BesonderePersonengruppe.Undefined)
                result.besonderePersonengruppe = ((int)insuranceCard.BesPersonengruppe).ToString();
            if (insuranceCard.DmpKennzeichen != DMPKennzeichen.Undefined)
                result.dmpKennzeichnung = ((int)insuranceCard.DmpKennzeichen).ToString();
            // A card marked NotAValidCard is treated like an unknown insurant type and leaves
            // versichertenArt unset.
            if (insuranceCard.InsurantType != InsurantTypes.Undefined && insuranceCard.InsurantType != InsurantTypes.NotAValidCard)
                result.versichertenArt = ((int)insuranceCard.InsurantType).ToString();

            // A new object on every call.
            return result;
        }

        /// <summary>
        /// Konvertiert Daten aus der Evlerio-Datenbank in das entsprechenden Core-Classes.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="identifyingName"></param>
        /// <param name="feeAnnexIdentifyingName"></param>
        /// <returns></returns>
        internal static Vertragskontext ConvertToVertragsKontext(DateTime date, string identifyingName, string feeAnnexIdentifyingName)
        {
            // Year comes straight from the date and the quarter from Quarter.QuarterIndex cast to
            // int; the two identifiers are copied unchanged.
            Vertragskontext result = new Vertragskontext()
            {
                abrechnungsJahr = date.Year,
                abrechnungsQuartal = (int)new Quarter(date).QuarterIndex,
                vertragsIdentifikator = identifyingName,
                honoraranlageIdentifikator = feeAnnexIdentifyingName
            };

            // A new object on every call.
            return result;
        }

        /// <summary>
        /// Builds a pre-enrolment service entry for the given date, using the same code for the
        /// service number and the service id.
        /// </summary>
        internal static Voreinschreibeleistung ConvertToVEL(DateTime date, string ziffer)
        {
            // leistungsId repeats the code, so two services with the same code on one request
            // share an id.
            Voreinschreibeleistung VEL = new Voreinschreibeleistung()
            {
                leistungsdatum = date,
                leistungsziffer = ziffer,
                leistungsId = ziffer
            };
            // A new object on every call.
            return VEL;
        }

        /// <summary>
        /// Konvertiert Daten aus der Evlerio-Datenbank in das entsprechenden Core-Classes.
        /// </summary>
        /// <param name="patient">Patient.</param>
        /// <param name="kvk">Karte des Patienten.</param>
        /// <param name="costCenter">KostentraegerId.</param>
        /// <param name="identifyingContractName">HapVertrag Name.</param>
        /// <param name="participations">Teilnahmen.</param>
        /// <returns></returns>
        internal static AbrechnungPatient ConvertToPatient(
            Patient patient,
            KVK kvk,
            CostCenter costCenter,
            string identifyingContractName,
            List<PatientParticipation> participations,
            bool participationByProxy)
        {
            // Patient and cost center are required; the thrown argument name is the given message
            // text.
            if (patient == null)
            {
                throw new ArgumentNullException("patient missing");
            }
            if (costCenter == null)
            {
                throw new ArgumentNullException("CostCenter missing");
            }

            // "M" = männlich, "W"= weiblich, "X"= vermutlich geschlechtsunbestimmt, "D"= divers, "U"= unbekannt
            string geschlecht = "U";
            // Maps the gender to the one-letter code listed above; any value not handled falls
            // back to "U".
            switch (patient.Gender)
            {
                case GenderDef.MALE:
                    geschlecht = "M";
                    break;
                case GenderDef.FAMALE:
                    geschlecht = "W";
                    break;
                case GenderDef.UNKNOWN:
                    geschlecht = "X";
                    break;
                case GenderDef.DIVERSE:
                    geschlecht = "D";
                    break;
                default:
                    geschlecht = "U";
                    break;
            }

            // Name fields are copied unchanged; the birth date comes preformatted from the patient
            // and the id is the decimal text of PatientID.
            AbrechnungPatient result = new AbrechnungPatient()
            {
                geburtsdatum = patient.FormattedBirthDateABRG670,
                geschlecht = geschlecht,
                nachname = patient.Name,
                patientenId = patient.PatientID.ToString(), // ACHTUNG
                vorname = patient.FirstName
            };

            // Versicherungsnachweis
            Versicherungsnachweis versicherungsnachweis = ConvertToVersicherungsnachweis(kvk, costCenter);
            // A null kvk makes ConvertToVersicherungsnachweis throw ArgumentNullException.
            result.versicherungsnachweis = versicherungsnachweis;

            // Vertragsteilnahmen
            List<string> identifyingNamesSaved = new List<string>();
            // Collects at most one participation per contract name; the names already added are
            // tracked in identifyingNamesSaved.
            List<VertragsTeilnahmen> vertragsTeilnahmen = new List<VertragsTeilnahmen>();
            if (participations != null)
            {
                foreach (PatientParticipation participation in participations)
                {
                    // Later participations for a contract already added are ignored, so the first
                    // one in the list decides.
                    if (!identifyingNamesSaved.Contains(participation.IdentifyingContractName))
                    {
                        identifyingNamesSaved.Add(participation.IdentifyingContractName);
                        // The proxy flag is only applied to the contract being accounted; every
                        // other contract gets false. Example: participations A, B, A with contract
                        // B and participationByProxy true give two entries, A false and B true.
                        VertragsTeilnahmen vte = new VertragsTeilnahmen()
                        {
                            istVertreterteilnahme = participation.IdentifyingContractName == identifyingContractName ? participationByProxy : false,
                            vertragsIdentifikator = participation.IdentifyingContractName
                        };
                        vertragsTeilnahmen.Add(vte);
                    }
                }
            }
            // Empty array, not null, when participations is null or empty.
            result.aktuelleVertragsteilnahmen = vertragsTeilnahmen.ToArray();

            return result;
        }

        /// <summary>
        /// Konvertiert Daten aus der Evlerio-Datenbank in das entsprechenden Core-Classes.
        /// </summary>
        /// <param name="patient">Patient.</param>
        /// <param name="kvk">Karte des Patienten.</param>
        /// <param name="costCenter">KostentraegerId.</param>
        /// <param name="identifyingContractName">HapVertrag Name.</param>
        /// <param name="participations">Teilnahmen.</param>
        /// <returns></returns>
        internal static VELPatient ConvertToPatientRest(
            Patient patient,
            KVK kvk,
            CostCenter costCenter,
            string identifyingContractName,
            List<PatientParticipation> participations,
            bool participationByProxy)
        {
            // Builds a VELPatient the same way ConvertToPatient builds an AbrechnungPatient; both
            // methods have to be changed together to keep the outputs alike.
            if (patient == null)
            {
                throw new ArgumentNullException("patient missing");
            }
            if (costCenter == null)
            {
                throw new ArgumentNullException("CostCenter missing");
            }

            // "M" = männlich, "W"= weiblich, "X"= vermutlich geschlechtsunbestimmt, "D"= divers, "U"= unbekannt
            string geschlecht = "U";
            // Same gender mapping as ConvertToPatient, with "U" for anything not handled.
            switch (patient.Gender)
            {
                case GenderDef.MALE:
                    geschlecht = "M";
                    break;
                case GenderDef.FAMALE:
                    geschlecht = "W";
                    break;
                case GenderDef.UNKNOWN:
                    geschlecht = "X";
                    break;
                case GenderDef.DIVERSE:
                    geschlecht = "D";
                    break;
                default:
                    geschlecht = "U";
                    break;
            }

            // Same fields as in ConvertToPatient, only on the VELPatient type.
            VELPatient result = new VELPatient()
            {
                geburtsdatum = patient.FormattedBirthDateABRG670,
                geschlecht = geschlecht,
                nachname = patient.Name,
                patientenId = patient.PatientID.ToString(), // ACHTUNG
                vorname = patient.FirstName
            };

            // Versicherungsnachweis
            Versicherungsnachweis versicherungsnachweis = ConvertToVersicherungsnachweis(kvk, costCenter);
            // Throws through ConvertToVersicherungsnachweis when kvk is null.
            result.versicherungsnachweis = versicherungsnachweis;

            // Vertragsteilnahmen
            List<string> identifyingNamesSaved = new List<string>();
            // One entry per contract name, first occurrence kept, as in ConvertToPatient.
            List<VertragsTeilnahmen> vertragsTeilnahmen = new List<VertragsTeilnahmen>();
            if (participations != null)
            {
                foreach (PatientParticipation participation in participations)
                {
                    // Duplicate contract names are skipped.
                    if (!identifyingNamesSaved.Contains(participation.IdentifyingContractName))
                    {
                        identifyingNamesSaved.Add(participation.IdentifyingContractName);
                        // Only the contract being accounted can be marked as a proxy
                        // participation.
                        VertragsTeilnahmen vte = new VertragsTeilnahmen()
                        {
                            istVertreterteilnahme = participation.IdentifyingContractName == identifyingContractName ? participationByProxy : false,
                            vertragsIdentifikator = participation.IdentifyingContractName
                        };
                        vertragsTeilnahmen.Add(vte);
                    }
                }
            }
            // Never null; empty when there are no participations.
            result.aktuelleVertragsteilnahmen = vertragsTeilnahmen.ToArray();

            return result;
        }

        /// <summary>
        /// Erstellt einen enstsprechenden Container zum Starten einer Abrechnung.
        /// </summary>
        /// <param name="abrechnungsDokumentationen">Abrechnungsdokumentationen.</param>
        /// <param name="costCenter">Kostentraeger.</param>
        /// <param name="careProvider">Leistungserbringer.</param>
        /// <param name="softwareInformationAis">Die eingesetzte Software.</param>
        /// <param name="accountingType">Abrechnungstyp.</param>
        /// <param name="year">Jahr.</param>
        /// <param name="quarter">Quartal.</param>
        /// <param name="vertragsIdentifikator">Vertragsidentifikator.</param>
        /// <param name="nurPrueflauf">Pruefung.</param>
        /// <param name="online">Online-Uebertragung.</param>
        /// <returns></returns>
        internal static StarteAbrechnungRequest CreateAbrechnungsContainer(
            AbrechnungDokumentationen[] abrechnungsDokumentationen,
            CostCenter costCenter,
            CareProvider careProvider,
            ArztInformationsSystem softwareInformationAis,
            AccountingType accountingType,
            int year,
            int quarter,
            string vertragsIdentifikator,
            bool nurPrueflauf,
            bool online)
        {
            // All four reference arguments are checked up front, so no partial request is built.
            if (costCenter == null)
            {
                throw new ArgumentNullException("costCenter");
            }
            if (careProvider == null)
            {
                throw new ArgumentNullException("careProvider");
            }
            if (abrechnungsDokumentationen == null)
            {
                throw new ArgumentNullException("abrechnungsDokumentationen");
            }
            if (softwareInformationAis == null)
            {
                throw new ArgumentNullException("softwareInformationAis");
            }

            // Every accounting type other than Accounting is sent as a test transmission. The VPID
            // is looked up for the given contract on the provider, the sender BSNR comes from the
            // cost center, year and quarter go into a new contract context, and the transfer kind
            // is "Online" or "Datentraeger".
            StarteAbrechnungRequest result = new StarteAbrechnungRequest()
            {
                arztInformationsSystem = softwareInformationAis,
                dokumentationen = abrechnungsDokumentationen,
                nurPrueflauf = nurPrueflauf,
                testuebermittlung = accountingType == AccountingType.Accounting ? false : true
            };

            // VPID
            result.vertragspartneridentifikator = careProvider.GetVPID(vertragsIdentifikator);

            // BSNR
            result.absenderBsnr = costCenter.BSNR;

            // Vertragskontext
            result.vertragskontext = new Vertragskontext()
            {
                abrechnungsJahr = year,
                abrechnungsQuartal = quarter,
                vertragsIdentifikator = vertragsIdentifikator
            };

            //(Absenger)ÜT-Art OpSp
            result.uebertragungsart = online ? "Online" : "Datentraeger";

            // The documentation array is placed into the request as given.
            return result;
        }

        /// <summary>
        /// Erstellt aus einem AuditResultLog eine Kopie.
        /// </summary>
        /// <param name="auditResultLog"></param>
        /// <returns></returns>
        internal static AuditResultLog CreateAuditResultLogCopy(AuditResultLog auditResultLog)
        {
            // Copies the listed fields into a new log; fields not listed keep their defaults, and
            // the argument must be non-null.
            return new AuditResultLog()
            {
                AuditDateTime = auditResultLog.AuditDateTime,
                AuditorMemberID = auditResultLog.AuditorMemberID,
                AuditorName = auditResultLog.AuditorName,
                CareProviderID = auditResultLog.CareProviderID,
                CostCenterID = auditResultLog.CostCenterID,
                ContractIdentifyingName = auditResultLog.ContractIdentifyingName,
                HasSchemaValidationErrors = auditResultLog.HasSchemaValidationErrors,
                Quarter = auditResultLog.Quarter,
                SystemOid = auditResultLog.SystemOid,
                Year = auditResultLog.Year
            };
        }

        /// <summary>
        /// Erstellt einen enstsprechenden Container zum Starten einer Verordnung.
        /// </summary>
        /// <param name="verordnungsDokumentationen">Part der ZusammenfassendeFallUebergreifendeAbrechenbareDokumentation.</param>
        /// <param name="costCenter">Kostentraeger.</param>
        /// <param name="careProvider">Leistungserbringer.</param>
        /// <param name="softwareInformationAis">Die eingesetzte Software.</param>
        /// <param name="accountingType">Abrechnungstyp.</param>
        /// <param name="vertKontext">Vertragskontext.</param>
        /// <returns></returns>
        internal static StarteVerordnungenRequest CreateVerordnungsContainer(
            VerordnungDokumentationen[] verordnungsDokumentationen,
            CostCenter costCenter,
            CareProvider careProvider,
            ArztInformationsSystem softwareInformationAis,
            AccountingType accountingType,
            Vertragskontext vertKontext)
        {
            // All five arguments are required, including the contract context, which supplies the
            // contract id for the VPID lookup.
            if (costCenter == null)
            {
                throw new ArgumentNullException("costCenter");
            }
            if (careProvider == null)
            {
                throw new ArgumentNullException("careProvider");
            }
            if (verordnungsDokumentationen == null)
            {
                throw new ArgumentNullException("verordnungsDokumentationen");
            }
            if (softwareInformationAis == null)
            {
                throw new ArgumentNullException("softwareInformationAis");
            }
            if (vertKontext == null)
            {
                throw new ArgumentNullException("VertragsKontext");
            }

            // Prescription requests are never sent as a check-only run, and every type other than
            // Accounting is marked as a test transmission. The given contract context object is
            // placed into the request, and the VPID is looked up from its contract id.
            StarteVerordnungenRequest result = new StarteVerordnungenRequest()
            {
                arztInformationsSystem = softwareInformationAis,
                dokumentationen = verordnungsDokumentationen,
                nurPrueflauf = false,
                testuebermittlung = accountingType == AccountingType.Accounting ? false : true
            };

            // BSNR
            result.absenderBsnr = costCenter.BSNR;

            // VPID
            result.vertragspartneridentifikator = careProvider.GetVPID(vertKontext.vertragsIdentifikator);

            // Vertragskontext
            result.vertragskontext = vertKontext;

            // The documentation array is placed into the request as given.
            return result;
        }
        #endregion

        #region private Methoden
        /// <summary>
        /// Builds the service's Diagnose from a permanent diagnosis; the patient argument is not
        /// read.
        /// </summary>
        private static Diagnose ConvertPermanentScheinDiagnosisToCoreDiagnose(PermanentScheinDiagnosis scheinDiagnosis, Patient patient)
        {
            // Certainty and side come from FK3674 and FK3675 through the same helpers the schein
            // converter uses for FK6003 and FK6004.
            string sicherheit = ConvertToDiagnoseSicherheit(scheinDiagnosis.FK3674);
            string seitenlokalisation = ConvertToDiagnoseSeitenlokalisation(scheinDiagnosis.FK3675);
            // Permanent diagnoses always have a date, which picks the code system year.
            string codeSystemName = ConvertToDiagnoseCodeSystemName(scheinDiagnosis.Date);

            string erlaeuterung = string.Empty;
            // Only the first explanation line is sent, cut to at most 60 characters. Example: a
            // 75-character line keeps its first 60.
            if (scheinDiagnosis.FK3676 != null && scheinDiagnosis.FK3676.Count > 0)
            {
                if (scheinDiagnosis.FK3676[0].Length > 60)
                {
                    erlaeuterung = scheinDiagnosis.FK3676[0].Substring(0, 60);
                }
                else
                {
                    erlaeuterung = scheinDiagnosis.FK3676[0];
                }
            }

            // The id is raised by 10000000 so it does not collide with schein ids and can be
            // recognised and reversed when the result comes back. The code is read through
            // PermanentDiagnosis.CustomDiagnosis.Diagnosis, so that chain must be set.
            return new Diagnose()
            {
                codeSystemName = codeSystemName,
                diagnoseCode = scheinDiagnosis.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001,
                diagnoseId = (scheinDiagnosis.PermanentScheinDiagnosisId + 10000000L).ToString(),
                diagnoseausnahmetatbestand = scheinDiagnosis.FK3677 != null && scheinDiagnosis.FK3677.Count > 0 ? scheinDiagnosis.FK3677[0] : string.Empty,
                diagnoseerlaeuterung = erlaeuterung,
                dokumentationsDatum = scheinDiagnosis.Date,
                istDauerDiagnose = true,
                seitenlokalisation = seitenlokalisation,
                sicherheit = sicherheit,
                stellvertreter = null
            };
        }

        /// <summary>
        /// Konvertiert Daten aus der Evlerio-Datenbank in das entsprechenden Core-Classes.
        /// </summary>
        /// <param name="scheinDiagnosis">Die Diagnose.</param>
        /// <param name="patient">Patient.</param>
        /// <returns></returns>
        private static Diagnose ConvertScheinDiagnosisToCoreDiagnose(ScheinDiagnosis scheinDiagnosis, Patient patient)
        {
            // Certainty and side are mapped from FK6003 and FK6004.
            string sicherheit = ConvertToDiagnoseSicherheit(scheinDiagnosis.FK6003);
            string seitenlokalisation = ConvertToDiagnoseSeitenlokalisation(scheinDiagnosis.FK6004);
            // A missing date uses today, matching dokumentationsDatum below.
            string codeSystemName = ConvertToDiagnoseCodeSystemName(scheinDiagnosis.Date.HasValue ? scheinDiagnosis.Date.Value : DateTime.Today);
            // Only the first explanation line is used, cut to 60 characters.
            string erlaeuterung = string.Empty;
            // A null or empty FK6006 leaves the explanation empty.
            if (scheinDiagnosis.FK6006 != null && scheinDiagnosis.FK6006.Count > 0)
            {
                if (scheinDiagnosis.FK6006[0].Length > 60)
                {
                    erlaeuterung = scheinDiagnosis.FK6006[0].Substring(0, 60);
                }
                else
                {
                    erlaeuterung = scheinDiagnosis.FK6006[0];
                }
            }

            // The schein id is sent unchanged; only the first exception reason from FK6008 is
            // used, or an empty string. CustomDiagnosis.Diagnosis must be set for the code.
            return new Diagnose()
            {
                codeSystemName = codeSystemName,
                diagnoseCode = scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001,
                diagnoseausnahmetatbestand = scheinDiagnosis.FK6008 != null && scheinDiagnosis.FK6008.Count > 0 ? scheinDiagnosis.FK6008[0] : string.Empty,
                diagnoseerlaeuterung = erlaeuterung,
                diagnoseId = scheinDiagnosis.ScheinDiagnosisId.ToString(),
                dokumentationsDatum = scheinDiagnosis.Date.HasValue ? scheinDiagnosis.Date.Value : DateTime.Today,
                istDauerDiagnose = false,
                seitenlokalisation = seitenlokalisation,
                sicherheit = sicherheit,
                stellvertreter = null
            };
        }

        /// <summary>
        /// Delegates the whole conversion to CoreRezeptBuilder; the caller checks the returned
        /// Rezept for null and for an empty medicament list.
        /// </summary>
        private static CoreRezeptWithGuid ConvertToCoreRezept(GetFormularPrescriptionResponse prescription, string lanr)
        {
            // A new builder per prescription.
            CoreRezeptBuilder builder = new CoreRezeptBuilder();

            // The prescription is set first, then the provider id from the prescription together
            // with the LANR from the caller.
            builder.SetPrescription(prescription);
            builder.SetCareProvider(prescription.CareProviderId, lanr);

            // The result wraps the Rezept; only that Rezept is used by the caller.
            return builder.GetRezept();
        }

        /// <summary>
        /// Ermittelt den Namen des Diagonsecodesystems anhand vom Diagnosedatum.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static string ConvertToDiagnoseCodeSystemName(DateTime date)
        {
            // Appends the year of the diagnosis date; an unset date uses the current year instead.
            // Example: a date in year Y gives "Icd10gm" followed by the four digits of Y.
            string codeSystemName = "Icd10gm";
            if (date > DateTime.MinValue)
            {
                codeSystemName += date.Year.ToString();
            }
            else
            {
                codeSystemName += DateTime.Now.Year.ToString();
            }
            return codeSystemName;
        }

        /// <summary>
        /// Konvertiert die Seitenlokalisation in ein lesbaren Text.
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        private static string ConvertToDiagnoseSeitenlokalisation(SideLocalization location)
        {
            // None and any value not listed give "U"; Left, Right and BothSides give "L", "R" and
            // "B".
            string seitenlokalisation = "U";
            switch (location)
            {
                case SideLocalization.None:
                    seitenlokalisation = "U";
                    break;
                case SideLocalization.Left:
                    seitenlokalisation = "L";
                    break;
                case SideLocalization.Right:
                    seitenlokalisation = "R";
                    break;
                case SideLocalization.BothSides:
                    seitenlokalisation = "B";
                    break;
                default:
                    break;
            }
            return seitenlokalisation;
        }

        /// <summary>
        /// Konvertiert die Diagnosesicherheit in ein lesbaren Text.
        /// </summary>
        /// <param name="sureness"></param>
        /// <returns></returns>
        private static string ConvertToDiagnoseSicherheit(DiagnosticSureness sureness)
        {
            // Assured and any value not listed give "G"; the other three cases give "Z", "A" and
            // "V".
            string diagnoseSicherheit = "G";
            switch (sureness)
            {
                case DiagnosticSureness.Assured:
                    diagnoseSicherheit = "G";
                    break;
                case DiagnosticSureness.ConditionAfter:
                    diagnoseSicherheit = "Z";
                    break;
                case DiagnosticSureness.ExclusionOf:
                    diagnoseSicherheit = "A";
                    break;
                case DiagnosticSureness.SuspicionOf:
                    diagnoseSicherheit = "V";
                    break;
                default:
                    break;
            }
            return diagnoseSicherheit;
        }

        /// <summary>
        /// Prüft ob der Diagnosecode unvollstaendig uebermittelt werden muss.
        /// </summary>
        /// <param name="diagnose"></param>
        /// <param name="costCenterId"></param>
        /// <param name="identifyingName"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        private static bool DiagnosisShouldBeTransmitted(
            Diagnose diagnose, long costCenterId, string identifyingName, DateTime date)
        {
            // Diagnoses are transmitted unless the rules below drop them; diagnoseCode must be
            // non-null.
            bool show = true;

            // Looks up the integrated care contract for the cost center, contract name and
            // diagnosis date.
            Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract intCont = Dorrezo.Evlerio.Security.
                World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenterId, identifyingName, date);
            // intCont is null if no one found
            if (intCont != null)
            {
                // With a contract, a code ending in "-" with certainty "G" is dropped only when
                // the contract has software function "ABRG668"; otherwise it is sent.
                if (show && intCont.hasSoftwareFunction(costCenterId, "ABRG668") && diagnose.diagnoseCode.EndsWith("-") && diagnose.sicherheit == "G")
                {
                    show = false;
                }
            }
            else
            {
                // If the key does not contain the diagnosis contract, we don't want the "-"
                if (diagnose.diagnoseCode.EndsWith("-") && diagnose.sicherheit == "G")
                {
                    // Without a contract, such codes are always dropped. Example: "J45.-" with "G"
                    // is dropped, while the same code with "V" is kept.
                    show = false;
                }
            }

            // True means the caller adds the diagnosis to the result.
            return show;
        }
        #endregion
        #region nicht mehr benutzt konvertierungen
        /// <summary>
        /// Fuegt die Zeilen eines Diagnosekommentars zusammen.
        /// </summary>
        /// <param name="diagnosisComment"></param>
        /// <returns></returns>
        private static string FetchDiagnosisComment(string[] diagnosisComment)
        {
            // Stays null for an empty array; the array itself must be non-null because Length is
            // read first.
            string result = null;
            // Only non-empty lines are appended.
            if (diagnosisComment.Length > 0)
            {
                // Lines are joined without separators, except that the last line is prefixed with
                // CRLF when there is more than one line.
                StringBuilder cb = new StringBuilder();
                // Example: "a", "b", "c" give "ab" followed by CRLF and "c".
                for (int i = 0; i < diagnosisComment.Length; i++)
                {
                    // Null and empty lines are skipped.
                    string comment = diagnosisComment[i];

                    if (!string.IsNullOrEmpty(comment))
                    {
                        //only  the last String might be empty
                        if (i > 0 && i + 1 == diagnosisComment.Length)
                        {
                            // Only reached for the last line of a multi-line comment.
                            cb.Append(string.Format("\r\n{0}", comment));
                        }
                        else
                        {
                            // Every other non-empty line is appended directly.
                            cb.Append(comment);
                        }
                    }
                }
                // Empty when every line was null or empty.
                result = cb.ToString();
            }

            // An empty result is turned into null, so callers never get an empty string.
            if (string.IsNullOrEmpty(result))
                return null;

            // The joined comment text.
            return result;
        }
        #endregion
    }
}
