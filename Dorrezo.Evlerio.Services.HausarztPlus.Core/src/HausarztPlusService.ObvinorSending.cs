/*
 * Validates and sends OBVINOR documents (CDA admission letters and eAU FHIR XML) through REST
 * calls to the HPM, then polls their delivery status. The two validation methods build a request
 * from the cost center's BSNR, the software information constant and the document's root XML, and
 * copy any returned messages onto an OBVINORDocument. SendDocument resolves recipients, loads the
 * document and an optional signature, builds a PDF on a real run, sends, and on a real run stores
 * the outcome through DocumentToDB. UpdateOBVINORDocumentStates loads stored documents, groups
 * them by cost center and care provider, queries delivery status once per group and writes changed
 * WELDELOR states to the store and to legacy patient record entries. Every HPM call uses the
 * address from GetHPMHttpAddress(WELDELOR_Zulassung) and the care provider's VPID.
 */
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.ServiceHostCore.AIS_Service_Authentication;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.ServiceHostCore.AIS_Service_WebMethods;
using Microsoft.Web.Services3;
using HausarztPlusConstants = Dorrezo.Evlerio.Services.HausarztPlus.Core.HausarztPlusConstants;

using System.Xml;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using OBVINORError = Dorrezo.Evlerio.Beo.Common.OBVINORError;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    #region WebService

    #region HausarztPlusService

    /// <summary>
    /// Implementierung des IHausarztPlusService
    /// </summary>
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        #region OBVINOR

        /// <summary>
        /// Validates a CDA admission letter and returns the same cdaDocument instance with the HPM
        /// messages added; when an id is not positive or there is no XML data, the passed object
        /// comes back untouched.
        /// </summary>
        public OBVINORDocument ValidateEinweisungsBrief(long ccId, long cpId, OBVINORDocument cdaDocument)
        {
            if (ccId > 0 && cpId > 0 && cdaDocument != null && cdaDocument.CDAXMLData != null)
            {
                CostCenter cc = CostCenter.FindByID(ccId);
                CareProvider cp = CareProvider.FindByID(cpId);
                XmlDocument cda = new XmlDocument();
                // The raw bytes are decoded with Encoding.Default, the process's default code
                // page, so they must be stored in that encoding for LoadXml to see the characters
                // as written.
                string xmlString = System.Text.Encoding.Default.GetString(cdaDocument.CDAXMLData);
                try
                {
                    // LoadXml throws on malformed XML; the outer catch turns that into an error
                    // message on cdaDocument instead of letting the exception reach the caller.
                    cda.LoadXml(xmlString);
                    if (cda != null && cda.DocumentElement != null)
                    {
                        ValidiereeEinweisungRequest validationREQ = new ValidiereeEinweisungRequest();
                        validationREQ.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                        validationREQ.absenderBsnr = cc.BSNR;
                        // Only the root element's OuterXml is sent, so an XML declaration or
                        // anything else outside the root element is not part of the request.
                        validationREQ.CdaDokument = cda.DocumentElement.OuterXml;

                        ValidiereeEinweisungResult validationRES = null;
                        try
                        {
                            // Exceptions thrown by the REST call are caught by the inner catch and
                            // become an error message on cdaDocument.
                            validationRES = ValidiereeEinweisungRest(GetHPMHttpAddress(HPMConfigurationName.WELDELOR_Zulassung), cp.VPID, validationREQ);
                            if (validationRES != null && validationRES.meldungen != null)
                            {
                                // Messages are only added when the response and its meldungen
                                // array are both non-null; a response without meldungen leaves the
                                // document without any message.
                                AddMessages(cdaDocument, validationRES.meldungen, false);
                            }
                        }
                        catch (Exception exc)
                        {
                            cdaDocument.AddMsg("Beim Laden des CDA-XML-Dokumentes ist ein Fehler aufgetreten:" + Environment.NewLine + exc.Message, OBVINORError.MsgType.error);
                        }
                    }
                }
                catch (Exception exc)
                {
                    cdaDocument.AddMsg("Beim Laden des CDA-XML-Dokumentes ist ein Fehler aufgetreten:" + Environment.NewLine + exc.Message, OBVINORError.MsgType.error);
                }
            }
            return cdaDocument;
        }

        /// <summary>
        /// Validates an eAU FHIR document; unlike the letter validation it returns a new
        /// OBVINORDocument that carries only messages, and that document stays empty when the
        /// inputs fail the checks or the cost center or care provider is not found.
        /// </summary>
        public OBVINORDocument ValidateeAU(long ccId, long cpId, XmlDocument document)
        {
            string fileName = String.Empty;
            OBVINORDocument result = new OBVINORDocument();
            if (ccId > 0 && cpId > 0 && document != null && document.DocumentElement != null)
            {
                CostCenter costCenter = CostCenter.FindByID(ccId);
                CareProvider careProvider = CareProvider.FindByID(cpId);
                if (costCenter != null && careProvider != null)
                {
                    ValidiereeAURequest requestValidation = new ValidiereeAURequest();
                    requestValidation.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                    requestValidation.absenderBsnr = costCenter.BSNR;
                    // The first entry of CareProviderNumbers.Items is used as the LANR; any
                    // further numbers of the care provider are ignored.
                    requestValidation.lanr = careProvider.CareProviderNumbers.Items[0];

                    requestValidation.FhirDokument = document.DocumentElement.OuterXml;

                    ValidiereeAUResult resultAU = null;
                    try
                    {
                        // Uses the same HPM endpoint as the letter validation; only the request
                        // type and the FHIR payload differ.
                        resultAU = ValidiereeAURest(GetHPMHttpAddress(HPMConfigurationName.WELDELOR_Zulassung), careProvider.VPID, requestValidation);

                        if (resultAU != null && resultAU.meldungen != null)
                        {
                            AddMessages(result, resultAU.meldungen, false);
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failing call becomes an error message on the returned document, so
                        // callers see the problem through its messages rather than through an
                        // exception.
                        result.AddMsg("Beim Validieren der eAU über das Prüfmodul ist ein Fehler aufgetreten:" + Environment.NewLine + exc.Message, OBVINORError.MsgType.error);
                    }

                }
            }
            return result;

        }

        /// <summary>
        /// Überträgt das OBVINOR-Dokument
        /// </summary>
        /// <param name="cdaDocument">das zu überragende OBVINORDocument</param>
        public OBVINORDocument SendDocument(long ccId, long cpId, OBVINORDocument cdaDocument, bool testRun)
        {
            // This fresh document is what the caller gets back in every case that does not assign
            // result later, for example when the document type is not eAU.
            OBVINORDocument result = new OBVINORDocument();
            CostCenter cc = CostCenter.FindByID(ccId);
            CareProvider cp = CareProvider.FindByID(cpId);
            if (cc != null && cp != null && cdaDocument != null && cdaDocument.CDAXMLData != null)
            {
                // Old errors and error text are cleared first so that messages from an earlier
                // attempt are not mixed with those of this send.
                cdaDocument.Errors.Clear();
                cdaDocument.ErrorText = String.Empty;
                //wir senden immer an eine einzelne BSNR oder an Gruppierungen.
                List<string> bsnrList = new List<string>();
                List<int> gpList = new List<int>();
                if (cdaDocument.Recipient != null)
                {
                    // An eAU recipient is addressed by BSNR, any other type by its IK; only the
                    // eAU branch below actually builds and sends a request.
                    if (cdaDocument.DataType == OBVINORDataType.eAU)
                    {
                        bsnrList.Add(cdaDocument.Recipient.BSNR);
                    }
                    else
                    {
                        bsnrList.Add(cdaDocument.Recipient.IK.ToString());
                    }
                }
                if (cdaDocument.RecipientGroups.Count > 0)
                {
                    // Each selected recipient group contributes its id cast to int, so the request
                    // can address whole groups besides a single practice.
                    foreach (OBVINORNetworkingSearchResult rg in cdaDocument.RecipientGroups)
                    {
                        gpList.Add((int)rg.RecipientGroupId);
                    }
                }
                XmlDocument cda = new XmlDocument();
                XmlDocument signCDA = new XmlDocument();
                string xmlString = System.Text.Encoding.Default.GetString(cdaDocument.CDAXMLData);
                // The signature is optional; with no SignatureData the string stays empty and
                // signCDA is never loaded.
                string xmlStringSign = cdaDocument.SignatureData != null ? System.Text.Encoding.Default.GetString(cdaDocument.SignatureData) : string.Empty;
                try
                {
                    cda.LoadXml(xmlString);
                    if (!string.IsNullOrEmpty(xmlStringSign))
                    {
                        signCDA.LoadXml(xmlStringSign);
                    }

                    if (cda != null && cda.DocumentElement != null)
                    {
                        OBVINORDataType tveType = cdaDocument.DataType;
                        // Only eAU documents are sent; for any other type no request is made and
                        // the empty result document comes back without a message.
                        if (tveType == OBVINORDataType.eAU)
                        {
                            SendeeABRequest request_eAB = new SendeeABRequest();
                            request_eAB.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                            request_eAB.absenderBsnr = cc.BSNR;
                            request_eAB.lanr = cp.CareProviderNumbers.Items[0];
                            // testRun becomes nurPrueflauf, while testuebermittlung is fixed to
                            // false here, unlike the status query, which passes testRun as
                            // testuebermittlung.
                            request_eAB.nurPrueflauf = testRun;
                            request_eAB.testuebermittlung = false;
                            List<Arztbriefempfaenger> recipientList = new List<Arztbriefempfaenger>();
                            if (bsnrList.Count > 0)
                            {
                                foreach (string bsnr in bsnrList)
                                {
                                    recipientList.Add(new Arztbriefempfaenger() { bsnr = bsnr });
                                }
                            }
                            if (gpList.Count > 0)
                            {
                                foreach (int id in gpList)
                                {
                                    // Example: one BSNR and groups 5 and 9 give three recipients,
                                    // one with bsnr set and two with empfaengergruppeIdentifikator
                                    // 5 and 9, each marked as specified.
                                    recipientList.Add(new Arztbriefempfaenger() { empfaengergruppeIdentifikator = id, empfaengergruppeIdentifikatorSpecified = true });
                                }
                            }
                            // With no recipients at all, arztbriefEmpfaenger is left unset instead
                            // of holding an empty array.
                            if (recipientList.Count > 0)
                            {
                                request_eAB.arztbriefEmpfaenger = recipientList.ToArray();
                            }
                            request_eAB.CdaDokument = cda.DocumentElement.OuterXml;

                            // The signature document is attached only on a real run; a test run
                            // sends the CDA without it.
                            if (signCDA != null && signCDA.DocumentElement != null && !testRun)
                            {
                                request_eAB.SignaturCdaDokument = signCDA.DocumentElement.OuterXml;
                            }
                            //wenn es keine Prüflauf ist, wird die PDF-Generierung angestoßen
                            if (!request_eAB.nurPrueflauf)
                            {
                                // cdaDocument is replaced by what the PDF step returns, so
                                // messages, state changes and saving below apply to that instance;
                                // if it reports errors, the send still goes ahead without
                                // pdfDokument.
                                cdaDocument = GetPdfFromCDAXML(ccId, cpId, cdaDocument);
                                if (cdaDocument != null && !cdaDocument.HasErrors)
                                {
                                    // The PDF bytes are turned into a string with
                                    // Encoding.Default, the same code page used for the XML.
                                    request_eAB.pdfDokument = System.Text.Encoding.Default.GetString(cdaDocument.DataPDF);
                                }
                            }
                            SendeeABResult result_eAB = null;
                            // This call is not wrapped in its own try; an exception goes to the
                            // outer catch, which returns a new error document and saves nothing.
                            result_eAB = SendeeABRest(GetHPMHttpAddress(HPMConfigurationName.WELDELOR_Zulassung), cp.VPID, request_eAB);
                            if (result_eAB != null)
                            {
                                if (result_eAB.meldungen != null)
                                {
                                    // testRun is passed on to AddMessages, unlike the validation
                                    // methods, which always pass false.
                                    AddMessages(cdaDocument, result_eAB.meldungen, testRun);
                                }
                                if (!request_eAB.nurPrueflauf)
                                {
                                    if (result_eAB.OK)
                                    {
                                        //Transferid
                                        cdaDocument.TransferId = result_eAB.transferId;
                                        //Identifikator des Dokumentes
                                        cdaDocument.DocumentIdentificator = result_eAB.dokumentIdentifikator;
                                        //Versanddatum
                                        cdaDocument.SendDate = System.DateTime.Now;
                                        //Versandstatus
                                        cdaDocument.State = OBVINORDocumentState.Sent;
                                        //WELDELOR-Zusatztatus
                                        cdaDocument.WELDELORState = OBVINORDocumentWELDELORState.InDelivery;

                                        // On a successful real send the document is stored with
                                        // transfer id, document identifier, send time and the
                                        // Sent/InDelivery states, and the stored result is
                                        // returned with Ok set.
                                        result = DocumentToDB(cdaDocument);
                                        result.Ok = true;
                                    }
                                    else if (result_eAB.Error)
                                    {
                                        // On a failed real send the send date is cleared and a
                                        // Sent state is rolled back, to Signature if a signature
                                        // date exists and otherwise to Created; any other state is
                                        // kept before saving.
                                        cdaDocument.SendDate = null;
                                        if (cdaDocument.State == OBVINORDocumentState.Sent)
                                        {
                                            if (cdaDocument.SignatureDate != null)
                                            {
                                                cdaDocument.State = OBVINORDocumentState.Signature;
                                            }
                                            else
                                            {
                                                cdaDocument.State = OBVINORDocumentState.Created;
                                            }
                                        }
                                        // ErrorText takes the document's ErrorMessage so the
                                        // stored record keeps the reason for the failure.
                                        cdaDocument.ErrorText = cdaDocument.ErrorMessage;
                                        result = DocumentToDB(cdaDocument);
                                        result.Ok = false;
                                    }
                                }
                                else if (request_eAB.nurPrueflauf)
                                {
                                    // In a successful test run the returned object is the fresh
                                    // result document with Ok set, while the HPM messages remain
                                    // on cdaDocument.
                                    if (result_eAB.OK)
                                    {
                                        result.Ok = true;
                                    }
                                    else if (result_eAB.Error)
                                    {
                                        // A failed test run returns cdaDocument itself with its
                                        // messages and Ok false, without storing anything.
                                        result = cdaDocument;
                                        result.Ok = false;
                                    }
                                }

                            }
                            else
                            {
                                // A null response means nothing can be evaluated, so a new
                                // document carrying only a generic error is returned.
                                result = new OBVINORDocument();
                                result.AddMsg("Beim Senden ist ein Fehler aufgetreten", OBVINORError.MsgType.error);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any exception from loading, the PDF step, sending or saving replaces the
                    // result with a new document holding the exception text.
                    result = new OBVINORDocument();
                    result.AddMsg("Beim Übertragen des CDA-XML-Dokumentes ist ein Fehler aufgetreten:" + Environment.NewLine + exc.Message, OBVINORError.MsgType.error);
                }
            }
            else
            {
                // Reached when the cost center, care provider, document or its XML data is
                // missing.
                result = new OBVINORDocument();
                result.AddMsg("Beim Laden des CDA-XML-Dokumentes ist ein Fehler aufgetreten", OBVINORError.MsgType.error);
            }
            return result;
        }

        /// <summary>
        /// Fragt die Sendestandes des Dokumentes vom HPM ab und aktualisiert den Datenbankeintrag
        /// </summary>
        public OBVINORDocument[] UpdateOBVINORDocumentStates(long ccId, long cpId, bool testRun)
        {
            // Collects every document whose WELDELOR state changed, plus one error document per
            // failed group query; this list is the method's result.
            List<OBVINORDocument> retSrcDocumentsForUpdate = new List<OBVINORDocument>();
            DailyListRequest findDocIDs_req = new DailyListRequest();
            findDocIDs_req.CostCenterId = ccId;
            findDocIDs_req.CareProviderId = cpId;
            findDocIDs_req.ID2 = 1;
            // Loads the stored OBVINOR documents for the given cost center and care provider using
            // the filter values set on the request.
            OBVINORDocument[] srcDocuments = DocumentFromDB(findDocIDs_req);

            if (srcDocuments != null && srcDocuments.Length > 0)
            {
                List<OBVINORDocument> documentList = new List<OBVINORDocument>(srcDocuments);

                #region Aktualisiere die Empfangsbestätigungen in der Legacy-Datenbank

                //Den Kontakten und OBVINOR-Dokumenten legen wir jeweils eine eindeutige ID fest, unter die wir sie zusammenfassen.
                //Die IDs haben das Format: CostCenterId (8 Zeichen) + CareProviderId (8 Zeichen)
                SortedList<string, List<OBVINORDocument>> documentsForRequests = new SortedList<string, List<OBVINORDocument>>();
                foreach (OBVINORDocument doc in documentList)
                {
                    var result = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(doc.CostCenterId, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/OBVINOR/")), false).GetInt32("GetConfirmationReceipt", 24);
                    DateTime today = System.DateTime.Today;

                    // Example: cost center 42 and care provider 7 give the key "0000004200000007",
                    // so all documents of that pair land in one group and one HPM request.
                    string key = doc.CostCenterId.ToString("00000000") + doc.CareProviderId.ToString("00000000");
                    // A group list is created the first time its key appears, then each document
                    // of that pair is appended.
                    if (!documentsForRequests.ContainsKey(key)) { documentsForRequests.Add(key, new List<OBVINORDocument>()); }
                    documentsForRequests[key].Add(doc);
                }
                // SortedList returns its keys in sorted order, so groups are queried in that order
                // rather than in load order.
                foreach (string key in documentsForRequests.Keys)
                {
                    List<string> dokumentIDs = new List<string>();
                    foreach (OBVINORDocument doc in documentsForRequests[key])
                    {
                        // Documents without an identifier cannot be queried; a group in which no
                        // document has one is skipped entirely.
                        if (!string.IsNullOrEmpty(doc.DocumentIdentificator)) { dokumentIDs.Add(doc.DocumentIdentificator); }
                    }

                    if (dokumentIDs.Count > 0)
                    {
                        CostCenter cc = null;
                        CareProvider cp = null;
                        // All documents in a group share cost center and care provider through the
                        // key, so the first document supplies both for the request.
                        cc = CostCenter.FindByID(documentsForRequests[key][0].CostCenterId);
                        cp = CareProvider.FindByID(documentsForRequests[key][0].CareProviderId);
                        #region HPM OBVINOR Dokumente synchronisieren
                        EmpfangsStatusRequest request = new EmpfangsStatusRequest();
                        request.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                        request.absenderBsnr = cc.BSNR;
                        request.dokumentIdentifikatoren = dokumentIDs.ToArray();
                        // The status query asks for documents of type "Arztbrief" for all
                        // identifiers of the group at once.
                        request.dokumentTyp = "Arztbrief";
                        request.lanr = cp.CareProviderNumbers.Items[0];
                        request.testuebermittlung = testRun;

                        EmpfangsStatusResult rm = null;
                        //Proxy
                        rm = LiefereDokumentenEmpfangsstatusRest(GetHPMHttpAddress(HPMConfigurationName.WELDELOR_Zulassung), cp.VPID, request);
                        if (rm != null && rm.OK)
                        {
                            // Records how many entries the shared list held before this group; for
                            // example 3 if earlier groups added three.
                            int groupStart = retSrcDocumentsForUpdate.Count;
                            foreach (Empfangsstatusdokumente ed in rm.empfangsstatusDokumente)
                            {
                                OBVINORDocumentWELDELORState hsstate = OBVINORDocumentWELDELORState.Undefined;
                                // Maps the HPM status string onto the WELDELOR state enum; the
                                // four known strings each have one case.
                                switch (ed.empfangsstatusTypDokument)
                                {
                                    case "Unbekannt":
                                        hsstate = OBVINORDocumentWELDELORState.Undefined;
                                        break;
                                    case "InZustellung":
                                        hsstate = OBVINORDocumentWELDELORState.InDelivery;
                                        break;
                                    case "Zugestellt":
                                        hsstate = OBVINORDocumentWELDELORState.Delivered;
                                        break;
                                    case "NichtZugestellt":
                                        hsstate = OBVINORDocumentWELDELORState.NotDelivered;
                                        break;
                                }

                                // A not_transferred status is never written to a document, so such
                                // documents keep their previous WELDELOR state. Status strings that
                                // match no case leave hsstate at none and are written like
                                // "Unbekannt".
                                if (hsstate != OBVINORDocumentWELDELORState.NotDelivered)
                                {
                                    // The search runs over all loaded documents, not only this
                                    // group's, and takes the first one with a matching identifier.
                                    if (documentList.Exists(p => p.DocumentIdentificator != null && p.DocumentIdentificator.Equals(ed.dokumentIdentifikator)))
                                    {
                                        OBVINORDocument doc = documentList.Find(p => p.DocumentIdentificator != null && p.DocumentIdentificator.Equals(ed.dokumentIdentifikator));
                                        if (doc != null)
                                        {
                                            // Only documents whose state actually changes are
                                            // collected, so unchanged documents are neither saved
                                            // nor returned.
                                            if (hsstate != doc.WELDELORState)
                                            {   
                                                doc.WELDELORState = hsstate;
                                                retSrcDocumentsForUpdate.Add(doc);
                                            }
                                        }
                                    }
                                }
                            }

                            #region OBVINOR-Dokumente-Datenbank aktualisieren
                            // This list is shared by all key groups, so it also holds documents
                            // and error entries from groups handled earlier in the loop. Only the
                            // entries added for this group are saved here.
                            if (retSrcDocumentsForUpdate.Count > groupStart)
                            {
                                // Example: with groupStart 3 and five entries in the list,
                                // GetRange(3, 2) saves just the two entries added for this group.
                                foreach (OBVINORDocument doc in retSrcDocumentsForUpdate.GetRange(groupStart, retSrcDocumentsForUpdate.Count - groupStart))
                                {
                                    // When DocumentToDB returns null, the legacy patient record
                                    // entry for that document is left as it was.
                                    OBVINORDocument itveresult = DocumentToDB(doc);

                                    if (itveresult != null)
                                    {
                                        // The legacy patient record entry is looked up by the
                                        // document id and its system entry type.
                                        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry legacyEntry = _PhrService.GetPatientRecordEntryByIdEntryDetail(doc.ID, doc.SystemEntryType);
                                        if (legacyEntry != null)
                                        {
                                            // Both WELDELOR states are copied back from the stored
                                            // result so the returned document matches the
                                            // database, and both detail texts get the same record
                                            // string.
                                            doc.WELDELORState = itveresult.WELDELORState;
                                            doc.WELDELORState1 = itveresult.WELDELORState1;
                                            legacyEntry.DetailText = itveresult.ToPatientRecordString();
                                            legacyEntry.DetailTextShort = itveresult.ToPatientRecordString();
                                            _PhrService.SaveEntry(legacyEntry);
                                        }
                                    }
                                }
                            }
                            #endregion
                        }

                        #endregion
                        else
                        {
                            // A failed or null response adds an error document with a generic
                            // message; each HPM message follows as "nachricht (code)", for example
                            // "Timeout (42)".
                            OBVINORDocument errorDocument = new OBVINORDocument();
                            retSrcDocumentsForUpdate.Add(errorDocument);
                            errorDocument.AddMsg("Beim Abfragen der Empfangsbestätigungen ist ein Fehler aufgetreten", OBVINORError.MsgType.error);
                            if (rm != null && rm.meldungen != null)
                            {
                                foreach (Meldung m in rm.meldungen)
                                {
                                    errorDocument.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.error);
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            // Returns an empty array when no stored documents were found or no state changed and
            // no query failed.
            return retSrcDocumentsForUpdate.ToArray();
        }
        #endregion
    }
    #endregion

    #endregion
}
