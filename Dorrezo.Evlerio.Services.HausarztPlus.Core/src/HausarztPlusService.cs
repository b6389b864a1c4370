/*
 * Sends patient participation declarations to a remote REST service and maps its replies back. It
 * also groups services by their Schein and runs accounting audits for services. Each incoming
 * package becomes one REST request, and its per-patient items carry the patient id and record
 * entry id joined as "id|recordId". Replies and validation messages are matched back to patients
 * by splitting that same string, either into new TEIDs or into per-patient errors. The audit
 * overloads build an AccountingDataCacheRequest and an AccountingContext and hand off to a further
 * ProcessAudit overload. One of them first reuses cached audit logs per Schein id and audits only
 * what the cache lacks. Audit failures reach callers as SoapException, while participation
 * failures are reported in the result object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;


using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Web.Services3;
using Newtonsoft.Json;

using Teilnahmeerklaerung = Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;
using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
using Schein = Dorrezo.Evlerio.Beo.ScheinManagement.Schein;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    /// <summary>
    /// HausarztPlusService Anwendungsdienst
    /// </summary>
    [WebService(Name = "HausarztPlusService",
        Namespace = "http://services.example/p4m")]
    [global::Microsoft.Web.Services3.Policy("ServerPolicy")]
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        /// <summary>
        ///     Testfunktion, nur bei angehängtem Debugger aktiv
        /// </summary>
        public void TestFunction()
        {
            // Everything runs only while a debugger is attached, and otherwise the method returns
            // without effect. The steps form a chain: start a consultation, open its URL, query
            // its state, then request the receipt. Each step runs only if the previous result is
            // non-null and OK, and all steps use the same consultation id.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // Fixed ids are passed unchanged to every call in the chain below.
                const int tenantId = 3;
                const int careProviderId = 3;
                const int patientId = 10;

                ArribaConsultationResult result = ArribaStartConsultation(tenantId, careProviderId, patientId, "AWH_01");
                if ((result != null) && result.OK)
                {
                    // Process.Start hands the consultation URL to the operating system's default
                    // handler for that address.
                    System.Diagnostics.Process.Start(result.konsultationUrl);

                    ArribaConsultationStateResult resultState = ArribaConsultationState(tenantId, careProviderId, patientId,
                                                                                        "AWH_01", result.konsultationID);
                    if ((resultState != null) && resultState.OK)
                    {
                        // Click auf weiter
                        ArribaConsultationReceiptResult receiptRst = ArribaConsultationReceipt(tenantId, careProviderId, patientId,
                                                                                   "AWH_01", result.konsultationID);
                        if ((receiptRst != null) && receiptRst.OK)
                        {
                            // okay
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each package in the request is processed in order, with one REST call per package, and
        /// its reply is mapped into one TeilnahmeerklaerungRequestResult. Successful is true only
        /// when the loop finishes. Any exception stops the work, skips the remaining packages and
        /// leaves RequestResults unset, so results already buffered are not returned.
        /// </summary>
        public Teilnahmeerklaerung.TeilnahmeerklaerungResult SendPatientParticipationToCore(
            Teilnahmeerklaerung.TeilnahmeerklaerungRequest ParticipationReq)
        {
            Teilnahmeerklaerung.TeilnahmeerklaerungResult result = new Teilnahmeerklaerung.TeilnahmeerklaerungResult();
            // buffer for the results
            Teilnahmeerklaerung.TeilnahmeerklaerungRequestResult teResult;
            // Gets one entry per package whose REST call returned a non-null reply, so it can hold
            // fewer entries than there are packages.
            List<Teilnahmeerklaerung.TeilnahmeerklaerungRequestResult> resultsbuffer = new List<Teilnahmeerklaerung.TeilnahmeerklaerungRequestResult>();

            try
            {
                // An empty package array throws here. The catch below turns this into Successful =
                // false with the message text. A null array fails the same way through a
                // NullReferenceException.
                if (ParticipationReq.Teilnahmeerklaerungen.Length == 0)
                    throw new Exception(SR.Error_PatientParticipationInternalError + " Keine Teilnahmeerklaerungen vorhanden");
                //Bearbeiten der TE Pakete
                foreach (Teilnahmeerklaerung.Teilnahmeerklaerung TEPRequest in ParticipationReq.Teilnahmeerklaerungen)
                {
                    // --> rest anpassung
                    VersichertenTeilnahmeErklaerungenRequest restTEReq = new VersichertenTeilnahmeErklaerungenRequest
                    {
                        arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest,
                        absenderBsnr = TEPRequest.BSNR,
                        vertragsIdentifikator = TEPRequest.VertragsIdentifikator.ToString(),
                        testuebermittlung = false,
                        vertragspartneridentifikator = TEPRequest.VPID  // Identifikator des Vertragspartners AISP-Vertrag
                    };

                    List<TeilnahmeerklaerungenRequest> restTEsReqList = new List<TeilnahmeerklaerungenRequest>();

                    foreach (TeilnahmeerklaerungPatient tPat in TEPRequest.Teilnahmeerklaerungen)
                    {
                        TeilnahmeerklaerungenRequest restTEReqItem = new TeilnahmeerklaerungenRequest
                        {
                            arztwechselgrund = tPat.Arztwechselgrund
                        };

                        // The birth date is parsed with the current culture and sent as
                        // yyyy-MM-dd. If parsing fails, an empty string is sent instead of the raw
                        // value.
                        string sDate = string.Empty;
                        DateTime dtDate = DateTime.MinValue;
                        if (DateTime.TryParse(tPat.Geburtsdatum, out dtDate))
                            sDate = dtDate.ToString("yyyy-MM-dd");

                        restTEReqItem.geburtsdatum = sDate;
                        restTEReqItem.istArztwechsel = tPat.IstArztwechsel;
                        restTEReqItem.istEinwilligungTelefonkontaktVorhanden = tPat.IstEinwilligungTelefonkontaktVorhanden;
                        restTEReqItem.kassenIk = tPat.KassenIk;
                        restTEReqItem.kopfDatum = tPat.KopfDatum;
                        restTEReqItem.nachname = tPat.Nachname;
                        // Both ids are joined with "|", so patient 42 with record entry 7 is sent
                        // as "42|7". The reply's patientenId and the reference ids in its messages
                        // are split on the same separator to find the patient again.
                        restTEReqItem.patientenId =
                            tPat.PatientenId.ToString() + "|" + tPat.PatientRecordEntryId.ToString();
                        restTEReqItem.versichertennummer = tPat.Versichertennummer;
                        restTEReqItem.vorname = tPat.Vorname;
                        restTEReqItem.therapieverfahrenSpecified = false;

                        restTEsReqList.Add(restTEReqItem);

                        // A negative value leaves therapieverfahrenSpecified false, so no therapy
                        // method is sent. Values 0 to 4 map to one letter each. Any other
                        // non-negative value still sets Specified to true, but with an empty
                        // string.
                        if (tPat.TherapieVerfahren >= 0)
                        {
                            string sTherapieVerfahren = string.Empty;
                            switch (tPat.TherapieVerfahren)
                            {
                                case 0: //Therapierichtung.Verordnung
                                    sTherapieVerfahren = "V";
                                    break;
                                case 1: //Therapierichtung.Therapie
                                    sTherapieVerfahren = "T";
                                    break;
                                case 2: // sTherapieVerfahren.Notfall:
                                    sTherapieVerfahren = "N";
                                    break;
                                case 3: // sTherapieVerfahren.Prävention:
                                    sTherapieVerfahren = "P";
                                    break;
                                case 4: // sTherapieVerfahren.Akutbehandlung:
                                    sTherapieVerfahren = "A";
                                    break;
                            }
                            restTEReqItem.therapieverfahren = sTherapieVerfahren;
                            restTEReqItem.therapieverfahrenSpecified = true;
                        }

                        if ((tPat.Diagnoses != null) && (tPat.Diagnoses.Length != 0))
                        {
                            // The array is sized to the diagnosis count and filled in input order.
                            // A Sureness outside the four listed cases leaves sicherheit unset for
                            // that entry.
                            DiagnoseElement[] diags = new DiagnoseElement[tPat.Diagnoses.Length];
                            int diagindex = 0;
                            foreach (Diagnosis diagnose in tPat.Diagnoses)
                            {
                                DiagnoseElement d = new DiagnoseElement();
                                // The code system name depends on the diagnosis date. See
                                // ConvertToDiagnoseCodeSystemName.
                                d.codeSystemName = ConvertToDiagnoseCodeSystemName(diagnose.Date);
                                d.diagnoseCode = diagnose.ICDCode;
                                switch (diagnose.Sureness)
                                {
                                    case Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness.Assured:
                                        d.sicherheit = "G";
                                        break;
                                    case Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness.ConditionAfter:
                                        d.sicherheit = "Z";
                                        break;
                                    case Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness.ExclusionOf:
                                        d.sicherheit = "A";
                                        break;
                                    case Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness.SuspicionOf:
                                        d.sicherheit = "V";
                                        break;
                                }

                                diags[diagindex] = d;
                                diagindex++;
                            }

                            restTEReqItem.diagnosen = diags;
                        }

                        // TE Documenten kommen von dem Service direkt (also als Byte Array)
                        if ((tPat.TEDocs != null) && (tPat.TEDocs.Length > 0))
                        {
                            List<TEDokument> docList = new List<TEDokument>();

                            // den Documents mit Metadaten versorgen
                            // und zur Dokumenten Liste hinzufügen
                            foreach (TeilnahmeerklaerungDokument doc in tPat.TEDocs)
                            {
                                TEDokument newDoc = new TEDokument
                                {
                                    dokumententyp = doc.DokumentenTyp,
                                    inhalt = doc.Inhalt
                                };

                                // The signature date must match the header date. If the document's
                                // own date parses but falls on another day, the header date is
                                // used instead. If it does not parse, the header date is kept.
                                DateTime dtSigDate = tPat.KopfDatum;
                                DateTime dtParsedSigDate;
                                if (DateTime.TryParse(doc.Signaturdatum, out dtParsedSigDate))
                                {
                                    if (tPat.KopfDatum.Date == dtParsedSigDate.Date)
                                        dtSigDate = dtParsedSigDate;
                                }
                                // The chosen signature date is always sent as a yyyy-MM-dd string.
                                newDoc.signaturdatum = dtSigDate.ToString("yyyy-MM-dd");
                                docList.Add(newDoc);
                            }

                            if (docList.Count > 0)
                                restTEReqItem.dokumente = docList.ToArray();
                        }
                    }
                    restTEReq.teilnahmeerklaerungen = restTEsReqList.ToArray();

                    // Each package goes to the address configured for contracts, and the package's
                    // VPID is passed alongside the request.
                    VersichertenTeilnahmeErklaerungenResult restResult = SendeVersichertenTeilnahmeErklaerungenRest(GetHPMHttpAddress(HPMConfigurationName.Contracts), TEPRequest.VPID, restTEReq);

                    //Mapping der Rückgabe des RestAPI
                    if (restResult != null)
                    {
                        // A result object is created only when a reply arrived. A null reply adds
                        // nothing to the buffer and reports no error for that package.
                        teResult = new Teilnahmeerklaerung.TeilnahmeerklaerungRequestResult();
                        string sGeneralError = MapTeilnahmeerklaerungResultat(teResult, restResult, TEPRequest);
                        // A non-empty text from the mapping means the package failed as a whole.
                        // In that case every patient of the package also gets this text as its
                        // PruefungsFehler entry.
                        if (!string.IsNullOrEmpty(sGeneralError))
                        {
                            // The array is sized to the patient count, because
                            // CreateGeneralErrorReturnForEachParticipation writes to it by the
                            // patient's index.
                            teResult.PruefungsFehler = new Teilnahmeerklaerung.TeilnahmeerklaerungsFehler
                                [TEPRequest.Teilnahmeerklaerungen.Count];

                            teResult.PruefungsFehler = new Teilnahmeerklaerung.TeilnahmeerklaerungsFehler
                                [TEPRequest.Teilnahmeerklaerungen.Count];
                            CreateGeneralErrorReturnForEachParticipation(teResult
                                                                        , TEPRequest.Teilnahmeerklaerungen, sGeneralError);
                        }

                        resultsbuffer.Add(teResult);

                        //Mappen der neuen (in der WC erzeugten) TEID's auf die Patienten.
                        if ((restResult.teilnahmeerklaerungen != null) && (restResult.teilnahmeerklaerungen.Length > 0))
                        {
                            // Each reply entry's patientenId is split on "|" to attach the TEID
                            // created by the service to the right patient. "42|7" gives patient 42
                            // with record 7, and "42" alone gives record 0. Entries whose first
                            // part is not a number are skipped.
                            List<TeilnahmeErklaerungRequestResultPatient> newTEIDs = new List<TeilnahmeErklaerungRequestResultPatient>();
                            foreach (TeilnahmeerklaerungenResult teResElement in restResult.teilnahmeerklaerungen)
                            {
                                if (!string.IsNullOrEmpty(teResElement.patientenId))
                                {
                                    string[] ids = teResElement.patientenId.Split(new string[] { "|" },
                                                                                  StringSplitOptions.None);
                                    long patid;
                                    if (long.TryParse(ids[0], out patid))
                                    {
                                        long patRecId = 0;
                                        if (ids.Length > 1)
                                            long.TryParse(ids[1], out patRecId);

                                        TeilnahmeErklaerungRequestResultPatient teitem =
                                            new TeilnahmeErklaerungRequestResultPatient
                                                {
                                                    PatientId = patid,
                                                    PatientRecordId = patRecId,
                                                    TEID = teResElement.teilnahmeerklaerungsidentifikator
                                                };
                                        newTEIDs.Add(teitem);
                                    }
                                }
                            }
                            if (newTEIDs.Count > 0)
                                teResult.TeilnahmeTEID = newTEIDs.ToArray();
                        }
                    }
                }

                // This is reached only when every package went through without an exception.
                result.RequestResults = resultsbuffer.ToArray();
                result.Successful = true;
            }
            // Es wird geprüft, ob die Exception von dem Webrequest verursacht ist
            catch (Exception ex)
            {
                // A failed connection is reported with a fixed connection message. Any other
                // exception, including the empty-input case above, passes its own Message to the
                // caller.
                WebException webException = ex as WebException;
                // Wenn wir keine Verbindung bekommen:
                if (webException != null && webException.Status == WebExceptionStatus.ConnectFailure)
                {
                    result.Successful = false;
                    result.Exception = SR.Error_CoreConnection_SendParticipation;
                }
                else
                {
                    result.Successful = false;
                    result.Exception = ex.Message;
                }
            }

            return result;
        }

        /// <summary>
        /// The name is "Icd10gm" followed by the four-digit year, so a diagnosis from year Y gives
        /// "Icd10gmY". An unset date (DateTime.MinValue) falls back to the current year.
        /// </summary>
        private string ConvertToDiagnoseCodeSystemName(DateTime date)
        {
            string result = "Icd10gm";
            if (date > DateTime.MinValue)
                result += date.Year.ToString();
            else
                result += DateTime.Now.Year.ToString();
            return result;
        }

        /// <summary>
        /// Entries are written by position into PruefungsFehler, replacing whatever was there. The
        /// caller must allocate that array with at least as many slots as there are patients, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        private void CreateGeneralErrorReturnForEachParticipation(Teilnahmeerklaerung.TeilnahmeerklaerungRequestResult _TeilnahmeReqRes,
                                    List<TeilnahmeerklaerungPatient> teilnahmeerklaerung, string GeneralErrorMessage)
        {
            //Alle General Errors für jeden Patienten in TEP hinzufügen
            for (int patCount = 0; patCount < teilnahmeerklaerung.Count; patCount++)
            {
                _TeilnahmeReqRes.PruefungsFehler[patCount] = new TeilnahmeerklaerungsFehler();
                _TeilnahmeReqRes.PruefungsFehler[patCount].PatientId = teilnahmeerklaerung[patCount].PatientenId;
                _TeilnahmeReqRes.PruefungsFehler[patCount].PatientRecordEntryId = teilnahmeerklaerung[patCount].PatientRecordEntryId;
                _TeilnahmeReqRes.PruefungsFehler[patCount].FehlerText = GeneralErrorMessage;
            }
        }

        /// <summary>
        /// Returns the package-level error text, where an empty string means no general failure. As
        /// a side effect, per-patient errors may be set on returnResult. Null arguments return the
        /// internal-error text, so the caller flags every patient.
        /// </summary>
        private string MapTeilnahmeerklaerungResultat(Teilnahmeerklaerung.TeilnahmeerklaerungRequestResult returnResult,
                VersichertenTeilnahmeErklaerungenResult result, Teilnahmeerklaerung.Teilnahmeerklaerung te)
        {
            if ((returnResult == null) || (result == null))
                return SR.Error_PatientParticipationInternalError;

            StringBuilder generalError = new StringBuilder();
            // "Unbekannt" and "Fehlgeschlagen" always give a non-empty text. The generic error is
            // used when the messages contribute no general text, even if per-patient errors were
            // recorded. "OK" and any other status return an empty string and leave TeilnahmeFehler
            // untouched.
            switch (result.status)
            {
                case "Unbekannt":
                case "Fehlgeschlagen":
                    generalError.Append(MapTeilnahmeerklaerungsfehlerForResultat(returnResult, result, te));
                    if (generalError.Length <= 0)
                        generalError.Append(SR.Error_PatientParticipationError);
                    break;
                // For partial processing, the generic prefix is added only when the overall
                // transmission status is not "OK". So with status "OK" and no general messages,
                // the package is not flagged, while a bad status always flags it.
                case "TeilweiseVerarbeitet":
                    if (result.uebermittlungsStatus != "OK")
                        generalError.Append(SR.Error_PatientParticipationError + ": ");
                    generalError.Append(MapTeilnahmeerklaerungsfehlerForResultat(returnResult, result, te));
                    break;
                case "OK":
                default:
                    break;
            }

            return generalError.ToString();
        }

        /// <summary>
        /// Messages whose transmission status is "OK" are skipped. Each Patient reference that has
        /// an id becomes a per-patient error. Every other reference appends the message text to the
        /// general text once, so one message can appear several times. A null meldungen array
        /// throws, and the exception ends up in the outer catch of SendPatientParticipationToCore.
        /// </summary>
        private string MapTeilnahmeerklaerungsfehlerForResultat(Teilnahmeerklaerung.TeilnahmeerklaerungRequestResult returnResult,
                VersichertenTeilnahmeErklaerungenResult result, Teilnahmeerklaerung.Teilnahmeerklaerung te)
        {
            //Mapping der Nachricht des AISP
            StringBuilder generalError = new StringBuilder();
            List<Teilnahmeerklaerung.TeilnahmeerklaerungsFehler> Error = new List<TeilnahmeerklaerungsFehler>();

            //Bearbeiten der Meldungen
            for (int mldCount = 0; mldCount < result.meldungen.Length; mldCount++)
            {
                //Pro Meldung die Referenzen bearbeiten
                if (result.meldungen[mldCount].uebermittlungsStatus != "OK")
                {
                    // A message without references cannot be tied to a patient, so its text goes
                    // to the general error. The generic prefix is added only before the first such
                    // text.
                    if ((result.meldungen[mldCount].referenzen != null) &&
                        (result.meldungen[mldCount].referenzen.Length != 0))
                    {
                        for (int refCount = 0; refCount < result.meldungen[mldCount].referenzen.Length; refCount++)
                        {
                            if ((result.meldungen[mldCount].referenzen[refCount].referenzTyp == "Patient") &&
                                !string.IsNullOrEmpty(result.meldungen[mldCount].referenzen[refCount].id)
                                )
                            {
                                TeilnahmeerklaerungsFehler newError = new TeilnahmeerklaerungsFehler();
                                // The reference id uses the "id|recordId" form built for the
                                // request, so "42|7" gives PatientId 42 and PatientRecordEntryId
                                // 7. Convert.ToInt64 throws on a non-numeric part, and that fails
                                // the whole send through the outer catch.
                                string[] sIds = result.meldungen[mldCount].referenzen[refCount].id.Split(new string[] { "|" }, StringSplitOptions.None);
                                newError.PatientId = Convert.ToInt64(sIds[0]);
                                if ((sIds != null) && (sIds.Length > 1))
                                    newError.PatientRecordEntryId = Convert.ToInt64(sIds[1]);

                                // The error text prefers the message text and falls back to its
                                // type (art) when the text is empty.
                                if (!string.IsNullOrEmpty(result.meldungen[mldCount].nachricht))
                                    newError.FehlerText = result.meldungen[mldCount].nachricht;
                                else
                                    newError.FehlerText = result.meldungen[mldCount].art;

                                Error.Add(newError);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(result.meldungen[mldCount].nachricht))
                                    ErrorAppend(generalError, result.meldungen[mldCount].nachricht);
                            }
                        }
                    }
                    else
                    {
                        // Because ErrorAppend inserts a newline whenever the buffer is non-empty,
                        // the prefix and the first message end up on separate lines.
                        if (generalError.Length <= 0)
                            ErrorAppend(generalError, SR.Error_PatientParticipationError + ": ");
                        ErrorAppend(generalError, result.meldungen[mldCount].nachricht);
                    }
                }
            }

            // TeilnahmeFehler is assigned only when at least one patient-level error was found,
            // and is otherwise left as it was.
            if (Error.Count > 0)
                returnResult.TeilnahmeFehler = Error.ToArray();

            return generalError.ToString();
        }

        /// <summary>
        /// Messages are separated by a newline, with none before the first. Appending "A" then "B"
        /// gives "A", a line break, then "B".
        /// </summary>
        private static void ErrorAppend(StringBuilder generalError, string message)
        {
            if (generalError.Length > 0)
                generalError.Append(Environment.NewLine);
            generalError.Append(message);
        }

        /// <summary>
        /// Services are grouped by the Schein their ScheinId refers to. The cache means each
        /// distinct id is loaded from the database only once. Because the cache also returns the
        /// same instance for a repeated id, all services of one Schein land in one list. Services
        /// whose Schein is not found are left out of the result.
        /// </summary>
        private Dictionary<Schein, List<Leistung>> SortLeistungenByScheine(List<Leistung> leistungen)
        {
            Dictionary<long, Schein> scheineCache = new Dictionary<long, Schein>();
            Dictionary<Schein, List<Leistung>> result = new Dictionary<Schein, List<Leistung>>();

            using (DbContext db = new DbContext())
            using (Dorrezo.Evlerio.Dal.ScheinManagement.ScheinDataAccess scheinDao = new global::Dorrezo.Evlerio.Dal.ScheinManagement.ScheinDataAccess(db))
            {
                foreach (Leistung item in leistungen)
                {
                    // A null lookup is cached too, so an unknown id is not queried again.
                    Schein schein = null;
                    if (scheineCache.ContainsKey(item.ScheinId))
                        schein = scheineCache[item.ScheinId];
                    else
                    {
                        schein = scheinDao.GetScheinById(item.ScheinId);
                        scheineCache[item.ScheinId] = schein;
                    }

                    if (schein != null)
                    {
                        if (!result.ContainsKey(schein))
                            result[schein] = new List<Leistung>();
                        result[schein].Add(item);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Loads all valid patient participations of the given contract in the given interval.
        /// </summary>
        /// <param name="costCenterId">The Cost center ID.</param>
        /// <param name="careProviderId">The care provider's ID.</param>
        /// <param name="identifyingContractName">The identifying name of the contract.</param>
        /// <param name="participationFrom">The beginning of the interval in which the participations must be valid.</param>
        /// <param name="participationUntil">The end of the interval in which the participations must be valid.</param>
        /// <returns>The valid patient participations.</returns>
        private List<PatientParticipation> GetAllAccountablePatientParticipations(long? costCenterId, long careProviderId,
            string identifyingContractName, DateTime participationFrom, DateTime participationUntil)
        {
            // A database context is opened for this one query and disposed when the method
            // returns. The third filter argument is always passed as null.
            using (DbContext db = new DbContext())
            {
                Dorrezo.Evlerio.Dal.ContractManagement.ContractDataAccess contractDao = new global::Dorrezo.Evlerio.Dal.ContractManagement.ContractDataAccess(db);
                List<PatientParticipation> participations = contractDao.GetAllValidPatientParticipations(
                   costCenterId
                   , careProviderId
                   , null
                   , identifyingContractName
                   , participationFrom
                   , participationUntil);

                return participations;
            }
        }

        /// <summary>
        /// This audits a single service. The cache request holds only that service and the care
        /// provider, and the AccountingContext built from it is disposed after the audit. Any
        /// exception, including the ArgumentNullException from the overload below, is rethrown as a
        /// SoapException. That SoapException carries the original message and uses the exception
        /// type name as its code.
        /// </summary>
        public AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, Leistung leistung, DateTime referenceDate,
            AccountingType accountingType)
        {
            try
            {
                AccountingDataCacheRequest request = new AccountingDataCacheRequest(costCenterID);
                request.Leistungen.Add(leistung);
                request.CareProviderId = careProviderID;
                using (AccountingContext accountingContext = new AccountingContext(request))
                    return ProcessAudit(costCenterID, careProviderID, leistung, referenceDate, accountingType, accountingContext);
            }
            catch (Exception ex)
            {
                throw new SoapException(ex.Message, new global::System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }

        /// <summary>
        /// Both arguments are checked before any work starts. The service is wrapped in a
        /// one-element array for the general overload.
        /// </summary>
        private AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, Leistung leistung, DateTime referenceDate,
            AccountingType accountingType, AccountingContext accountingContext)
        {
            if (leistung == null)
                throw new ArgumentNullException("leistung");
            if (accountingContext == null)
                throw new ArgumentNullException("accountingContext");

            Dictionary<AuditResultLog, AbstractRequest> dictRes = this.ProcessAudit(costCenterID, careProviderID, new Leistung[] { leistung },
                referenceDate, accountingType, false, null, accountingContext, false);
            // Only the audit logs (the dictionary keys) are returned, copied in the dictionary's
            // key enumeration order. The paired request objects are dropped.
            AuditResultLog[] result = new AuditResultLog[dictRes.Count];
            dictRes.Keys.CopyTo(result, 0);
            return result;
        }

        /// <summary>
        /// Diese Methode akzeptiert Vergabedaten, die auch noch nicht in der Schein- bzw. Leistungsvergabe gespeichert
        /// worden sind. Dadurch kann man zuerst prüfen, ob die Vergabedaten überhaupt genehmigt werden, bevor man diesen
        /// Auftrag erstellt.
        /// </summary>
        public AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, long[] scheinIds, Leistung[] leistungen,
            DateTime referenceDate, AccountingType accountingType)
        {
            // Services may be unsaved, which a negative LeistungId marks. When there are none and
            // every service belongs to one of the given Schein ids, cached audit logs are reused
            // per Schein id. Only services whose Schein has no cached logs are audited again. Any
            // exception is rethrown as a SoapException, as in the single-service overload.
            try
            {
                AccountingDataCacheRequest request = new AccountingDataCacheRequest(costCenterID);
                bool cachedScheinIdsOnly = false;
                bool containsUnsavedServices = false;
                bool cachedDataComplete = false;
                List<AuditResultLog> processedAuditResultLogs = new List<AuditResultLog>();

                if (leistungen != null && leistungen.Length > 0)
                {
                    // One negative LeistungId is enough to mark the set as containing unsaved
                    // services.
                    for (int i = 0; i < leistungen.Length; i++)
                    {
                        if (leistungen[i].LeistungId < 0)
                        {
                            containsUnsavedServices = true;
                            break;
                        }
                    }

                    request.Leistungen.AddRange(leistungen);
                }

                if (scheinIds != null && scheinIds.Length > 0)
                {
                    // The cache is used only when no service is unsaved and every service's
                    // ScheinId appears in scheinIds. If leistungen is null while scheinIds is not,
                    // the loop below throws, and that is reported as a SoapException.
                    cachedScheinIdsOnly = !containsUnsavedServices;
                    if (cachedScheinIdsOnly)
                    {
                        //check if ScheinId and LeistungId can be combined
                        List<long> scheinIdList = new List<long>(scheinIds);
                        foreach (Leistung l in leistungen)
                        {
                            if (!scheinIdList.Contains(l.ScheinId))
                            {
                                cachedScheinIdsOnly = false;
                                break;
                            }
                        }
                    }
                    if (cachedScheinIdsOnly)
                    {
                        // Example: with scheinIds {1, 2}, services A (Schein 1) and B (Schein 2),
                        // and cached logs only for Schein 1, the cached logs are kept and A is
                        // dropped. Schein 2 is then requested and B is audited, and both sets of
                        // logs are returned together.
                        AuditCacheDataResponse cachedDataResult = this.GetCachedDataResultsForScheinIds(scheinIds);
                        if (cachedDataResult != null)
                        {
                            // Services whose Schein already has cached logs are removed from
                            // leistungen, so they are not audited twice.
                            if (cachedDataResult.HasAuditResultLogs)
                            {
                                processedAuditResultLogs.AddRange(cachedDataResult.AuditResultLogs);
                                List<long> cachedScheinIds = new List<long>(cachedDataResult.AuditResultLogsByScheinId.Keys);
                                List<Leistung> leistungenForRequest = new List<Leistung>();
                                foreach (Leistung leistung in leistungen)
                                {
                                    if (!cachedScheinIds.Contains(leistung.ScheinId))
                                        leistungenForRequest.Add(leistung);
                                }
                                leistungen = leistungenForRequest.ToArray();
                            }

                            // Only Schein ids without cached data are added to the request, so the
                            // new context loads just those.
                            if (cachedDataResult.ScheinIdsWithoutCachedData != null && cachedDataResult.ScheinIdsWithoutCachedData.Count > 0)
                            {
                                request.ScheinIds.AddRange(cachedDataResult.ScheinIdsWithoutCachedData);
                            }
                            // The fresh audit is skipped only when every Schein had cached data
                            // and at least one log exists.
                            cachedDataComplete = cachedDataResult.ScheinIdsWithoutCachedData.Count == 0 && cachedDataResult.HasAuditResultLogs;
                        }
                        else
                        {
                            request.ScheinIds.AddRange(scheinIds);
                        }
                    }
                    else
                    {
                        request.ScheinIds.AddRange(scheinIds);
                    }
                }

                // A new AccountingContext is built from the collected request and disposed right
                // after the audit. cachedScheinIdsOnly is passed through to the general overload.
                if (!cachedDataComplete)
                {
                    request.CareProviderId = careProviderID;
                    using (AccountingContext accountingContext = new AccountingContext(request))
                        processedAuditResultLogs.AddRange(this.ProcessAudit(costCenterID, careProviderID, leistungen,
                            referenceDate, accountingType, false, null, accountingContext, cachedScheinIdsOnly).Keys);
                }

                return processedAuditResultLogs.ToArray();
            }
            catch (Exception ex)
            {
                throw new SoapException(ex.Message, new global::System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }
    }
}
