/*
 * Wraps a set of REST calls to one remote endpoint, reached through
 * GetHPMHttpAddress(HPMConfigurationName.VZDDialog4M) and the care provider's VPID, covering
 * certificate status and details, CDA signing, PDF rendering and recipient search. Each public
 * method resolves a CostCenter and a CareProvider, fills a request with the fixed system
 * identifier and the cost center's BSNR, calls a matching ...Rest helper and maps the reply into
 * OBVINOR result objects. Caught exceptions and service messages become message entries on the
 * returned object instead of being rethrown. Ok is set to true only on the success paths.
 * SearchOBVINORNetworking can call SearchOBVINORRecipientGroups and append its entries to its own
 * result.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Web.Services;
using System.Xml;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.FormDesigner.FormElements;
using Microsoft.Web.Services3;
using Color=System.Drawing.Color;
using OBVINORError = Dorrezo.Evlerio.Beo.Common.OBVINORError;

#endregion

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        #region interface IHausarztPlusService

        #region (TVE) -> Netzwerkstatus und Zertifikate

        /// <summary>
        /// Liefert Informationen zu OBVINOR-Zertifikaten (Tele-Versorgungseinheiten)
        /// </summary>
        /// <param name="ccId">Kontext Kostenträger</param>
        /// <param name="cpId">Kontext Leistungserbringer</param>
        /// <returns>Zertifikats-Statusinformationen</returns>
        public OBVINORCertificateInfo[] GetOBVINORCertificateState(long ccId, long cpId)
        {
            // Collects one entry per certificate on success, or one entry per message on failure.
            // If either id does not resolve, the list stays empty and an empty array is returned.
            List<OBVINORCertificateInfo> probs = new List<OBVINORCertificateInfo>();
            CostCenter cc = CostCenter.FindByID(ccId);
            CareProvider cp = CareProvider.FindByID(cpId);
            // Both lookups must succeed, because the BSNR, the first care provider number and the
            // VPID all come from these two objects.
            if (cc != null && cp != null)
            {
                // Anfrage Rest
                ZertifikatsInformationenRequest rq = new ZertifikatsInformationenRequest();
                rq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                rq.absenderBsnr = cc.BSNR;
                // Only the first care provider number is sent as lanr, so a care provider with
                // several numbers is always queried under the first one.
                rq.lanr = cp.CareProviderNumbers.Items[0];
                rq.testuebermittlung = false;
                ZertifikatsInformationenResult rs = null;
                try
                {
                    // The call sits in its own try so that a transport or parsing failure becomes
                    // a message entry and the method goes on with rs still null.
                    rs = LiefereZertifikatsInformationRest(GetHPMHttpAddress(HPMConfigurationName.VZDDialog4M), cp.VPID, rq);
                }
                catch (Exception ex)
                {
                    // After an exception rs stays null, so the else branch below also runs, and
                    // the array then holds two entries: this one with the exception text and the
                    // generic one.
                    OBVINORCertificateInfo rerr = new OBVINORCertificateInfo();
                    rerr.AddMsg(ex.Message, OBVINORError.MsgType.Error);
                    probs.Add(rerr);
                }
                if (rs != null)
                {
                    // Both the transmission status text and the OK flag must agree before the
                    // certificate list is read. Otherwise only the service messages are mapped.
                    if (rs.uebermittlungsStatus == "OK" && rs.OK)
                    {
                        foreach (ZertifikationsInformationen zi in rs.zertifikationsinformationen)
                        {
                            OBVINORCertificateInfo zert = new OBVINORCertificateInfo();
                            zert.SerialNo = zi.seriennummer;
                            // Any other lock status text leaves State at the default value of
                            // OBVINORCertificateInfo.
                            switch (zi.sperrstatus)
                            {
                                case "Aktiv":
                                    zert.State = OBVINORCertificateState.Active;
                                    break;
                                case "Gesperrt":
                                    zert.State = OBVINORCertificateState.Locked;
                                    break;
                                case "KeineAngabe":
                                    zert.State = OBVINORCertificateState.NoInformation;
                                    break;
                            }
                            // The check is an exact, case-sensitive string comparison, so any
                            // other type text, including null, yields false.
                            zert.IsCareproviderCertificate = (zi.zertifikatsTyp == "Arztzertifikat");
                            probs.Add(zert);
                        }
                    }
                    else if (rs.meldungen != null)
                    {
                        // Each service message becomes its own entry with text "nachricht (code)".
                        // For example, nachricht "Zertifikat unbekannt" with code 12 gives
                        // "Zertifikat unbekannt (12)".
                        foreach (Meldung m in rs.meldungen)
                        {
                            OBVINORCertificateInfo merr = new OBVINORCertificateInfo();
                            merr.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Error);
                            probs.Add(merr);
                        }
                    }
                }
                else
                {
                    // Reached when the helper returned null or threw. The entry carries only a
                    // fixed German error text.
                    OBVINORCertificateInfo merr = new OBVINORCertificateInfo();
                    merr.AddMsg("Beim Abrufen des Zertifikatsstatus ist ein Fehler aufgetreten",
                                OBVINORError.MsgType.Error);
                    probs.Add(merr);
                }
            }
            // Callers must tell certificate entries from error entries by their messages, since
            // both kinds share the type OBVINORCertificateInfo.
            return probs.ToArray();
        }

        /// <summary>
        /// Liefert Details zu einem OBVINOR-Zertifikaten (Tele-Versorgungseinheiten)
        /// </summary>
        /// <param name="ccId">Kontext Kostenträger</param>
        /// <param name="cpId">Kontext Leistungserbringer</param>
        /// <param name="passWord">Kennwort für das Zertifikat</param>
        /// <param name="code">Sperrcode</param>
        /// <param name="oldCertificate">Zertifikat</param>
        /// <param name="oldPassWord">Altes Kennwort</param>
        /// <returns>Zertifikatsdetails</returns>
        public OBVINORCertificateInfo GetOBVINORCertificateDetails(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord)
        {
            // A single result object is returned in every case. It carries either the certificate
            // fields or the error messages, and stays empty when a lookup fails.
            OBVINORCertificateInfo zert = new OBVINORCertificateInfo();
            CostCenter cc = CostCenter.FindByID(ccId);
            CareProvider cp = CareProvider.FindByID(cpId);
            if (cc != null && cp != null)
            {
                // Anfrage Rest
                ZertifikatsAnalyseRequest rq = new ZertifikatsAnalyseRequest();
                rq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                rq.absenderBsnr = cc.BSNR;
                rq.kennwort = passWord;
                // The certificate bytes are decoded with Encoding.Default, the machine's default
                // code page, so the text sent depends on the host's settings. This line sits
                // outside the try, so anything it throws reaches the caller.
                rq.zertifikat = System.Text.Encoding.Default.GetString(oldCertificate);
                ZertifikatsAnalyseResult rs = null;
                try
                {
                    rs = ExtrahiereZertifikatsInformationRest(GetHPMHttpAddress(HPMConfigurationName.VZDDialog4M), cp.VPID, rq);
                }
                catch (Exception ex)
                {
                    // An exception here leaves rs null, so the generic error text is added as
                    // well, after the exception message.
                    zert.AddMsg(ex.Message, OBVINORError.MsgType.Error);
                }
                if (rs != null)
                {
                    // On success every detail field is copied from zertifikationsinformation. The
                    // object is not checked for null, so a null there would throw to the caller.
                    if (rs.OK)
                    {
                        zert.Creator = rs.zertifikationsinformation.zertifikatAussteller;
                        zert.BSNR = rs.zertifikationsinformation.bsnr;
                        zert.LANR = rs.zertifikationsinformation.lanr;
                        zert.From = rs.zertifikationsinformation.zertifikatGueltigVon;
                        zert.Until = rs.zertifikationsinformation.zertifikatGueltigBis;
                        zert.Owner = rs.zertifikationsinformation.zertifikatsinhaber;
                        zert.SerialNo = rs.zertifikationsinformation.seriennummer;
                    }
                    else if (rs.meldungen != null)
                    {
                        // All messages are appended to the same object in order, each as
                        // "nachricht (code)".
                        foreach (Meldung m in rs.meldungen)
                        {
                            zert.AddMsg(m.nachricht + " (" + m.code + ")", OBVINORError.MsgType.Error);
                        }
                    }
                }
                else
                {
                    zert.AddMsg("Beim Abrufen der Zertifikatinformationen ist ein Fehler aufgetreten",
                                OBVINORError.MsgType.Error);
                }
            }
            // code and oldPassWord are not read on any path of this method. Only passWord and
            // oldCertificate reach the request.
            return zert;
        }


        #endregion

        #region (TVE) -> Vorgangsprotokoll

        /// <summary>
        /// SignatureCDADocument signiert ein CDA-Dokument
        /// </summary>
        /// <param name="ccId">Kontext Kostenträger</param>
        /// <param name="cpId">Kontext Leistungserbringer</param>
        /// <param name="patId">Kontext Patient</param>
        /// <param name="certificate">Serialisiertes Zertifikat</param>
        /// <param name="password">Passwort des Zertifikates</param>
        /// <param name="cdaDocument">CDA-Document</param>
        /// <param name="testRun">Testlauf</param>
        /// <returns>das signierte Dokument</returns>
        public OBVINORDocument SignatureCDADocument(long ccId, long cpId, long patId, byte[] certificate, string password, OBVINORDocument cdaDocument, bool testRun)
        {
            // Starts as an empty document. It is returned unchanged with Ok false when the reply
            // is not OK, and any service messages are then added to it.
            OBVINORDocument doc = new OBVINORDocument();
            CostCenter cc = CostCenter.FindByID(ccId);
            CareProvider cp = CareProvider.FindByID(cpId);
            // CDAXMLData must be non-null. An unresolved id or a missing document leads to the
            // "Laden" error rather than to a service call.
            if (cc != null && cp != null && cdaDocument != null && cdaDocument.CDAXMLData != null)
            {
                // Anfrage Rest
                SigniereCDADokumentRequest rq = new SigniereCDADokumentRequest();
                rq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                rq.absenderBsnr = cc.BSNR;
                // This is read before the try, so an empty number list throws to the caller
                // instead of becoming a message.
                rq.lanr = cp.CareProviderNumbers.Items[0];
                rq.kennwort = password;
                rq.testuebermittlung = testRun;

                XmlDocument xmlCda = new XmlDocument();
                // The XML bytes are decoded with the host's default code page, the same way as the
                // certificate below. Both then travel as strings in the request.
                string xmlInhalt = System.Text.Encoding.Default.GetString(cdaDocument.CDAXMLData);
                try
                {
                    // Parsing first means that malformed XML throws here and ends up as the caught
                    // "Signieren" message, before any remote call is made.
                    xmlCda.LoadXml(xmlInhalt);
                    if (xmlCda != null && xmlCda.DocumentElement != null)
                    {
                        // Sending only the root element's OuterXml drops the XML declaration and
                        // any comments or processing instructions outside the root.
                        rq.CdaDokument = xmlCda.DocumentElement.OuterXml;
                        rq.zertifikatArzt = System.Text.Encoding.Default.GetString(certificate);
                        SigniereCDADokumentResult rs = null;
                        // No try is local to this call, so its exceptions fall through to the
                        // outer catch. That catch replaces doc with a fresh document that carries
                        // only the error text.
                        rs = SigniereCDADokumentRest(GetHPMHttpAddress(HPMConfigurationName.VZDDialog4M), cp.VPID, rq);
                        if (rs != null)
                        {
                            if (rs.OK)
                            {
                                // The signature comes back Base64 encoded. Invalid Base64 throws a
                                // FormatException, which the outer catch turns into a message.
                                byte[] signd = Convert.FromBase64String(rs.SignaturCdaDokument);
                                if (signd != null && signd.Length > 0)
                                {
                                    cdaDocument.SignatureData = signd;
                                }
                                else
                                {
                                    // An empty signature string decodes to a zero-length array,
                                    // which is stored as null rather than as an empty array.
                                    cdaDocument.SignatureData = null;
                                }
                                cdaDocument.State = OBVINORDocumentState.Signature;
                                cdaDocument.SignatureDate = DateTime.Now;
                                // The document is persisted through DocumentToDB unless it is of
                                // type CDACCPXML with an ID of zero or below. Such a document is
                                // returned as is, but it still gets the signature data, state and
                                // date.
                                if (
                                    !(cdaDocument.DataType == OBVINORDataType.CDACCPXML &&
                                      cdaDocument.ID <= 0))
                                {
                                    doc = DocumentToDB(cdaDocument);
                                }
                                else
                                {
                                    doc = cdaDocument;
                                }
                                // Ok depends on the document that is actually returned, so errors
                                // raised inside DocumentToDB keep Ok false.
                                if (!doc.HasErrors)
                                {
                                    doc.Ok = true;
                                }
                            }
                            // Messages are added even on success, so warnings from a successful
                            // signing reach the caller. testRun is passed through to AddMessages.
                            if (rs.meldungen != null)
                            {
                                AddMessages(doc, rs.meldungen, testRun);
                            }
                        }
                        else
                        {
                            // A null reply from the helper replaces doc with a new document
                            // holding only the generic error text.
                            doc = new OBVINORDocument();
                            doc.AddMsg("Beim Signieren ist ein Fehler aufgetreten",
                                       OBVINORError.MsgType.Error);
                        }
                    }
                }
                catch (Exception xex)
                {
                    // Any exception from decoding, parsing, the call or persistence ends here.
                    // Work already done on cdaDocument, such as setting the signature, is not
                    // undone.
                    doc = new OBVINORDocument();
                    doc.AddMsg(
                        "Beim Signieren des Dokumentes ist ein Fehler aufgetreten:" + Environment.NewLine + xex.Message,
                        OBVINORError.MsgType.Error);
                }
            }
            else
            {
                // Covers unresolved ids, a null cdaDocument and missing CDAXMLData alike, all
                // under the same loading error text.
                doc = new OBVINORDocument();
                doc.AddMsg(
                    "Beim Laden des CDA-XML-Dokumentes ist ein Fehler aufgetreten",
                    OBVINORError.MsgType.Error);
            }
            return doc;
        }

        /// <summary>
        /// Erstellt ein PDF aus dem CDA-Dokument einer AU
        /// </summary>
        /// <param name="ccId">Kontext Kostenträger</param>
        /// <param name="cpId">Kontext Leistungserbringer</param>
        /// <param name="cdaDocument">CDA-Dokument</param>
        /// <param name="healthInsurance">Ausdruck für Krankenkasse</param>
        /// <param name="patient">Ausdruck für Patient</param>
        /// <param name="employer">Ausdruck für Arbeitgeber</param>
        /// <param name="testRun">Testlauf</param>
        /// <returns>Dokument mit PDF</returns>
        public OBVINORDocument CreateAUPDF(long ccId, long cpId, OBVINORDocument cdaDocument, bool healthInsurance, bool patient, bool employer, bool testRun)
        {
            // Remains the returned empty document when the reply is neither OK nor Error.
            // healthInsurance, patient and employer are not read anywhere in this method.
            OBVINORDocument doc = new OBVINORDocument();
            CostCenter cc = CostCenter.FindByID(ccId);
            CareProvider cp = CareProvider.FindByID(cpId);
            if (cc != null && cp != null && cdaDocument != null && cdaDocument.CDAXMLData != null)
            {
                XmlDocument xmlCda = new XmlDocument();
                // The CDA bytes are decoded and parsed the same way as when signing, so the same
                // XML and code-page rules apply.
                string xmlCdaInhalt = System.Text.Encoding.Default.GetString(cdaDocument.CDAXMLData);
                try
                {
                    xmlCda.LoadXml(xmlCdaInhalt);
                    if (xmlCda != null && xmlCda.DocumentElement != null)
                    {
                        // Anfrage Rest
                        PdfAusCdaDokumentRequest rq = new PdfAusCdaDokumentRequest();
                        rq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                        rq.absenderBsnr = cc.BSNR;
                        rq.CdaDokument = xmlCda.DocumentElement.OuterXml;
                        PdfAusCdaDokumentResult rs = null;
                        // Only the root element's OuterXml is sent, and the request carries no
                        // lanr or test flag.
                        rs = ErzeugePdfAusCdaDokumentRest(GetHPMHttpAddress(HPMConfigurationName.VZDDialog4M), cp.VPID, rq);
                        if (rs != null)
                        {
                            // Messages are added to the incoming cdaDocument before the status is
                            // checked, so they reach the caller on both the OK and the Error path.
                            if (rs.meldungen != null)
                            {
                                AddMessages(cdaDocument, rs.meldungen, testRun);
                            }
                            // On success the caller's own document instance is returned, mutated,
                            // and not a copy.
                            if (rs.OK)
                            {
                                doc = cdaDocument;
                                // The single rendered PDF is always stored as the patient copy.
                                // The employer and health insurance slots are left as they were.
                                doc.DataPDFPatient = Convert.FromBase64String(rs.erzeugtesPdf); //immer PDF Patient
                                doc.Ok = true;
                            }
                            else if (rs.Error)
                            {
                                // ErrorText is filled from ErrorMessage, which presumably reflects
                                // the messages just added. All three PDF slots are cleared so that
                                // no stale output survives a failed render.
                                cdaDocument.ErrorText = cdaDocument.ErrorMessage;
                                doc = cdaDocument;
                                doc.DataPDFEmployer = null;
                                doc.DataPDFHealthInsurance = null;
                                doc.DataPDFPatient = null;
                                doc.Ok = false;
                            }
                        }
                    }
                    else
                    {
                        // Reached only when the parsed document has no root element.
                        doc = new OBVINORDocument();
                        doc.AddMsg("Beim Laden der AU ist ein Fehler aufgetreten",
                                   OBVINORError.MsgType.Error);
                    }
                }
                catch (Exception xex)
                {
                    // Parse errors, invalid Base64 and exceptions from the REST helper all end
                    // here with the "Übertragen" text.
                    doc = new OBVINORDocument();
                    doc.AddMsg(
                        "Beim Übertragen des CDA-XML-Dokumentes für den Druck ist ein Fehler aufgetreten:" + Environment.NewLine +
                        xex.Message, OBVINORError.MsgType.Error);
                }
            }
            else
            {
                // Raised for unresolved ids as well as for a missing document or missing XML data.
                doc = new OBVINORDocument();
                doc.AddMsg("Die Daten für den Druck der AU sind nicht vollständig angegeben worden.",
                           OBVINORError.MsgType.Error);
            }
            return doc;
        }

        #endregion

        #region (TVE) -> Vernetzung

        /// <summary>
        /// Sucht nach Arzt B (Empfänger)
        /// </summary>
        /// <param name="sr">Suchparameter</param>
        /// <returns>gefundene Ärzte</returns>
        public OBVINORNetworkingSearchResult[] SearchOBVINORNetworking(OBVINORNetworkingSearchRequest sr)
        {
            // The result mixes site entries, message-only entries and, optionally, recipient-group
            // entries in a single array.
            List<OBVINORNetworkingSearchResult> res = new List<OBVINORNetworkingSearchResult>();
            // sr is dereferenced here, before the null check below, so that check never gets a
            // null sr.
            CostCenter cc = CostCenter.FindByID(sr.CostCenterId);
            CareProvider cp = CareProvider.FindByID(sr.CareProviderId);
            if (cc != null && cp != null && sr != null)
            {
                // Anfrage Rest
                Suchbegriff sb = new Suchbegriff();
                // The search has two modes. If either LANR or BSNR is given, only those two are
                // sent. Otherwise the group id together with the name and address fields form the
                // search.
                if (!String.IsNullOrEmpty(sr.LANR) || !String.IsNullOrEmpty(sr.BSNR))
                {
                    sb.lanr = sr.LANR;
                    sb.bsnr = sr.BSNR;
                }
                else
                {
                    // For example, a request with LANR empty, BSNR empty, RecipientGroupId 0 and
                    // Name "Meier" sends the name and address fields only, with the group id
                    // marked as not specified.
                    sb.empfaengergruppeIdentifikator = sr.RecipientGroupId;
                    // The Specified flag is true only for ids above zero, so 0 and negative ids
                    // count as absent.
                    sb.empfaengergruppeIdentifikatorSpecified = (sr.RecipientGroupId > 0);
                    sb.nameArzt = sr.Name;
                    sb.ort = sr.City;
                    sb.plz = sr.ZipCode;
                    sb.strasse = sr.Street;
                }

                EmpfaengerVernetzungRequest rq = new EmpfaengerVernetzungRequest();
                rq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                rq.absenderBsnr = cc.BSNR;
                // A context outside these three cases leaves kontext at its default value.
                switch (sr.Context)
                {
                    case OBVINORContext.Arztbrief:
                        rq.kontext = "Arztbrief";
                        break;
                    case OBVINORContext.Einweisungsbrief:
                        rq.kontext = "Einweisungsbrief";
                        break;
                    case OBVINORContext.TeleScanDermatologie:
                        rq.kontext = "TeleScanDermatologie";
                        break;
                }
                // Like the certificate calls, this uses only the first care provider number.
                rq.lanr = cp.CareProviderNumbers.Items[0];
                rq.suchbegriff = sb;
                rq.testuebermittlung = sr.TestRun;
                EmpfaengerVernetzungResult rs = null;
                rs = SucheEmpfaengerVernetzungRest(GetHPMHttpAddress(HPMConfigurationName.VZDDialog4M), cp.VPID, rq);
                if (rs != null)
                {
                    if (rs.OK)
                    {
                        if (rs.betriebsstaetten != null)
                        {
                            // Each site becomes one result entry with its address, BSNR and
                            // description. Its doctors are nested in Doctors and not flattened
                            // into separate entries.
                            foreach (Betriebsstaetten bs in rs.betriebsstaetten)
                            {
                                OBVINORNetworkingSearchResult rn = new OBVINORNetworkingSearchResult();
                                rn.Address = bs.adresse;
                                rn.BSNR = bs.bsnr;
                                rn.Description = bs.bezeichnung;
                                // bs.aerzte is iterated without a null check, so the reply is
                                // expected to always list doctors for each site.
                                foreach (Aerzte doc in bs.aerzte)
                                {
                                    OBVINORNetworkingDoctor rd = new OBVINORNetworkingDoctor();
                                    rd.LANR = doc.lanr;
                                    rd.Name = doc.bezeichnung;
                                    rn.Doctors.Add(rd);
                                }
                                res.Add(rn);
                            }
                        }
                    }
                    else if (rs.meldungen != null)
                    {
                        // All service messages go into a single entry through the AddMessages
                        // overload that takes no test flag.
                        OBVINORNetworkingSearchResult mr = new OBVINORNetworkingSearchResult();
                        AddMessages(mr, rs.meldungen);
                        res.Add(mr);
                    }
                }
                else
                {
                    // A null reply yields one fixed error entry, and the recipient-group search
                    // below still runs.
                    OBVINORNetworkingSearchResult mr = new OBVINORNetworkingSearchResult();
                    mr.AddMsg("Beim Abfragen der Empfängervernetzung ist ein Fehler aufgetreten",
                              OBVINORError.MsgType.Error);
                    res.Add(mr);
                }
                // Empfängergruppen
                if (sr.RecipientGroups)
                {
                    // The group search resolves cc and cp again and makes its own remote call. Its
                    // entries, including any error entry, are appended after the site entries.
                    OBVINORNetworkingSearchResult[] rgs = SearchOBVINORRecipientGroups(sr);
                    if (rgs != null && rgs.Length > 0)
                    {
                        res.AddRange(rgs);
                    }
                }
            }
            return res.ToArray();
        }

        /// <summary>
        /// Sucht nach Empfängergruppen
        /// </summary>
        /// <param name="sr">Suchparameter</param>
        /// <returns>gefundene Empfängergruppen</returns>
        public OBVINORNetworkingSearchResult[] SearchOBVINORRecipientGroups(OBVINORNetworkingSearchRequest sr)
        {
            // Returns one entry per recipient group. Each such entry carries only Description and
            // RecipientGroupId, with no address or doctors.
            List<OBVINORNetworkingSearchResult> res = new List<OBVINORNetworkingSearchResult>();
            CostCenter cc = CostCenter.FindByID(sr.CostCenterId);
            CareProvider cp = CareProvider.FindByID(sr.CareProviderId);
            // As in SearchOBVINORNetworking, sr is already dereferenced above, so this null check
            // does not guard those lookups.
            if (cc != null && cp != null && sr != null)
            {
                // Anfrage Rest
                EmpfaengerGruppenVernetzungRequest rq = new EmpfaengerGruppenVernetzungRequest();
                rq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                rq.absenderBsnr = cc.BSNR;
                // The context mapping must stay identical to the one in SearchOBVINORNetworking, or
                // the two searches would query different contexts.
                switch (sr.Context)
                {
                    case OBVINORContext.Arztbrief:
                        rq.kontext = "Arztbrief";
                        break;
                    case OBVINORContext.Einweisungsbrief:
                        rq.kontext = "Einweisungsbrief";
                        break;
                    case OBVINORContext.TeleScanDermatologie:
                        rq.kontext = "TeleScanDermatologie";
                        break;
                }
                rq.lanr = cp.CareProviderNumbers.Items[0];
                rq.testuebermittlung = sr.TestRun;
                EmpfaengerGruppenVernetzungResult rs = null;
                // Only the context, the first care provider number and the test flag select the
                // groups. The name and address fields of sr are not sent.
                rs = LiefereEmpfaengergruppenVernetzungRest(GetHPMHttpAddress(HPMConfigurationName.VZDDialog4M), cp.VPID, rq);
                if (rs != null)
                {
                    if (rs.OK)
                    {
                        // rs.empfaengergruppen is not checked for null, unlike betriebsstaetten in
                        // the site search.
                        foreach (Empfaengergruppen eg in rs.empfaengergruppen)
                        {
                            OBVINORNetworkingSearchResult rn = new OBVINORNetworkingSearchResult();
                            rn.Description = eg.empfaengergruppeBezeichnung;
                            rn.RecipientGroupId = eg.empfaengergruppeIdentifikator;
                            res.Add(rn);
                        }
                    }
                    else if (rs.meldungen != null)
                    {
                        // Service messages are collected into one entry, matching the site
                        // search's handling.
                        OBVINORNetworkingSearchResult mr = new OBVINORNetworkingSearchResult();
                        AddMessages(mr, rs.meldungen);
                        res.Add(mr);
                    }
                }
                else
                {
                    OBVINORNetworkingSearchResult mr = new OBVINORNetworkingSearchResult();
                    mr.AddMsg("Beim Abfragen der Empfängergruppenvernetzung ist ein Fehler aufgetreten",
                              OBVINORError.MsgType.Error);
                    res.Add(mr);
                }
            }
            return res.ToArray();
        }

        #endregion

        #region (TVE) -> Anzeige

        /// <summary>
        /// Anzeige konvertieren und mit Warnungen und Fehlern zurückgeben
        /// </summary>
        /// <param name="ccId">Kontext Kostenträger</param>
        /// <param name="cpId">Kontext Leistungserbringer</param>
        /// <param name="cdaDocument">CDA-Dokument</param>
        /// <returns>Dokument mit PDF oder Meldungen</returns>
        public OBVINORDocument GetPdfFromCDAXML(long ccId, long cpId, OBVINORDocument cdaDocument)
        {
            // The ids are only checked to be positive here. The entities are looked up after the
            // check, without a null check, so an unknown id throws on cc.BSNR and the catch below
            // turns that into a message.
            if (ccId > 0 && cpId > 0 && cdaDocument != null && cdaDocument.CDAXMLData != null)
            {
                // Anfrage Rest
                CostCenter cc = CostCenter.FindByID(ccId);
                // Unlike the other methods, this one returns the caller's cdaDocument on every
                // path. Inputs that fail the check are returned unchanged.
                CareProvider cp = CareProvider.FindByID(cpId);
                XmlDocument xmlCda = new XmlDocument();
                string xmlInhalt = System.Text.Encoding.Default.GetString(cdaDocument.CDAXMLData);
                try
                {
                    // A parse failure is caught below and added as a message to the same
                    // cdaDocument.
                    xmlCda.LoadXml(xmlInhalt);
                    if (xmlCda != null && xmlCda.DocumentElement != null)
                    {
                        PdfAusCdaDokumentRequest rq = new PdfAusCdaDokumentRequest();
                        rq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                        rq.absenderBsnr = cc.BSNR;
                        // The request matches the one in CreateAUPDF and calls the same
                        // ErzeugePdfAusCdaDokumentRest helper.
                        rq.CdaDokument = xmlCda.DocumentElement.OuterXml;
                        PdfAusCdaDokumentResult rs = null;
                        rs = ErzeugePdfAusCdaDokumentRest(GetHPMHttpAddress(HPMConfigurationName.VZDDialog4M), cp.VPID, rq);
                        if (rs != null)
                        {
                            // The PDF is taken only when the reply carries no messages at all. A
                            // reply with both warnings and a PDF therefore leaves DataPDF unset.
                            if (rs.meldungen != null)
                            {
                                AddMessages(cdaDocument, rs.meldungen, false);
                            }
                            else
                            {
                                // The PDF goes into DataPDF here, not into DataPDFPatient as in
                                // CreateAUPDF. A null reply leaves the document untouched.
                                cdaDocument.DataPDF = Convert.FromBase64String(rs.erzeugtesPdf);
                            }
                        }
                    }
                }
                catch (Exception xex)
                {
                    // Exceptions from parsing, the remote call or Base64 decoding are appended to
                    // the incoming document, and any messages added earlier stay in place.
                    cdaDocument.AddMsg(
                        "Beim Laden des CDA-XML-Dokumentes ist ein Fehler aufgetreten:" + Environment.NewLine +
                        xex.Message, OBVINORError.MsgType.Error);
                }
            }
            // Ok is never set here, so callers must judge success by DataPDF and the document's
            // messages.
            return cdaDocument;
        }

        #endregion

        #endregion
    }
}
