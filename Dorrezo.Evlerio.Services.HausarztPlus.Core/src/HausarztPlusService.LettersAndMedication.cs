/*
 * Fetches doctor's letters for a cost center through REST calls, stores each newly seen letter as
 * an imported document and, when its membership ID matches exactly one patient, saves it as a
 * document for that patient. It then sends a retrieval confirmation per care provider, marks the
 * confirmed documents and refreshes their patient record entries. A separate call only asks
 * whether letters are waiting, and another sends a received CDA document for signature checking
 * and copies the signer details into a result object. Three helpers turn remote messages into
 * typed entries. Three medication wrappers call REST lookups and turn failures into logged empty
 * results or SOAP faults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Data;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using OBVINORError = Dorrezo.Evlerio.Beo.Common.OBVINORError;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        #region Neue Arztbriefe abrufen (WELDELOR3)

        /// <summary>
        /// Ruft neue Arztbriefe aus dem WELDELOR-Netz der KV ab
        /// Parameter:
        /// ccId: ID der Betriebsstätte
        /// cpId: ID des Arztes
        /// patientId: ID des Patienten (wird nicht ausgewertet)
        /// memberShipId: Kürzel des Patienten
        /// testRun: Setzt die "TEST-Kennung" beim Abruf
        /// getAll: Gibt an, ob nur die Arztbriefe des ausgewählten Patienten oder alle bereitstehenden abgefragt respektive geholt werden sollen.
        /// </summary>
        public OBVINORDocument[] GetNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun, bool getAll)
        {
            // Collects every result returned to the caller across all care providers: saved
            // documents and message-only entries that report "nothing to fetch" or a fetch error.
            List<OBVINORDocument> listAssignedDocs = new List<OBVINORDocument>();

            // Holds the letters newly imported for the current care provider only; it is cleared
            // at the start of each provider's pass, while the returned list keeps growing.
            List<OBVINORImportedDocument> listImportedDocs = new List<OBVINORImportedDocument>();

            // If the cost center has no certificate, nothing is fetched and an empty array is
            // returned; only the first certificate is sent.
            OBVINORCertificate[] certs = this.CertificateFromDB(0, ccId);

            if (certs != null && certs.Length > 0)
            {
                CostCenter cc = CostCenter.FindByID(ccId);

                CareProvider cp = CareProvider.FindByID(cpId);

                List<CareProvider> listCareProviders = new List<CareProvider>();

                // A given provider that takes part is queried alone; otherwise every participating
                // provider of the cost center is queried. Example: the given provider does not
                // take part and the cost center lists A (taking part), B (not) and A again, so the
                // list becomes [A].
                if (cp != null && cp.OBVINORParticipation == true)
                {
                    listCareProviders.Add(cp);
                }
                else
                {
                    CareProvider[] listCpH = cc.GetCareProviders(AccountingMode.All);

                    foreach (CareProvider cpH in listCpH)
                    {
                        // The Exists check keeps a provider from being queried twice when the cost
                        // center lists it more than once.
                        if (cpH.OBVINORParticipation == true && listCareProviders.Exists(p => p.ID.Equals(cpH.ID)) == false)
                        {
                            listCareProviders.Add(cpH);
                        }
                    }
                }
                foreach (var cpH in listCareProviders)
                {
                    listImportedDocs.Clear();
                    ArztbriefAbrufRequest abrufRequest = new ArztbriefAbrufRequest();
                    abrufRequest.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                    abrufRequest.absenderBsnr = cc.BSNR;
                    // The first of the provider's care provider numbers is sent as the LANR, both
                    // here and in the confirmation request below.
                    abrufRequest.lanr = cpH.CareProviderNumbers.Items[0];
                    abrufRequest.testuebermittlung = testRun;

                    // Setting the membership number limits the fetch to that patient's letters;
                    // leaving it unset asks for all waiting letters.
                    if (getAll == false)
                    {
                        abrufRequest.versichertennummer = memberShipId;
                    }

                    // The certificate bytes are turned into text with the platform's default
                    // encoding before they are sent.
                    abrufRequest.zertifikatBetriebsstaette = System.Text.Encoding.Default.GetString(certs[0].Certificate);

                    Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArztbriefAbrufResult abrufResult = null;

                    abrufResult = LiefereArztbriefeRest(GetHPMHttpAddress(HPMConfigurationName.HPMHAEVG3HttpAddress), cpH.VPID, abrufRequest);

                    if (abrufResult != null && abrufResult.OK)
                    {
                        if (abrufResult.arztbriefe != null && abrufResult.arztbriefe.Length > 0)
                        {
                            foreach (Arztbriefe brief in abrufResult.arztbriefe)
                            {
                                // Looks for an existing imported document with this letter's
                                // identifier for the same cost center and provider, so a letter
                                // that is delivered again is not stored twice.
                                DailyListRequest dlReq = new DailyListRequest();
                                dlReq.CostCenterId = ccId;
                                dlReq.CareProviderId = cpH.ID;
                                dlReq.AdditionalCriteria = brief.dokumentIdentifikator;
                                OBVINORImportedDocument[] bufferImportedDocs = null;
                                bufferImportedDocs = this.ImportedDocumentFromDB(dlReq);
                                // Only letters with no stored match are imported; a letter already
                                // stored is skipped, even if it was never assigned to a patient,
                                // and is not confirmed in this call.
                                if (bufferImportedDocs == null || bufferImportedDocs.Length == 0)
                                {
                                    //new document that is not already stored
                                    OBVINORImportedDocument temp = new OBVINORImportedDocument();
                                    temp.CostCenterId = ccId;
                                    temp.CareProviderId = cpH.ID;
                                    temp.Created = DateTime.Now;
                                    // The CDA part is optional and is decoded only when present,
                                    // while the PDF part is always decoded from Base64.
                                    if (brief.CdaDokument != null)
                                    {
                                        temp.CDAXMLData = Convert.FromBase64String(brief.CdaDokument);
                                    }
                                    temp.DataPDF = Convert.FromBase64String(brief.pdfDokument);
                                    temp.DataType = OBVINORDataType.eEAB;
                                    temp.DocumentAccessToken = brief.dokumentZugriffstoken;
                                    temp.DocumentIdentificator = brief.dokumentIdentifikator;
                                    temp.MemberShipId = brief.versichertennummer;
                                    temp.SenderBSNR = brief.absenderBsnr;
                                    temp.State = OBVINORImportedDocumentState.Imported;
                                    // The saved copy returned by ImportedDocumentToDB replaces the
                                    // local object, so later steps work with the stored record.
                                    temp = this.ImportedDocumentToDB(temp);
                                    listImportedDocs.Add(temp);
                                }
                            }
                        }
                        else
                        {
                            // A successful fetch with no letters still adds one information entry
                            // per provider to the result.
                            OBVINORDocument newDoc = new OBVINORDocument();
                            newDoc.DataType = OBVINORDataType.eEAB;
                            newDoc.AddMsg("Es sind keine Arztbriefe zum Abrufen vorhanden", OBVINORError.MsgType.Information);
                            listAssignedDocs.Add(newDoc);
                        }
                    }
                    else
                    {
                        // A failed or missing fetch result adds one error entry per provider, with
                        // each remote message and its code appended when a result came back.
                        OBVINORDocument newDoc = new OBVINORDocument();
                        newDoc.DataType = OBVINORDataType.eEAB;
                        newDoc.AddMsg("Beim Abrufen evtl. vorhandener Briefe ist ein Fehler aufgetreten", OBVINORError.MsgType.Error);
                        if (abrufResult != null)
                        {
                            foreach (Meldung error in abrufResult.meldungen)
                            {
                                newDoc.AddMsg(error.nachricht + " (" + error.code + ")", OBVINORError.MsgType.Error);
                            }
                        }
                        listAssignedDocs.Add(newDoc);
                    }

                    foreach (OBVINORImportedDocument importedDoc in listImportedDocs)
                    {
                        // Searches the imported document's cost center for patients with its
                        // membership ID; only an exact single match is assigned. With no match or
                        // several matches the letter stays in the Imported state and is not
                        // confirmed here.
                        Patient[] pats = ServiceManager.GetService<IPatientManagementService>().FindPatient(importedDoc.CostCenterId, null, string.Empty, string.Empty, string.Empty, null, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1, importedDoc.MemberShipId);
                        if (pats != null && pats.Length == 1)
                        {
                            OBVINORDocument temp = new OBVINORDocument();
                            temp.CostCenterId = ccId;
                            temp.CareProviderId = cpH.ID;
                            temp.Created = DateTime.Now;
                            if (importedDoc.DataPDF != null)
                            {
                                temp.DataPDF = importedDoc.DataPDF;
                            }
                            temp.DataType = importedDoc.DataType;
                            temp.DocumentIdentificator = importedDoc.DocumentIdentificator;
                            temp.WELDELORState = OBVINORDocumentWELDELORState.Received;
                            temp.PatientId = pats[0].PatientID;
                            temp.MemberShipId = importedDoc.MemberShipId;
                            if (importedDoc.CDAXMLData != null)
                            {
                                temp.CDAXMLData = importedDoc.CDAXMLData;
                            }
                            // The sender BSNR and the access token are kept as typed data entries;
                            // the confirmation step below reads the token back from this list.
                            OBVINORDocumentData data = new OBVINORDocumentData();
                            data.DataType = ITVEeDataTypes.BSNRSender;
                            data.Text = importedDoc.SenderBSNR;
                            temp.Data.Add(data);

                            data = new OBVINORDocumentData();
                            data.DataType = ITVEeDataTypes.DocumentAccessToken;
                            data.Text = importedDoc.DocumentAccessToken;
                            temp.Data.Add(data);

                            // The document is saved before the imported record is marked Assigned,
                            // and the returned list gets the saved copy.
                            temp = this.DocumentToDB(temp);
                            listAssignedDocs.Add(temp);
                            importedDoc.State = OBVINORImportedDocumentState.Assigned;
                            this.ImportedDocumentToDB(importedDoc);
                        }
                    }

                    //Bestätigung senden
                    List<Dokumentidentifikationen> docs = new List<Dokumentidentifikationen>();
                    // Collects the identifier and access token of each saved, error-free document
                    // of the current provider. The message-only entries built above get no access
                    // token data here, so they are never confirmed.
                    foreach (OBVINORDocument doc in listAssignedDocs)
                    {
                        // The provider check is needed because the returned list also holds
                        // documents from providers handled in earlier passes.
                        if (doc.HasErrors == false && doc.ID > 0 && doc.CareProviderId == cpH.ID)
                        {
                            OBVINORDocumentData docData = doc.Data.Find(p => p.DataType == ITVEeDataTypes.DocumentAccessToken);
                            if (docData != null)
                            {
                                Dokumentidentifikationen binfo = new Dokumentidentifikationen();
                                binfo.dokumentIdentifikator = doc.DocumentIdentificator;
                                binfo.dokumentZugriffstoken = docData.Text;
                                docs.Add(binfo);
                            }
                        }
                    }

                    if (docs.Count > 0)
                    {
                        AbrufBestaetigungRequest bestReq = new AbrufBestaetigungRequest();
                        bestReq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                        bestReq.absenderBsnr = cc.BSNR;
                        bestReq.lanr = cpH.CareProviderNumbers.Items[0];
                        bestReq.testuebermittlung = testRun;
                        bestReq.dokumentIdentifikationen = docs.ToArray();
                        // The document type is sent as the fixed text "Arztbrief".
                        bestReq.dokumentTyp = "Arztbrief";

                        AbrufBestaetigungResult erg = null;

                        erg = this.SendeAbrufBestaetigungRest(GetHPMHttpAddress(HPMConfigurationName.HPMHAEVG3HttpAddress), cpH.VPID, bestReq);

                        // Documents are marked confirmed only when the remote side accepts the
                        // whole confirmation; otherwise they stay in the Received state.
                        if (erg != null && erg.OK == true)
                        {
                            for (int i = 0; i < listAssignedDocs.Count; i++)
                            {
                                // Requiring the Received state skips documents already confirmed
                                // in an earlier provider's pass; the identifier check keeps only
                                // documents that were sent in this confirmation.
                                if (listAssignedDocs[i].HasErrors == false && listAssignedDocs[i].ID > 0 && listAssignedDocs[i].WELDELORState == OBVINORDocumentWELDELORState.Received
                                    && docs.Exists(p => p.dokumentIdentifikator.Equals(listAssignedDocs[i].DocumentIdentificator)))
                                {
                                    OBVINORDocument tempDoc = listAssignedDocs[i];
                                    tempDoc.WELDELORState = OBVINORDocumentWELDELORState.ReceivedConfirmed;
                                    // The state change is saved first, and the patient record
                                    // entry is then rebuilt from the saved document, so the entry
                                    // text and the document agree.
                                    tempDoc = this.DocumentToDB(tempDoc);
                                    if (tempDoc != null)
                                    {
                                        PatientRecordEntryDataAccess peRead = new PatientRecordEntryDataAccess(new DbContext());
                                        var existingEntry = peRead.GetPatientRecordEntryByIdEntryDetail(tempDoc.ID, tempDoc.SystemEntryType);
                                        // When no record entry exists for the document, only the
                                        // document's state is updated.
                                        if (existingEntry != null)
                                        {
                                            existingEntry.DetailText = tempDoc.ToPatientRecordString();
                                            existingEntry.DetailTextShort = tempDoc.ToPatientRecordStringShort();
                                            peRead.SaveEntry(existingEntry);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return listAssignedDocs.ToArray();
        }

        /// <summary>
        /// Prüft, ob im WELDELOR-Netz der KV neue Arztbriefe bereitstehen
        /// </summary>
        public bool CheckForNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun)
        {
            // Stays false when there is no certificate, the call returns nothing or the remote
            // result is not OK.
            bool available = false;

            OBVINORCertificate[] certs = this.CertificateFromDB(0, ccId);

            if (certs != null && certs.Length > 0)
            {
                // Unlike the fetch, this uses the given care provider directly, with no fallback
                // to the cost center's other providers.
                CostCenter cc = CostCenter.FindByID(ccId);

                CareProvider cp = CareProvider.FindByID(cpId);

                ArztbriefVerfuegbarkeitRequest verfRequest = new ArztbriefVerfuegbarkeitRequest();
                verfRequest.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                verfRequest.absenderBsnr = cc.BSNR;
                verfRequest.lanr = cp.CareProviderNumbers.Items[0];
                verfRequest.testuebermittlung = testRun;
                // The membership number is always sent, so the check covers only that patient's
                // letters.
                verfRequest.versichertennummer = memberShipId;
                verfRequest.zertifikatBetriebsstaette = System.Text.Encoding.Default.GetString(certs[0].Certificate);

                ArztbriefVerfuegbarkeitResult verfResult = null;

                verfResult = this.LiefereArztbriefeVerfuegbarkeitRest(GetHPMHttpAddress(HPMConfigurationName.HPMHAEVG3HttpAddress), cp.VPID, verfRequest);

                if (verfResult != null && verfResult.OK == true)
                {
                    // The remote flag is returned as is when the call succeeded.
                    available = verfResult.istArztbriefBereitgestellt;
                }
            }

            return available;
        }

        /// <summary>
        /// Maps each remote message to a typed entry on the document by its kind: "Fehler" to
        /// Error, "Information" to Information, "Warnung" to Warning. Any other kind falls through
        /// to the Error entry after the switch. Example: a message of kind "Hinweis" with code 12
        /// is added as "text (12)" of type Error. Nothing is added when the document or the list is
        /// null.
        /// </summary>
        private void AddMessages(OBVINORDocument doc, Meldung[] msg, bool testRun)
        {
            if (doc != null && msg != null)
            {
                foreach (Meldung m in msg)
                {
                    switch (m.art)
                    {
                        case "Fehler":
                            doc.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Error);
                            // continue skips the Error fallback below for the three known kinds.
                            continue;
                        case "Information":
                            doc.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Information);
                            continue;
                        case "Warnung":
                            doc.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Warning);
                            continue;
                    }
                    doc.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Error);
                }
            }
        }

        /// <summary>
        /// Same mapping as the document overload, written to a patient check result; unknown kinds
        /// are also added as errors.
        /// </summary>
        private void AddMessages(OBVINORCheckPatient pat, Meldung[] msg)
        {
            if (pat != null && msg != null)
            {
                foreach (Meldung m in msg)
                {
                    switch (m.art)
                    {
                        case "Fehler":
                            pat.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Error);
                            continue;
                        case "Information":
                            pat.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Information);
                            continue;
                        case "Warnung":
                            pat.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Warning);
                            continue;
                    }
                    pat.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Error);
                }
            }
        }

        /// <summary>
        /// Same mapping again for a networking search result, with the same Error fallback for
        /// unknown kinds.
        /// </summary>
        private void AddMessages(OBVINORNetworkingSearchResult nsr, Meldung[] msg)
        {
            if (nsr != null && msg != null)
            {
                foreach (Meldung m in msg)
                {
                    switch (m.art)
                    {
                        case "Fehler":
                            nsr.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Error);
                            continue;
                        case "Information":
                            nsr.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Information);
                            continue;
                        case "Warnung":
                            nsr.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Warning);
                            continue;
                    }
                    nsr.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Error);
                }
            }
        }

        /// <summary>
        /// Ermittelt die Signaturinformationen zu einem empfangenen Arztbrief (CDA-Dokument)
        /// </summary>
        public OBVINORCertificateInfo GetDocumentSignatureDetails(long ccId, long cpId, OBVINORDocument obvinorDoc)
        {
            // Returned in every case; when the inputs are missing or the check fails it carries
            // only messages, or nothing at all when no remote result came back.
            OBVINORCertificateInfo sigInfo = new OBVINORCertificateInfo();

            CostCenter cc = CostCenter.FindByID(ccId);

            CareProvider cp = CareProvider.FindByID(cpId);

            if (cc != null && cp != null && obvinorDoc != null && obvinorDoc.CdaDocument != null)
            {
                Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.PruefeSignaturRequest reqPrueS = new Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.PruefeSignaturRequest();
                reqPrueS.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                reqPrueS.absenderBsnr = cc.BSNR;
                reqPrueS.lanr = cp.CareProviderNumbers.Items[0];
                // Signature checks are always sent without the test flag.
                reqPrueS.testuebermittlung = false;

                XmlDocument cda = new XmlDocument();
                // A null resolver stops XmlDocument from loading external resources, such as a
                // referenced DTD, while parsing the stored CDA.
                cda.XmlResolver = null;

                try
                {
                    // The stored bytes are decoded with the default encoding, parsed, and only the
                    // root element's outer XML is sent, so the XML declaration and anything else
                    // before the root element are dropped.
                    string xml = System.Text.Encoding.Default.GetString(obvinorDoc.CDAXMLData);
                    cda.LoadXml(xml);
                    if (cda != null && cda.DocumentElement != null)
                    {
                        reqPrueS.CdaDokument = cda.DocumentElement.OuterXml;
                    }
                }
                catch (Exception _Exception)
                {
                    // A parse failure is reported on the result and leaves CdaDokument unset,
                    // which skips the remote call below.
                    sigInfo.AddMsg("Bei Laden des CDA-Dokumentes ist ein Fehler aufgetreten:" + System.Environment.NewLine + _Exception.Message, OBVINORError.MsgType.Error);
                }

                if (reqPrueS.CdaDokument != null)
                {
                    PruefeSignaturResult erg = null;

                    erg = this.PruefeSignaturRest(GetHPMHttpAddress(HPMConfigurationName.HPMHAEVG3HttpAddress), cp.VPID, reqPrueS);

                    // On success every signer field is copied from the remote signature info;
                    // otherwise each remote message is added as an error, whatever its kind.
                    if (erg != null && erg.OK == true)
                    {
                        sigInfo.Creator = erg.signaturInfo.zertifikatAussteller;
                        sigInfo.BSNR = erg.signaturInfo.bsnr;
                        sigInfo.LANR = erg.signaturInfo.lanr;
                        sigInfo.From = erg.signaturInfo.zertifikatGueltigVon;
                        sigInfo.Until = erg.signaturInfo.zertifikatGueltigBis;
                        sigInfo.Owner = erg.signaturInfo.zertifikatAussteller;
                        sigInfo.SignaturDate = erg.signaturInfo.signaturZeitpunkt;
                        sigInfo.Signator = erg.signaturInfo.unterzeichner;
                    }
                    else if (erg != null && erg.meldungen != null)
                    {
                        foreach (Meldung m in erg.meldungen)
                        {
                            sigInfo.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Error);
                        }
                    }
                }
            }

            return sigInfo;
        }

        #endregion

        #region Interface Arzneimittelinformationen

        /// <summary>
        /// Liefert die angeforderten Informationen
        /// </summary>
        public ArzneimittelInformationenResult LiefereArzneimittelInformationen(MedicationInformationRequest req)
        {
            // Stays null only if the REST call returns null without throwing.
            ArzneimittelInformationenResult erg = null;

            try
            {
                erg = LiefereArzneimittelInformationRest(req);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                erg = new ArzneimittelInformationenResult();
                Log.Error(ex.Message);
            }
            catch (Exception ex)
            {
                erg = new ArzneimittelInformationenResult();
                throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }

            return erg;
        }

        /// <summary>
        /// Uses the same error handling as LiefereArzneimittelInformationen: database errors give a
        /// logged empty list result, and other errors become SOAP faults.
        /// </summary>
        public ArzneimittelListeResult LiefereArzneimittelListe(MedicationInformationRequest req)
        {
            ArzneimittelListeResult erg = null;

            try
            {
                erg = LiefereArzneimittelListeRest(req);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                erg = new ArzneimittelListeResult();
                Log.Error(ex.Message);
            }
            catch (Exception ex)
            {
                erg = new ArzneimittelListeResult();
                throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }

            return erg;
        }

        /// <summary>
        /// Ermittelt Substitutionen zu Arzneimitteln
        /// </summary>
        public SubstitutionenResult LiefereSubstitutionen(MedicationInformationRequest req)
        {
            // Null only when the REST call itself returns null.
            SubstitutionenResult erg = null;

            try
            {
                erg = LiefereSubstitutionenRest(req);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                erg = new SubstitutionenResult();
                Log.Error(ex.Message);
            }
            catch (Exception ex)
            {
                erg = new SubstitutionenResult();
                throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }

            return erg;
        }

        #endregion Interface Arzneimittelinformationen
    }
}
