/*
 * Builds HPM REST requests for the patient participation (DETE), Teilnahmeerklärung and Arriba
 * flows from stored cost center, care provider and patient data, and passes them to matching *Rest
 * calls. Each public HPM wrapper gets its endpoint from GetHPMHttpAddress(ServiceBinding) and
 * rethrows any exception as a SoapException. DETEGetSpecimenCopy collects archive PDFs, requests
 * the specimen copy, stores it on the participation and saves it through
 * UpdatePatientParticipation, which also rewrites the first matching HA_Contract record entry.
 * DETESetSpecimenCopyPassword writes the protected PDF back into File3Info without saving it. The
 * Arriba methods look up cost center, care provider, VPID and patient first, and return an empty
 * result if any of these is missing.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HAContract;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Contract.HPM;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Common.Data;
using Dorrezo.Common.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web.Services;
using Microsoft.Web.Services3;
using System.Xml;
using TeilnahmeerklaerungPatient = Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeerklaerungPatient;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core {
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable {

        #region hpm
        /// <summary>
        /// Ruft beim HPM ein Belegexemplar in Abhängigkeit der PatientParticipation ab.
        /// </summary>
        /// <param name="pp"></param>
        /// <returns></returns>
        public PatientParticipation DETEGetSpecimenCopy(PatientParticipation pp) {
            // A null participation is returned unchanged and no HPM call is made.
            if (pp != null) {
                CostCenter cc = CostCenter.FindByID(pp.CostCenterId);
                CareProvider cp = CareProvider.FindByID(pp.CareProviderId);
                string lanr = string.Empty;
                // The LANR is the first care provider number, and only when that entry is
                // non-empty. Otherwise the request carries an empty string.
                if (cp.CareProviderNumbers != null && cp.CareProviderNumbers.Items != null && cp.CareProviderNumbers.Items.Count > 0 && cp.CareProviderNumbers.Items[0].Length > 0) {
                    lanr = cp.CareProviderNumbers.Items[0];
                }
                // The contract partner identifier is taken from the care provider, for this cost
                // center and the participation's contract name. It goes into the request
                // unchecked, even if empty.
                string vpid = cp.GetVPIDorOtherOneInCC(cc.ID, pp.IdentifyingContractName);

                BelegExemplarRequest req = new BelegExemplarRequest();
                req.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                req.absenderBsnr = cc.BSNR;
                req.vertragspartneridentifikator = vpid;
           
                // The template identifier of the participation's event tells HPM which specimen
                // copy to build.
                req.vorlagenIdentifikator = pp.EventTemplateId;
                req.costCenterId = cc.ID;
                req.careProviderId = cp.ID;
                req.lanr = lanr;

                // The archive PDFs are collected in a list first and sent as an array. When
                // HPMDocuments is null the loop runs over an empty sequence, so the request gets
                // an empty array rather than null.
                List<Archivpdf> l_archivPdfs = new List<Archivpdf>();
                // Documents are filtered on both conditions below. For example, with three
                // documents where one has an empty inhaltPdfResponse and one is not
                // archivPdfPflichtig, only the third becomes an Archivpdf.
                foreach (Dorrezo.Evlerio.Beo.ContractManagement.DETEDocument doc in pp.HPMDocuments ?? Enumerable.Empty<Dorrezo.Evlerio.Beo.ContractManagement.DETEDocument>()) {
                    // Archivrelevante Dokumente sind in File1 und istArchivPdfPflichtig = true
                    if (!string.IsNullOrEmpty(doc.inhaltPdfResponse) && doc.archivPdfPflichtig) {
                        Archivpdf ap = new Archivpdf();
                        ap.inhaltPdf = doc.inhaltPdfResponse;
                        ap.dokumentenvorlagenidentifikator = doc.dokumentenvorlagenidentifikator;
                        l_archivPdfs.Add(ap);
                    }
                }
                req.archivPdfs = l_archivPdfs.ToArray();

                // ErmittleBelegExemplar rethrows failures as SoapException, so transport errors
                // reach the caller before any participation field is changed.
                BelegExemplarResult result = this.ErmittleBelegExemplar(req);

                // A non-null result that is neither OK nor Error leaves the participation
                // untouched and does not save it.
                if (result != null && result.OK) {
                    pp.SpecimenCopy = result.inhaltPdf; // nur diese Datei soll geschickt werden
                    // The handed-over marker is reset to 0 whenever a new specimen copy is stored.
                    pp.SpecimenCopyHandedOver = 0;
                    pp.LastChange = DateTime.Now; // wichtig damit im Update eine Aktualisierung durchgeführt wird
                    // The return value is ignored, so a failure while saving the record entry
                    // still returns pp with the new copy set.
                    this.UpdatePatientParticipation(pp, "Der DETE-Prozess wurde aktualisiert (Ermitteln der Belegexemplars)");
                } else if (result != null && result.Error) {
                    // The prefix message stays on its own when HPM returns no meldungen. Otherwise
                    // AddErrorMsg adds the messages to pp.
                    pp.ErrorMessage = "Beim Ermitteln des Belegexemplars ist ein Fehler aufgetreten:";
                    if (result != null && result.meldungen != null) {
                        this.AddErrorMsg(pp, result.meldungen);
                    }
                }




            }
            // The same instance that was changed above is returned, not a reloaded copy.
            return pp;
        }

        /// <summary>
        /// Lässt beim HPM das Belegexemplar der PatientParticipation mit einem Passwort schützen.
        /// </summary>
        /// <param name="pp"></param>
        /// <returns></returns>
        public PatientParticipation DETESetSpecimenCopyPassword(PatientParticipation pp) {
            // Same lookups as DETEGetSpecimenCopy: null pp is passed through, and the LANR falls
            // back to an empty string.
            if (pp != null) {
                CostCenter cc = CostCenter.FindByID(pp.CostCenterId);
                CareProvider cp = CareProvider.FindByID(pp.CareProviderId);
                string lanr = string.Empty;
                if (cp.CareProviderNumbers != null && cp.CareProviderNumbers.Items != null && cp.CareProviderNumbers.Items.Count > 0 && cp.CareProviderNumbers.Items[0].Length > 0) {
                    lanr = cp.CareProviderNumbers.Items[0];
                }
                string vpid = cp.GetVPIDorOtherOneInCC(cc.ID, pp.IdentifyingContractName);

                BelegExemplarPasswortGeschuetztRequest req = new BelegExemplarPasswortGeschuetztRequest();
                req.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                req.absenderBsnr = cc.BSNR;
                req.vertragspartneridentifikator = vpid;
                // Folgende Properties sind nur für logging Zwecke da:
                req.costCenterId = cc.ID;
                req.careProviderId = cp.ID;
                req.lanr = lanr;

                // Anstelle der Base64 Zeichen muss eine Liste mit einzelnen Zeichen hinterlegt werden.
                req.inhaltPdf = pp.File3Info.ToCharArray().Select(c => c.ToString()).ToArray();

                // At this point req.inhaltPdf holds File3Info split into one string per character.
                // For example "AbC=" becomes {"A","b","C","="}. File3Info must therefore be
                // non-null before the call.
                BelegExemplarPasswortGeschuetztResult result = BelegExemplarPasswort(req);
                if (result != null && result.OK) {
                    // The returned protected content replaces File3Info. No
                    // UpdatePatientParticipation happens here, so the caller has to save pp. The
                    // LastChange stamp makes sure that later save writes the change.
                    pp.File3Info = result.inhaltPdf;
                    pp.LastChange = DateTime.Now; // wichtig damit im Update eine Aktualisierung durchgeführt wird
                } else if (result != null && result.Error) {
                    // Error handling mirrors DETEGetSpecimenCopy: there is a fixed prefix, and HPM
                    // messages are added only when present.
                    pp.ErrorMessage = "Beim Setzen des Belegexemplars-Passworts ist ein Fehler aufgetreten:";
                    if (result != null && result.meldungen != null) {
                        this.AddErrorMsg(pp, result.meldungen);
                    }
                }
            }
            return pp;
        }

        /// <summary>
        /// Aktualisert den Contract-/PatientParticipation-Datensatz.
        /// </summary>
        /// <param name="pp"></param>
        /// <returns></returns>
        private PatientParticipation UpdatePatientParticipation(PatientParticipation pp, string preCaption = "") {
            // Stays null unless the record entry step below finishes. A participation with
            // PatientParticipationId of 0 or less therefore returns null, even though the contract
            // update has already run.
            PatientParticipation retVal = null;

            // The contract management service is disposed when the using block ends, after both
            // the participation update and the record entry update.
            using (IContractManagementService service = ServiceManager.GetService<IContractManagementService>()) {
                // The participation is saved before its health record entry is touched. A failure
                // in the later step does not roll this save back.
                service.UpdatePatientParticipation(pp);

                if (pp.PatientParticipationId > 0) {
                    try {
                        // The record entry is read and saved through its own DbContext, separate
                        // from the contract service.
                        using (DbContext ctx = new DbContext()) {
                            PatientRecordEntryDataAccess phrDAL = new PatientRecordEntryDataAccess(ctx);

                            // Only the first HA_Contract entry linked to this participation id is
                            // updated. Any further entries keep their old text.
                            PatientRecordEntry[] prEntries = phrDAL.GetPatientRecordEntriesByIdEntryDetail(pp.PatientParticipationId, SystemEntryType.HA_Contract);

                            if (prEntries != null && prEntries.Length > 0) {
                                PatientRecordEntry prEntry = prEntries[0];

                                // An entry whose detail is not a ContractRecordEntryDetail is
                                // skipped without saving, but the method still returns pp.
                                ContractRecordEntryDetail detail = prEntry.EntryDetail as ContractRecordEntryDetail;

                                if (detail != null) {
                                    string caption = "Der DETE-Prozess wurde aktualisiert.";
                                    if (!string.IsNullOrEmpty(preCaption)) { caption = preCaption; }
                                    // For example, preCaption "Belegexemplar ermittelt" produces
                                    // "Belegexemplar ermittelt Der Status ist " followed by
                                    // StateDisplayTime. An empty preCaption uses the default DETE
                                    // caption instead.
                                    detail.DetailText = caption + " Der Status ist " + pp.StateDisplayTime;

                                    phrDAL.SaveEntry(prEntry);
                                }

                            }
                        }
                        retVal = pp;
                    } catch (Exception ex) {
                        string s = ex.Message;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Baut den Request für die Übermittlung der Teilnahmeerklärung an das HPM
        /// </summary>
        /// <param name="pp"></param>
        /// <returns></returns>
        private TeilnahmeerklaerungRequest GetPatientParticipationRequest(PatientParticipation pp) {
            // Returns null when pp is null or has no HPM documents. Callers must check for null
            // before sending.
            TeilnahmeerklaerungRequest result = null;

            if (pp != null && pp.HPMDocuments != null && pp.HPMDocuments.Length > 0) {
                result = new TeilnahmeerklaerungRequest();

                List<Teilnahmeerklaerung> tes = new List<Teilnahmeerklaerung>();

                // The patient comes from the injected _PatientManagementService rather than a
                // service obtained from ServiceManager.
                Patient p = _PatientManagementService.GetPatientByID(pp.PatientId);

                // The insurance card is filled in on demand, because IK and MembershipID are read
                // from p.KVK below.
                if (p.KVK == null) {
                    p.KVK = p.GetKvk();
                }

                PatientRecordEntry prEntry = _PhrService.GetPatientRecordEntryByIdEntryDetail(pp.PatientParticipationId, SystemEntryType.HA_Contract);

                // Enum.Parse is case-sensitive and throws an ArgumentException when the contract
                // name matches no Vertragsidentifikator member.
                Vertragsidentifikator vertragsidentifikator = (Vertragsidentifikator)Enum.Parse(typeof(Vertragsidentifikator), pp.IdentifyingContractName);

                CareProvider cp = CareProvider.FindByID(pp.CareProviderId);
                CostCenter cc = CostCenter.FindByID(pp.CostCenterId);

                Teilnahmeerklaerung t = new Teilnahmeerklaerung();
                t.VertragsIdentifikator = vertragsidentifikator;
                t.CareProviderId = pp.CareProviderId;
                t.CostCenterId = pp.CostCenterId;
                t.BSNR = cc.BSNR;
                // The LANR is the first care provider number, read directly without the emptiness
                // checks used in the DETE methods.
                t.LANR = cp.CareProviderNumbers.Items[0];
                // Requests built here are always marked as real transmissions, not test
                // transmissions.
                t.Testuebermittlung = false;
                // Uses GetVPID with the contract name only, not the cost-center-aware lookup used
                // elsewhere in this class.
                t.VPID = cp.GetVPID(pp.IdentifyingContractName);

                t.Teilnahmeerklaerungen = new List<TeilnahmeerklaerungPatient>();

                // IstArztwechsel is true exactly when a physician change reason is present. For
                // example, a null or "" reason gives false.
                TeilnahmeerklaerungPatient te = new TeilnahmeerklaerungPatient() {
                    Arztwechselgrund = pp.PhysicianAlternation,
                    IstArztwechsel = !string.IsNullOrEmpty(pp.PhysicianAlternation),
                    BSNR = cc.BSNR
                };
                te.Geburtsdatum = p.FormattedBirthDateABRG670;
                te.Geschlecht = p.Gender;
                te.Hausnummer = p.HausNummer;
                te.KassenIk = p.KVK.IK;
                // The header date is the current local time when the request is built, not a
                // stored value.
                te.KopfDatum = DateTime.Now;
                te.LANR = t.LANR;
                te.Nachname = p.Name;
                te.Ort = p.City;
                te.PatientenId = p.PatientID;
                te.PatientParticipationId = pp.PatientParticipationId;
                te.Plz = p.ZipCode;
                te.Strasse = p.Street;
                te.Versichertennummer = p.KVK.MembershipID;
                te.Vorname = p.FirstName;
                // 0 stands in for a missing record entry, so the request can be built without one.
                te.PatientRecordEntryId = prEntry != null ? prEntry.IdEntry : 0;
                te.TEDocs = null;

                TeilnahmeerklaerungDokument doku = null;
                List<TeilnahmeerklaerungDokument> l_doku = new List<TeilnahmeerklaerungDokument>();
                // Only the first primary document is sent, and the loop stops at it. If there is
                // none, l_doku stays empty and TEDocs remains null.
                foreach (DETEDocument dtDocument in pp.HPMDocuments ?? Enumerable.Empty<DETEDocument>()) {
                    if (dtDocument.istPrimaerdokument) {
                        doku = new TeilnahmeerklaerungDokument() {
                            DokumentenTyp = dtDocument.dokumententyp.ToUpper(),
                            Inhalt = dtDocument.inhaltPdfResponse,
                            Signaturdatum = dtDocument.signaturdatum.ToString("yyyy-MM-dd")
                        };
                        l_doku.Add(doku);
                        break;
                    }
                }

                if (l_doku.Count > 0) {
                    te.TEDocs = l_doku.ToArray();
                }

                // Each request carries exactly one Teilnahmeerklaerung, which holds exactly one
                // patient declaration.
                t.Teilnahmeerklaerungen.Add(te);

                tes.Add(t);

                result.Teilnahmeerklaerungen = tes.ToArray();
            }

            return result;
        }

        /// <summary>
        /// Startet einen Vorgang beim HPM
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public VorgangStartenResult VorgangStarten(VorgangStartenRequest req) {
            // The pre-built result is replaced on success. On failure the exception is thrown, so
            // this empty instance is never returned.
            VorgangStartenResult result = new VorgangStartenResult();

            try {
                // Vorgang beim HPM starten
                var result2 = StarteVorgangRest(GetHPMHttpAddress(HPMConfigurationName.ServiceBinding), req);

                result = result2;
            } catch (Exception ex) {
                // The exception message and the exception type name become a SoapException, with
                // the type name as the qualified code name. The inner exception and stack trace
                // are not carried over.
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// Für das Belegexemplar muss eine separate Prozedur geschrieben werden, die die einzelnen AutragsId´s einsammelt (Änderung F4F-536)
        /// 
        /// Ermitteln des Belegexemplar beim HPM
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public BelegExemplarResult ErmittleBelegExemplar(BelegExemplarRequest req) {
            BelegExemplarResult result = new BelegExemplarResult();

            try {
                // Belegexemplar ermitteln beim HPM
                var result2 = ErmittleBelegExemplarRest(GetHPMHttpAddress(HPMConfigurationName.ServiceBinding), req);

                result = result2;

            } catch (Exception ex) {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// Ändert Passwort für das ermittelte Belegexemplar
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public BelegExemplarPasswortGeschuetztResult BelegExemplarPasswort(BelegExemplarPasswortGeschuetztRequest req) {
            BelegExemplarPasswortGeschuetztResult result = new BelegExemplarPasswortGeschuetztResult();

            try {
                // Goes to the password endpoint. The request holds the PDF as single-character
                // strings, as prepared by DETESetSpecimenCopyPassword.
                var result2 = BelegExemplarPasswortRest(GetHPMHttpAddress(HPMConfigurationName.ServiceBinding), req);

                result = result2;

            } catch (Exception ex) {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// Ermittelt den aktuellen Status eines existierenden HPM-Vorgangs
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public ErmittleVorgangStatusResult ErmittleVorgangStatus(ErmittleVorgangStatusRequest req) {
            ErmittleVorgangStatusResult result = new ErmittleVorgangStatusResult();

            try {
                // Status query with the same endpoint resolution and exception wrapping as the
                // other HPM wrappers.
                var result2 = ErmittleVorgangStatusRest(GetHPMHttpAddress(HPMConfigurationName.ServiceBinding), req);

                result = result2;
            } catch (Exception ex) {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// Ermittelt das Ergebnis eines existierenden HPM-Vorgangs
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public ErmittleVorgangStatusResult ErmittleVorgangErgebnis(ErmittleVorgangErgebnisRequest req) {
            // The result query is returned in the ErmittleVorgangStatusResult type, the same type
            // as the status query.
            ErmittleVorgangStatusResult result = new ErmittleVorgangStatusResult();

            try {
                var result2 = ErmittleVorgangErgebnisRest(GetHPMHttpAddress(HPMConfigurationName.ServiceBinding), req);

                result = result2;
            } catch (Exception ex) {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// Bricht einen existierenden HPM-Vorgang ab
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public VorgangAbbrechenResult VorgangAbbrechen(VorgangAbbrechenRequest req) {
            VorgangAbbrechenResult result = new VorgangAbbrechenResult();

            try {
                // Cancels through its own REST call; failures surface as SoapException like the
                // other wrappers.
                var result2 = VorgangAbbrechenRest(GetHPMHttpAddress(HPMConfigurationName.ServiceBinding), req);

                result = result2;
            } catch (Exception ex) {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// Den Empfang einer Belegexemplar bestätigt (posten) wird eine ErgebnisEmpfangsbestätigung benötigt, sonst wird ein Fehler im ServerResponse.
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public VorgangEmpfangsBestaetigungResult VorgangEmpfangsBestaetigungSenden(VorgangEmpfangsBestaetigungRequest req) {
            VorgangEmpfangsBestaetigungResult result = new VorgangEmpfangsBestaetigungResult();

            try {
                // Shares its request and result types with the result acknowledgement below. Only
                // the REST call differs.
                var result2 = VorgangEmpfangsBestaetigungSendenRest(GetHPMHttpAddress(HPMConfigurationName.ServiceBinding), req);

                result = result2;
            } catch (Exception ex) {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// Den Empfang eines Ergebnis bestätigt (posten) wird eine ErgebnisEmpfangsbestätigung benötigt, sonst wird dieser beim Abfragen wieder geliefert.
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public VorgangEmpfangsBestaetigungResult VorgangErgebnisEmpfangsBestaetigungSenden(VorgangEmpfangsBestaetigungRequest req) {
            VorgangEmpfangsBestaetigungResult result = new VorgangEmpfangsBestaetigungResult();

            try {
                // Acknowledges a received result through a separate endpoint from the specimen
                // copy acknowledgement above.
                var result2 = VorgangErgebnisEmpfangsBestaetigungSendenRest(GetHPMHttpAddress(HPMConfigurationName.ServiceBinding), req);

                result = result2;
            } catch (Exception ex) {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }

            return result;
        }

        #endregion

        #region ARRIBA


        /// <summary>
        /// Returns null when the cost center, care provider, VPID or patient is missing. The state
        /// and receipt methods return an empty default instance instead, so callers must handle
        /// both.
        /// </summary>
        public ArribaConsultationResult ArribaStartConsultation(long ccId, long cpId, long patId, string identifyingName) {
            ArribaConsultationResult result = null;

            CostCenter cc = CostCenter.FindByID(ccId);
            CareProvider cp = CareProvider.FindByID(cpId);

            if (cc != null && cp != null) {
                string vpid = cp.GetVPIDorOtherOneInCC(cc.ID, identifyingName);

                if (!string.IsNullOrEmpty(vpid)) {
                    Patient p = null;

                    using (IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>()) {
                        p = service.GetPatientByID(patId);
                    }

                    if (p != null) {
                        ArribaConsultationRequest req = new ArribaConsultationRequest();

                        req.absenderBsnr = cc.BSNR;
                        req.vertragspartneridentifikator = vpid;
                        req.vertragsidentifikator = identifyingName;

                        // Without a stored birthday, geburtsdatum keeps its default value.
                        if (p.BirthDayAsDateTime != null && p.BirthDayAsDateTime.HasValue) {
                            req.geburtsdatum = p.BirthDayAsDateTime.Value;
                        }
                        req.nachname = p.Name;
                        req.vorname = p.FirstName;

                        // Genders are sent as single letters: M, F, D or U. Any other enum value
                        // leaves geschlecht unset.
                        switch (p.Gender) {
                            case GenderDef.Male:
                                req.geschlecht = "M";
                                break;
                            case GenderDef.Female:
                                req.geschlecht = "F";
                                break;
                            case GenderDef.Diverse:
                                req.geschlecht = "D";
                                break;
                            case GenderDef.Unknown:
                                req.geschlecht = "U";
                                break;
                            default:
                                break;
                        }

                        if (p.Weight > 0) {
                            // Weight is divided by 1000 before sending, for example 75000 becomes
                            // 75. Weight and height of zero or less are left unset.
                            req.gewicht = p.Weight/1000;
                        }
                        if (p.Height > 0) {
                            req.koerpergroesse = p.Height;
                        }

                        // The practice details sent to Arriba come from the cost center record,
                        // not from the care provider.
                        req.praxisName = cc.Name;
                        req.praxisOrt = cc.City;
                        req.praxisPostleitzahl = cc.PostCode;
                        req.praxisStrasseHausnummer = cc.Street;


                        try {
                            // Unlike the state and receipt calls, this one resolves its endpoint
                            // through GetHPMHttpAddress.
                            var result2 = ArribaStartConsultationRest(GetHPMHttpAddress(HPMConfigurationName.ServiceBinding), req);

                            result = result2;
                        } catch (Exception ex) {
                            // Any failure of the start call is rethrown as SoapException after the
                            // request was built, so no partial result is returned.
                            throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
                        }

                    }


                }

            }

            return result;

        }

        /// <summary>
        /// Returns an empty default result when the cost center, care provider, VPID or patient is
        /// missing, rather than null.
        /// </summary>
        public ArribaConsultationStateResult ArribaConsultationState(long ccId, long cpId, long patId, string identifyingName, string konsultationId) {
            ArribaConsultationStateResult result = new ArribaConsultationStateResult();

            CostCenter cc = CostCenter.FindByID(ccId);
            CareProvider cp = CareProvider.FindByID(cpId);

            if (cc != null && cp != null) {
                string vpid = cp.GetVPIDorOtherOneInCC(cc.ID, identifyingName);

                if (!string.IsNullOrEmpty(vpid)) {
                    Patient p = null;

                    using (IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>()) {
                        p = service.GetPatientByID(patId);
                    }

                    // The patient is only checked for existence. None of its data goes into the
                    // state request.
                    if (p != null) {
                        ArribaConsultationStateRequest req = new ArribaConsultationStateRequest();

                        req.absenderBsnr = cc.BSNR;
                        req.vertragspartneridentifikator = vpid;
                        req.vertragsidentifikator = identifyingName;
                        req.konsultationID = konsultationId;
                        req.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;

                        // The endpoint is the service binding client's configured address from
                        // HPMServiceClientFactory, not GetHPMHttpAddress. A client is created on
                        // every call.
                        ServiceBindingClient client = HPMServiceClientFactory.CreateHPMServiceInstance(HPMConfigurationName.ServiceBinding);
                        try {
                            var result2 = ArribaConsultationStateRest(client.Endpoint.Address.Uri, req);

                            result = result2;

                        } catch (Exception ex) {
                            throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
                        }
                    }

                }

            }

            // Returns either the REST result or the untouched default instance from the start of
            // the method.
            return result;
        }

        /// <summary>
        /// Follows the same lookups and checks as ArribaConsultationState, but requests the
        /// consultation receipt.
        /// </summary>
        public ArribaConsultationReceiptResult ArribaConsultationReceipt(long ccId, long cpId, long patId, string identifyingName, string konsultationId) {
            ArribaConsultationReceiptResult result = new ArribaConsultationReceiptResult();

            CostCenter cc = CostCenter.FindByID(ccId);
            CareProvider cp = CareProvider.FindByID(cpId);

            if (cc != null && cp != null) {
                string vpid = cp.GetVPIDorOtherOneInCC(cc.ID, identifyingName);

                if (!string.IsNullOrEmpty(vpid)) {
                    Patient p = null;

                    using (IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>()) {
                        p = service.GetPatientByID(patId);
                    }

                    // As in the state query, the loaded patient only gates the call and adds
                    // nothing to the request.
                    if (p != null) {
                        ArribaConsultationReceiptRequest req = new ArribaConsultationReceiptRequest();

                        req.absenderBsnr = cc.BSNR;
                        req.vertragspartneridentifikator = vpid;
                        req.vertragsidentifikator = identifyingName;
                        req.konsultationID = konsultationId;
                        req.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;

                        // The receipt call also takes its endpoint from the factory-created
                        // client's address.
                        ServiceBindingClient client = HPMServiceClientFactory.CreateHPMServiceInstance(HPMConfigurationName.ServiceBinding);
                        try {
                            var result2 = ArribaConsultationReceiptRest(client.Endpoint.Address.Uri, req);

                            result = result2;

                        } catch (Exception ex) {
                            throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
                        }
                    }

                }

            }

            // When a lookup fails, the caller gets the default instance, not null.
            return result;
        }

        #endregion

    }
}
