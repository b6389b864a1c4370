using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Represents available data about a smartcard certificate.
    /// </summary>
    public class Signaturinfo
    {
        /// <summary>
        /// 1 : 1 - time of (last?) signature.
        /// </summary>
        public DateTime signaturZeitpunkt { get; set; }

        /// <summary>
        /// 1 : 1 - Signing person.
        /// </summary>
        public string unterzeichner { get; set; }

        /// <summary>
        /// 1 : 1 - BSNR.
        /// </summary>
        public string bsnr { get; set; }

        /// <summary>
        /// 1 : 1 - LANR.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 1 : 1 - Begin of definded time of certificate validity.
        /// </summary>
        public DateTime zertifikatGueltigVon { get; set; }

        /// <summary>
        /// 1 : 1 - End of definded time of certificate validity.
        /// </summary>
        public DateTime zertifikatGueltigBis { get; set; }

        public string zertifikatAussteller { get; set; }
    }

    /// <summary>
    /// Represents a query for sent results and their transmissions state
    /// </summary>
    public class EmpfangsStatusRequest : AbstractRequest
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and the other request and result
        /// types keep one in the same way.
        /// </summary>
        public EmpfangsStatusRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - LANR of the requesting physician.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 0..* : 1 - List of to be queried document identifiers.
        /// </summary>
        public string[] dokumentIdentifikatoren { get; set; }

        /// <summary>
        /// 0..1 : 1 - Properties: IfType - optional. Accepted values:
        /// Arztbriefversand, ArztbriefversandPatientenquittung, Einweisung, Facharztueberweisung,
        /// Konsiliaranforderung, Veraenderungsmitteilung, AbbruchEingeschriebeneVersorgung,
        /// AbmeldungVerguetung, AendernAssistenzrechte, AnfordernZu, AnmeldungVerguetung,
        /// Anordnungsdaten, Arbeitsunfaehigkeitsbescheinigung, AlgemeinesVersorgungsmanagement,
        /// AuezbBestaetigung, AufhebungEinschreibung, DelegierungEvaluationManagementAbgeben,
        /// DelegierungEvaluationManagementEmpfangen, DelegierungLaborleistungAbgeben,
        /// DelegierungLaborleistungempfangen, DelegierungLangzeit-EKGAbgeben,
        /// DelegierungLangzeit-EKGEmpfangen, DelegierungLangzeitblutdruckmessungAbgeben,
        /// DelegierungLangzeitblutdruckmessungEmpfangen, DelegierungNetzwerkserviceTerminverwaltungAbgeben,
        /// DelegierungNetzwerkserviceTerminverwaltungEmpfangen, DelegierungOPS-Code-AbrechnungAbgeben,
        /// DelegierungOPS-Code-AbrechnungEmpfangen, DelegierungPriscus-VersandAbgeben,
        /// DelegierungPriscus-VersandEmpfangen, DelegierungNetzwerkservice-Strukturakte,
        /// Fortfuehrungsbeschreibung, InAndereVertraegeWechseln,
        /// Krankheitsbildbericht, Krankschreibung, LeistungenAerzte,
        /// LeistungenFachrichtungen, LeistungenVetrete, LesenLaborleistungsanforderungen,
        /// LesenNetzwerkservice-Strukturakte, LesenNetzwerkserviceTerminverwaltung,
        /// LesenPriscus-LookUpListen, LesenPriscus-Manager-Eintraege, LesenPriscus-VersandAnforderungen,
        /// LesenVorEinschreibeleistungen, NetzanbindungVergessen, OeffentlicheLeistungen,
        /// Prozesslisten-Anmeldung, Prozesslisten-Anmeldung-Abbruch-Vergessen, Prozesslisten-Anmelde-Abbruch-Gesamt,
        /// Prozesslisten-Anmelde-Anzahl, Prozesslisten-Anmelde-Beginn-Vergessen, Prozesslisten-Anmelde-Ende-Vergessen,
        /// Prozesslisten-LangzeitEKG, Prozesslisten-Langzeitblutdruck, Prozesslisten-Terminvereinbarung,
        /// Prozesslisten-Terminvereinbarung-Abbruch-Vergessen, Prozesslisten-Terminvereinbarung-Abbruch-Gesamt,
        /// Prozesslisten-Terminvereinbarung-Ende-Vergessen, Qualitaetspauschale, Rezept, SpeichernLaborleistungsanforderung,
        /// SpeichernNetzwerkservice-Strukturakte, SpeichernNetzwerkserviceTerminverwaltung,
        /// SpeichernPriscus-LookUpListen, SpeichernPriscus-Manager-Eintraege, SpeichernPriscus-VersandAnforderung,
        /// SpeichernVorEinschreibeleistungen, SubstitutionenNeue, SubstitutionenVersand,
        /// UeberweisungPatient.
        /// </summary>
        public string dokumentTyp { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the physician who gets results.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a result of sending a request to retrieve documents result.
    /// </summary>
    public class ArztbriefAbrufResult : AbstractResult
    {
        public ArztbriefAbrufResult()
        {
        }

        /// <summary>
        /// 0..* : 1 -
        /// </summary>
        public Arztbriefe[] arztbriefe { get; set; }
    }

    /// <summary>
    /// Represents a result of a document.
    /// </summary>
    public class Arztbriefe
    {
        /// <summary>
        /// 1 : 1 - Document number to be confirmed.
        /// </summary>
        public string dokumentIdentifikator { get; set; }

        /// <summary>
        /// 1 : 1 - Document access token to confirm.
        /// </summary>
        public string dokumentZugriffstoken { get; set; }

        /// <summary>
        /// 1 : 1 - Health insurance number of the patient.
        /// </summary>
        public string versichertennummer { get; set; }

        /// <summary>
        /// 1 : 1 - Sender's BSNR.
        /// </summary>
        public string absenderBsnr { get; set; }

        /// <summary>
        /// 0..1 : 1 - Letter of discharge in CDA format - optional.
        /// </summary>
        public string CdaDokument { get; set; }

        /// <summary>
        /// 0..1 : 1 - Letter of discharge in PDF format (Base64), optional.
        /// </summary>
        public string pdfDokument { get; set; }
    }

    /// <summary>
    /// Represents a confirmation result.
    /// </summary>
    public class AbrufBestaetigungResult : AbstractResult
    {
        public AbrufBestaetigungResult()
        {
        }
    }

    /// <summary>
    /// Represents a result of querying transfer for specific dokument.
    /// </summary>
    public class EmpfangsStatusResult : AbstractResult
    {
        public EmpfangsStatusResult()
        {
        }

        /// <summary>
        /// 0..* : 1 - List of
        /// </summary>
        public Empfangsstatusdokumente[] empfangsstatusDokumente { get; set; }
    }

    /// <summary>
    /// Represents a result of .
    /// </summary>
    public class Empfangsstatusdokumente
    {
        /// <summary>
        /// 1 : 1 - ObjId based on code system
        /// e.g. Arztbriefversand, ArztbriefversandPatientenquittung, Einweisung, Facharztueberweisung, Konsiliaranforderung,
        /// Veraenderungsmitteilung, AbbruchEingeschriebeneVersorgung, AbmeldungVerguetung, AendernAssistenzrechte, AnfordernZu,
        /// AnmeldungVerguetung, Anordnungsdaten, Arbeitsunfaehigkeitsbescheinigung, AlgemeinesVersorgungsmanagement, AuezbBestaetigung,
        /// AufhebungEinschreibung, DelegierungEvaluationManagementAbgeben, DelegierungEvaluationManagementEmpfangen,
        /// DelegierungLaborleistungAbgeben, DelegierungLaborleistungempfangen, DelegierungLangzeit-EKGAbgeben,
        /// DelegierungLangzeit-EKGEmpfangen, DelegierungLangzeitblutdruckmessungAbgeben,
        /// DelegierungLangzeitblutdruckmessungEmpfangen, DelegierungNetzwerkserviceTerminverwaltungAbgeben,
        /// DelegierungNetzwerkserviceTerminverwaltungEmpfangen, DelegierungOPS-Code-AbrechnungAbgeben,
        /// DelegierungOPS-Code-AbrechnungEmpfangen, DelegierungPriscus-VersandAbgeben,
        /// DelegierungPriscus-VersandEmpfangen, DelegierungNetzwerkservice-Strukturakte,
        /// Fortfuehrungsbeschreibung, InAndereVertraegeWechseln,
        /// Krankheitsbildbericht, Krankschreibung, LeistungenAerzte,
        /// LeistungenFachrichtungen, LeistungenVetrete, LesenLaborleistungsanforderungen,
        /// LesenNetzwerkservice-Strukturakte, LesenNetzwerkserviceTerminverwaltung,
        /// LesenPriscus-LookUpListen, LesenPriscus-Manager-Eintraege, LesenPriscus-VersandAnforderungen,
        /// LesenVorEinschreibeleistungen, NetzanbindungVergessen, OeffentlicheLeistungen,
        /// Prozesslisten-Anmeldung, Prozesslisten-Anmeldung-Abbruch-Vergessen, Prozesslisten-Anmelde-Abbruch-Gesamt,
        /// Prozesslisten-Anmelde-Anzahl, Prozesslisten-Anmelde-Beginn-Vergessen, Prozesslisten-Anmelde-Ende-Vergessen,
        /// Prozesslisten-LangzeitEKG, Prozesslisten-Langzeitblutdruck, Prozesslisten-Terminvereinbarung,
        /// Prozesslisten-Terminvereinbarung-Abbruch-Vergessen, Prozesslisten-Terminvereinbarung-Abbruch-Gesamt,
        /// Prozesslisten-Terminvereinbarung-Ende-Vergessen, Qualitaetspauschale, Rezept, SpeichernLaborleistungsanforderung,
        /// SpeichernNetzwerkservice-Strukturakte, SpeichernNetzwerkserviceTerminverwaltung,
        /// SpeichernPriscus-LookUpListen, SpeichernPriscus-Manager-Eintraege, SpeichernPriscus-VersandAnforderung,
        /// SpeichernVorEinschreibeleistungen, SubstitutionenNeue, SubstitutionenVersand,
        /// UeberweisungPatient.
        /// </summary>
        public string empfangsstatusTypDokument { get; set; }

        /// <summary>
        /// 1 : 1 - DocumentID of the document.
        /// </summary>
        public string dokumentIdentifikator { get; set; }
    }

    /// <summary>
    /// Represents a query for available correspondents.
    /// </summary>
    public class EmpfaengerGruppenVernetzungRequest : AbstractRequest
    {
        public EmpfaengerGruppenVernetzungRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - LANR of the physician.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 1 : 1 - Context for the query: Can be "Einweisung" or "Überweisung".
        /// </summary>
        public string kontext { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the physician sending the request.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents an result of sending a request to gather correspondents.
    /// </summary>
    public class EmpfaengerGruppenVernetzungResult : AbstractResult
    {
        public EmpfaengerGruppenVernetzungResult()
        {
        }

        /// <summary>
        /// List of available correspondence groups.
        /// </summary>
        public Empfaengergruppen[] empfaengergruppen { get; set; }
    }

    /// <summary>
    /// Represent a correspondence group.
    /// </summary>
    public class Empfaengergruppen
    {
        /// <summary>
        /// 1 : 1 - Number of the correspondence group.
        /// </summary>
        public int empfaengergruppeIdentifikator { get; set; }

        /// <summary>
        /// 1 : 1 - Human-readable name of the group.
        /// </summary>
        public string empfaengergruppeBezeichnung { get; set; }
    }

    /// <summary>
    /// Represents a transformation request to render a corresponding PDF document based on a cda document.
    /// </summary>
    public class PdfAusCdaDokumentRequest : AbstractRequest
    {
        public PdfAusCdaDokumentRequest()
        {
        }

        /// <summary>
        /// 1 : 1	- Cda document to transform as a base64 encoded string.
        /// </summary>
        public string CdaDokument { get; set; }

        /// <summary>
        /// 0..1 : 1 - Sender's BSNR.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a result of transformation from PDF using CDA base.
    /// </summary>
    public class PdfAusCdaDokumentResult : AbstractResult
    {
        public PdfAusCdaDokumentResult()
        {
        }

        /// <summary>
        /// 1 : 1 - PDF document as base64 encoded string.
        /// </summary>
        public string erzeugtesPdf { get; set; }
    }

    /// <summary>
    /// Represents a request containing information to send a message to a correspondent.
    /// </summary>
    public class SendeeABRequest : AbstractRequest
    {
        public SendeeABRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - LANR of the sending physician.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// List of correspondence members.
        /// </summary>
        public Arztbriefempfaenger[] arztbriefEmpfaenger { get; set; }

        /// <summary>
        /// 0..1 : 1 - Document based on the Clinical Document Architecture 2.0 (CDA)
        /// </summary>
        public string CdaDokument { get; set; }

        /// <summary>
        /// 0..1 : 1 - Document containing the signature
        /// </summary>
        public string SignaturCdaDokument { get; set; }

        /// <summary>
        /// Optional - for the future
        /// </summary>
        public string pdfDokument { get; set; }

        /// <summary>
        /// 0..1 : 1 - True processes only received documents - they will not be delivered but remain stored on the server.
        /// </summary>
        public bool nurPrueflauf { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the sending physician.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a correspondence member entry of the request.
    /// </summary>
    public class Arztbriefempfaenger
    {
        /// <summary>
        /// Optional at leas one must have a value
        /// Max length 7
        /// 1 : 1 - BSNR of the receiving correspondent.
        /// </summary>
        public string bsnr { get; set; }

        /// <summary>
        /// Optional at leas one must have a value
        /// 1 : 0..1 - Identificator of a correspondence group.
        /// </summary>
        public int empfaengergruppeIdentifikator { get; set; }

        /// <summary>
        /// Used to set the value of optional attribute groupId
        /// </summary>
        public bool empfaengergruppeIdentifikatorSpecified { get; set; }
    }

    /// <summary>
    /// Represents a query one can have to list possible receivers.
    /// </summary>
    public class EmpfaengerVernetzungRequest : AbstractRequest
    {
        public EmpfaengerVernetzungRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - LANR of the physician sending the request.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 1 : 1 - A search query.
        /// </summary>
        public Suchbegriff suchbegriff { get; set; }

        /// <summary>
        /// 1 : 1 - Defines a purpose for sending a document.
        /// e.g. Einweisung (Inpatient Treatment), Überweisung (Referral)
        /// </summary>
        public string kontext { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the physician sending the request.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Criterias to select from possible receivers.
    /// </summary>
    public class Suchbegriff
    {
        /// <summary>
        /// 0..1 : 1 - Searching for a practitioner by name - min 3 characters.
        /// </summary>
        public string nameArzt { get; set; }

        /// <summary>
        /// 0..1 : 1 - Filters providers™ location by zip code.
        /// </summary>
        public string plz { get; set; }

        public string ort { get; set; }

        public string strasse { get; set; }

        /// <summary>
        /// 0..1 : 1 - Searching for a practitioner by LANR.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 0..1 : 1 - Searching for a location by BSNR.
        /// </summary>
        public string bsnr { get; set; }

        /// <summary>
        /// 0..1 : 1 - Right now it is not in used.
        /// But due to the implementation of the correspondence group category it will be one of the search criterias (20210127).
        /// 0..* : 1 - Filters the results by location category.
        /// e.g. All received categories can be found in the Result type.
        /// </summary>
        public int empfaengergruppeIdentifikator { get; set; }

        /// <summary>
        /// Used to set the value of optional attribute groupId
        /// </summary>
        public bool empfaengergruppeIdentifikatorSpecified { get; set; }
    }

    /// <summary>
    /// Represents a result of a correspondent query.
    /// </summary>
    public class EmpfaengerVernetzungResult : AbstractResult
    {
        public EmpfaengerVernetzungResult()
        {
        }

        /// <summary>
        /// List of possible correspondents based on a query.
        /// </summary>
        public Betriebsstaetten[] betriebsstaetten { get; set; }
    }

    /// <summary>
    /// Represents a location provider™.
    /// </summary>
    public class Betriebsstaetten
    {
        /// <summary>
        /// 1 : 1 - BSNR of the location.
        /// </summary>
        public string bsnr { get; set; }

        /// <summary>
        /// 1 : 1 - Human-readable name of the location.
        /// </summary>
        public string bezeichnung { get; set; }

        /// <summary>
        /// 1 : 1 - Human-readable name of the location.
        /// </summary>
        public string adresse { get; set; }

        /// <summary>
        /// 0..* : 1 - List of practitioners at location.
        /// </summary>
        public Aerzte[] aerzte { get; set; }
    }

    /// <summary>
    /// Represents a practitioner.
    /// </summary>
    public class Aerzte
    {
        /// <summary>
        /// 1 : 1 - LANR of the practitioner.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 1 : 1 - Human-readable name of the practitioner.
        /// </summary>
        public string bezeichnung { get; set; }
    }

    /// <summary>
    /// Represents a request to validate CDA document based on referral or in-patient treatment.
    /// </summary>
    public class ValidiereeEinweisungRequest : AbstractRequest
    {
        public ValidiereeEinweisungRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - CDA document containing the completed HzV referral.
        /// </summary>
        public string CdaDokument { get; set; }

        /// <summary>
        /// 0..1 : 1 - Sender's BSNR.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a request to validate FHIR based CDA report on sick-leave treatment.
    /// </summary>
    public class ValidiereeAURequest : AbstractRequest
    {
        public ValidiereeAURequest()
        {
        }

        /// <summary>
        /// 1 : 1 - LANR of the physician.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 1 : 1 - FHIR document of the sick leave report.
        /// </summary>
        public string FhirDokument { get; set; }

        /// <summary>
        /// 0..1 : 1 - Sender's BSNR.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a result of sending message to correspondents.
    /// </summary>
    public class SendeeABResult : AbstractResult
    {
        public SendeeABResult()
        {
        }

        /// <summary>
        /// 0..1 : 1 - Arztbrief - optional - only filled if no testuebermittlung.
        /// </summary>
        public string dokumentIdentifikator { get; set; }

        /// <summary>
        /// 0..1 : 1 - ID reference of created documents - optional - only filled if no testuebermittlung.
        /// </summary>
        public string transferId { get; set; }
    }

    /// <summary>
    /// Represents a request to validate CDA document containing the patient's contract participation.
    /// </summary>
    public class PruefeVersichertenteilnahmeRequest : AbstractRequest
    {
        public PruefeVersichertenteilnahmeRequest()
        {
        }

        /// <summary>
        /// Request containing several requests to check patient participation status.
        /// </summary>
        public Teilnahmeanfragen[] teilnahmeanfragen { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - IK of the physician requesting the participation.
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// 0..1 : 1 - Sender's BSNR.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a request to validate CDA document containing the patient's contract participation.
    /// </summary>
    public class Teilnahmeanfragen
    {
        /// <summary>
        /// 1 : 1 - Retrieval date for case.
        /// </summary>
        public DateTime abfrageDatum { get; set; }

        /// <summary>
        /// 1 : 1 - IK of the health insurance of the patient.
        /// </summary>
        public string krankenkassenIK { get; set; }

        /// <summary>
        /// Optional
        /// 0..1 : 1 - Internal patient number of the physician.
        /// </summary>
        public string patientenId { get; set; }

        /// <summary>
        /// 1 : 1 - KVNR - health insurance number of the patient.
        /// </summary>
        public string versichertennummer { get; set; }

        /// <summary>
        /// 1 : 1 - Determines the number of the contract said to the patient will be checked.
        /// </summary>
        public string[] vertragsIdentifikatoren { get; set; }
    }

    /// <summary>
    /// Represents a validation result of sending a request to validate CDA document based on referral or in-patient treatment.
    /// </summary>
    public class ValidiereeEinweisungResult : AbstractResult
    {
        public ValidiereeEinweisungResult()
        {
        }
    }

    /// <summary>
    /// Represents a request of sending patient's contract participation.
    /// </summary>
    public class VersichertenTeilnahmeErklaerungenRequest : AbstractRequest
    {
        public VersichertenTeilnahmeErklaerungenRequest()
        {
        }

        /// <summary>
        /// Request containing several request to set patient participation status.
        /// </summary>
        public TeilnahmeerklaerungenRequest[] teilnahmeerklaerungen { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - IK of the contract.
        /// </summary>
        public string vertragsIdentifikator { get; set; }

        /// <summary>
        /// 0..1 : 1 - IK of the physician.
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// 0..1 : 1 - Sender's BSNR.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a request of sending patient's contract participation.
    /// </summary>
    public class TeilnahmeerklaerungenRequest
    {
        /// <summary>
        /// 1 : 1 - Date of birth of the patient.
        /// </summary>
        public string geburtsdatum { get; set; }

        /// <summary>
        /// 1 : 1 - Latest name of the patient.
        /// </summary>
        public string nachname { get; set; }

        /// <summary>
        /// 0..1 : 1 - Internal patient number of the physician.
        /// </summary>
        public string patientenId { get; set; }

        /// <summary>
        /// 0..1 : 1 - Latest first name of the patient
        /// </summary>
        public string vorname { get; set; }

        /// <summary>
        /// 0..1 : 1 - Reason for the change of the treating physician.
        /// </summary>
        public string arztwechselgrund { get; set; }

        /// <summary>
        /// 0..1 : 1 - Indication that is a change of the treating physician.
        /// </summary>
        public bool istArztwechsel { get; set; }

        /// <summary>
        /// 0..1 : 1 - Indication that case is about participating process and could be contacted.
        /// </summary>
        public bool istEinwilligungTelefonkontaktVorhanden { get; set; }

        /// <summary>
        /// 1 : 1 - IK of the health insurance of the patient.
        /// </summary>
        public string kassenIk { get; set; }

        /// <summary>
        /// 0..1 : 1 -
        /// </summary>
        public DateTime kopfDatum { get; set; }

        /// <summary>
        /// 1 : 1 -
        /// </summary>
        public string versichertennummer { get; set; }

        /// <summary>
        /// 0..1 : 1 - Therapiekategorie.
        /// </summary>
        public string therapieverfahren { get; set; }

        /// <summary>
        /// Used to set the value of optional attribute therapieverfahren.
        /// </summary>
        public bool therapieverfahrenSpecified { get; set; }

        /// <summary>
        /// 0..* : 11 - Diagnoses.
        /// </summary>
        public DiagnoseElement[] diagnosen { get; set; }

        /// <summary>
        /// 0..* : 0..1 - Document containing information about patient consent (privacy, consulting, etc.).
        /// </summary>
        public TEDokument[] dokumente { get; set; }
    }

    /// <summary>
    /// Represents a document of patient consent (privacy, consulting, etc.).
    /// </summary>
    public class TEDokument
    {
        /// <summary>
        /// 1 : 1 - Document type.
        /// </summary>
        public string dokumententyp { get; set; }

        /// <summary>
        /// 0..1 : 1 - Signature date - optional and will be generated if not present.
        /// </summary>
        public string signaturdatum { get; set; }

        /// <summary>
        /// 1 : 1 - Base64 encoded HTML document for the patient consent.
        /// </summary>
        public string inhalt { get; set; }
    }

    /// <summary>
    /// Represents a result of the patients' contract participation query.
    /// </summary>
    public class PruefeVersichertenteilnahmeResult : AbstractResult
    {
        public PruefeVersichertenteilnahmeResult()
        {
        }

        /// <summary>
        /// List of all results.
        /// </summary>
        public Teilnahmeresultate[] teilnahmeResultate { get; set; }
    }

    /// <summary>
    /// Represents a result for requesting patients' contract participation.
    /// </summary>
    public class Teilnahmeresultate
    {
        /// <summary>
        /// 0..1 : 1 -
        /// </summary>
        public string patientenId { get; set; }

        /// <summary>
        /// 0..* : 1 -
        /// </summary>
        public Vertragsteilnahmen[] vertragsteilnahmen { get; set; }
    }

    /// <summary>
    /// Represents a result for requesting patients' contract participation.
    /// </summary>
    public class Vertragsteilnahmen
    {
        /// <summary>
        /// 1 : 1 -
        /// </summary>
        public string vertragsidentifikator { get; set; }

        /// <summary>
        /// 1 : 1 -
        /// </summary>
        public bool? istFremdeingeschrieben { get; set; }
    }

    /// <summary>
    /// Result of sending patients' contract participation requests.
    /// </summary>
    public class VersichertenTeilnahmeErklaerungenResult : AbstractResult
    {
        public VersichertenTeilnahmeErklaerungenResult()
        {
        }

        /// <summary>
        /// List of all requests.
        /// </summary>
        public TeilnahmeerklaerungenResult[] teilnahmeerklaerungen { get; set; }
    }

    /// <summary>
    /// Result of sending patient's contract participation.
    /// </summary>
    public class TeilnahmeerklaerungenResult
    {
        /// <summary>
        /// 0..1 : 1 -
        /// </summary>
        public string patientenId { get; set; }

        /// <summary>
        /// 0..1 : 1 -
        /// </summary>
        public string teilnahmeerklaerungsidentifikator { get; set; }
    }

    /// <summary>
    /// Represents a query for retrieving info about a smartcard certificate.
    /// </summary>
    public class ZertifikatsInformationenRequest : AbstractRequest
    {
        public ZertifikatsInformationenRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - LANR of the requesting physician.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the physician sending the request.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Request to check smardcard certificate.
    /// </summary>
    public class ZertifikatsAnalyseRequest : AbstractRequest
    {
        public ZertifikatsAnalyseRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - Certificate to analyse.
        /// Base64 encoded.
        /// </summary>
        public string zertifikat { get; set; }

        /// <summary>
        /// 0..1 : 1 - Certificate password.
        /// </summary>
        public string kennwort { get; set; }

        /// <summary>
        /// 0..1 : 1 - Sender's BSNR.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a query for enrolling a patient into a contract.
    /// </summary>
    public class VersichertenTeilnahmeRequest : AbstractRequest
    {
        public VersichertenTeilnahmeRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - LANR of the requesting physician.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 0..1 : 1 - Determines the number of the contract.
        /// </summary>
        public string vertragsIdentifikator { get; set; }

        /// <summary>
        /// 1 : 1 - KVNR - health insurance number of the patient.
        /// </summary>
        public string versichertennummer { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - Sender's BSNR.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a query for the location based on HBA.
    /// </summary>
    public class BetriebsstaetteZertifikatRequest : AbstractRequest
    {
        public BetriebsstaetteZertifikatRequest()
        {
            // The nested object is created up front so callers can fill its members without a null
            // check.
            arztIdentifikationZertifikat = new ArztIdentifikationZertifikatType();
        }

        /// <summary>
        /// 1 : 1 - LANR of the requesting physician.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 1 : 1 - Type of identification.
        /// </summary>
        public ArztIdentifikationZertifikatType arztIdentifikationZertifikat { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the physician sending the request.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a result of sending a request to validate the sick leave document
    /// </summary>
    public class ValidiereeAUResult : AbstractResult
    {
        public ValidiereeAUResult()
        {
        }
    }

    /// <summary>
    /// Represents a result with available data about a smartcard certificate.
    /// </summary>
    public class ZertifikatsInformationenResult : AbstractResult
    {
        public ZertifikatsInformationenResult()
        {
        }

        /// <summary>
        /// List of available information / certificates.
        /// </summary>
        public ZertifikationsInformationen[] zertifikationsinformationen { get; set; }
    }

    /// <summary>
    /// Result of a smartcard certificate info.
    /// </summary>
    public class ZertifikationsInformationen
    {
        /// <summary>
        /// 1 : 1 - Serial number of the certificate.
        /// </summary>
        public string seriennummer { get; set; }

        /// <summary>
        /// 1 : 1 - Blockn status of the certificate.
        /// Accepted values: Blockade, Kartenverlust, Kompromittiert, LANRaktiv, LANRinaktiv,
        /// NichtBlockiert, NichtExistent, NichtGesperrt        
        /// </summary>
        public string sperrstatus { get; set; }

        /// <summary>
        /// 1 : 1 - Certificate type.
        /// Accepted values: BSNR, HBA, Intern, KTR, LANR, NichtEindeutig, RSA, SMCB
        /// </summary>
        public string zertifikatsTyp { get; set; }
    }

    /// <summary>
    /// Represents a result of deeper analysis of smartcard certificate.
    /// </summary>
    public class ZertifikatsAnalyseResult : AbstractResult
    {
        public ZertifikatsAnalyseResult()
        {
        }

        /// <summary>
        /// 0..1 : 1 - Certificate information.
        /// </summary>
        public ZertifikatAnalyseInformation zertifikationsinformation { get; set; }
    }

    /// <summary>
    /// Represents information about a requested smartcard certificate.
    /// </summary>
    public class ZertifikatAnalyseInformation
    {
        /// <summary>
        /// 1 : 1 - Owner of the certificate
        /// </summary>
        public string zertifikatsinhaber { get; set; }

        /// <summary>
        /// 1 : 1 - BSNR of the certificate owner.
        /// </summary>
        public string bsnr { get; set; }

        /// <summary>
        /// 1 : 1 - LANR of the certificate owner.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 1 : 1 - Begin of definded time of certificate validity.
        /// </summary>
        public DateTime zertifikatGueltigVon { get; set; }

        /// <summary>
        /// 1 : 1 - End of definded time of certificate validity.
        /// </summary>
        public DateTime zertifikatGueltigBis { get; set; }

        /// <summary>
        /// 1 : 1 - Owner of the certificate.
        /// </summary>
        public string zertifikatAussteller { get; set; }

        /// <summary>
        /// 1 : 1 - Serial number of the certificate.
        /// </summary>
        public string seriennummer { get; set; }
    }

    /// <summary>
    /// Represents a result of enrolling / dis-enrolling a patient into a contract.
    /// </summary>
    public class VersichertenTeilnahmeResult : AbstractResult
    {
        public VersichertenTeilnahmeResult()
        {
        }

        /// <summary>
        /// 1 : 1 - True means enrolled.
        /// </summary>
        public bool istVersichertenteilnahmeVernetzung { get; set; }

        /// <summary>
        /// 0..1 : 1 - ID reference of created documents - optional - only filled if no testuebermittlung.
        /// </summary>
        public string transferId { get; set; }
    }

    /// <summary>
    /// Represents a result of querying a location for a requested smart card.
    /// </summary>
    public class BetriebsstaetteZertifikatResult : AbstractResult
    {
        public BetriebsstaetteZertifikatResult() 
        {
            // zertifikatBetriebsstaetteInfo starts non-null, so readers can access its members
            // even when the response left it out.
            zertifikatBetriebsstaetteInfo = new ZertifikatAnalyseInformation();
        }

        /// <summary>
        /// BSNR owner of the smard card certificate.
        /// </summary>
        public string zertifikatBetriebsstaette { get; set; }

        /// <summary>
        /// Certificate information.
        /// </summary>
        public ZertifikatAnalyseInformation zertifikatBetriebsstaetteInfo { get; set; }
    }

    /// <summary>
    /// Represents a result of querying a smart card certificate from a practitioner.
    /// </summary>
    public class ArztZertifikatResult : AbstractResult
    {
        public ArztZertifikatResult()
        {
            // zertifikatArztInfo starts non-null for the same reason, so readers can access it
            // without a null check.
            zertifikatArztInfo = new ZertifikatAnalyseInformation();
        }

        /// <summary>
        /// 1 : 1 - LANR of the owner of the smard card certificate.
        /// </summary>
        public string zertifikatArzt { get; set; }

        /// <summary>
        /// 0..1 : 1 - Certificate information.
        /// </summary>
        public ZertifikatAnalyseInformation zertifikatArztInfo { get; set; }
    }

    /// <summary>
    /// Represents a generic transfer result.
    /// </summary>
    public class TransferResult : AbstractResult
    {
        public TransferResult()
        {
        }

        /// <summary>
        /// 0..1 : 1 - ID reference to saved documents - optional - only filled if no testuebermittlung.
        /// </summary>
        public string transferId { get; set; }
    }

    /// <summary>
    /// Represents a query for the location arising from the HBA card
    /// </summary>
    public class ArztZertifikatRequest : AbstractRequest
    {
        public ArztZertifikatRequest()
        {
            // arztIdentifikation is created up front so its members can be set directly after
            // construction.
            arztIdentifikation = new ArztZertifikatArztidentifikation();
        }

        /// <summary>
        /// 1 : 1 - LANR of the requesting physician.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// 1 : 1 - One possible way to identify a smard card certificate is using a physician's LANR.
        /// </summary>
        public ArztZertifikatArztidentifikation arztIdentifikation { get; set; }

        /// <summary>
        /// 1 : 1 - Password for encrypting the requested smart card certificate.
        /// </summary>
        public string kennwort { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the physician sending the request.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a query for the location arising from the HBA card
    /// </summary>
    public class ArztZertifikatArztidentifikation
    {
        public ArztZertifikatArztidentifikation()
        {
        }

        /// <summary>
        /// 1 : 1 - Identification code (combination of LANR and BSNR) - optional.
        /// </summary>
        public string arztIdentifikationscode { get; set; }

        /// <summary>
        /// 1 : 1 - Identification code (combination of LANR and BSNR) - optional.
        /// </summary>
        public ArztIdentifikationZertifikatType arztIdentifikationZertifikat { get; set; }
    }

    /// <summary>
    /// Represents a query about a patient to be checked about contract participation and sent a performance statistic
    /// </summary>
    public class VorEinschreibeLeistungRequest : AbstractRequest
    {
        public VorEinschreibeLeistungRequest()
        {
            // All three nested parts are created here, so a new request can be filled in field by
            // field without null checks.
            patient = new VELPatient();
            vorEinschreibeLeistung = new Voreinschreibeleistung();
            vertragskontext = new Vertragskontext();
        }

        /// <summary>
        /// 1 : 1 - All relevant patient information needed to check about contract participation.
        /// </summary>
        public VELPatient patient { get; set; }

        /// <summary>
        /// 1 : 1 - Performance statistic to be sent along with the contract check.
        /// </summary>
        public Voreinschreibeleistung vorEinschreibeLeistung { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - Indicator for
        /// </summary>
        public bool nurPrueflauf { get; set; }

        /// <summary>
        /// 0..1 : 1 - All relevant context information needed to check about contract participation.
        /// </summary>
        public Vertragskontext vertragskontext { get; set; }

        /// <summary>
        /// 0..1 : 1 - IK of the physician requesting the pre-registration.
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the physician requesting the pre-registration.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a query about a patient to be checked about contract participation.
    /// </summary>
    public class VELPatient
    {
        public VELPatient()
        {
            // versicherungsnachweis is created up front so the insurance data can be set directly
            // on a new patient.
            versicherungsnachweis = new Versicherungsnachweis();
        }

        /// <summary>
        /// 0..1 : 0..* - All current contract participations to be sent along.
        /// </summary>
        public VertragsTeilnahmen[] aktuelleVertragsteilnahmen { get; set; }

        /// <summary>
        /// 0..1 : 1 - Internal patient number of the physician.
        /// </summary>
        public string patientenId { get; set; }

        /// <summary>
        /// 1 : 1 - Latest name of the patient.
        /// </summary>
        public string nachname { get; set; }

        /// <summary>
        /// 1 : 1 - Latest first name of the patient.
        /// </summary>
        public string vorname { get; set; }

        /// <summary>
        /// 1 : 1 - Date of birth of the patient.
        /// </summary>
        public string geburtsdatum { get; set; }

        /// <summary>
        /// 0..1 : 0..1 - Gender of the patient.
        /// </summary>
        public string geschlecht { get; set; }

        /// <summary>
        /// 1 : 1 - Health insurance data.
        /// </summary>
        public Versicherungsnachweis versicherungsnachweis { get; set; }
    }

    /// <summary>
    /// Represents a performance statistic to be sent to the server.
    /// </summary>
    public class Voreinschreibeleistung
    {
        /// <summary>
        /// 1 : 1 - Date of the performance.
        /// </summary>
        public DateTime leistungsdatum { get; set; }

        /// <summary>
        /// 1 : 1 - Determines the specific performance.
        /// </summary>
        public string leistungsziffer { get; set; }

        /// <summary>
        /// 0..1 : 1 - Consulting specified document number.
        /// </summary>
        public string leistungsId { get; set; }

        /// <summary>
        /// 0..1 : 1 - LANR of the attending physician.
        /// </summary>
        public string betreuteamArzt { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the attending physician.
        /// </summary>
        public string betreuteamBetriebsstaette { get; set; }
    }

    /// <summary>
    /// Represents a resulting object of sending a web service request for analysing disease pattern.
    /// </summary>
    public class KrankheitsbildAuswertungResult : AbstractResult
    {
        public KrankheitsbildAuswertungResult()
        {
        }

        /// <summary>
        /// 0..* : 1 - List of analysed patients.
        /// </summary>
        public PatientenKrankheitsbildAuswertungResult[] patienten { get; set; }
    }

    /// <summary>
    /// Represents a resulting object of sending a web service request for analysing a disease pattern of a patient.
    /// </summary>
    public class PatientenKrankheitsbildAuswertungResult
    {
        /// <summary>
        /// 1 : 1 - Internal number of the patient assigned by the integrated system.
        /// </summary>
        public string patientenId { get; set; }

        /// <summary>
        /// 0..* : 0..* - List of determined disease patterns.
        /// </summary>
        public string[] krankheitsbilder { get; set; }
    }

    /// <summary>
    /// Represents a request object to run disease pattern analysis for a list of patients.
    /// </summary>
    public class KrankheitsbildAuswertungRequest : AbstractRequest
    {
        public KrankheitsbildAuswertungRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - BSNR of the physician sending the request.
        /// </summary>
        public string absenderBsnr { get; set; }

        /// <summary>
        /// 0..1 : 1 - IK to identify the medical service provider (could be BSNR or IK).
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// 1 : 1 - Identification number of the contract to which the reports are related.
        /// </summary>
        public string vertragsIdentifikator { get; set; }

        /// <summary>
        /// Context in which the data is collected.
        /// Determines the ruleset to determine possible disease patterns.
        /// 1 : 1 - Accepted value by now: "ViA"
        /// </summary>
        public string auswertungsKontext { get; set; }

        /// <summary>
        /// 1 : 1 - Year of the analysis period.
        /// </summary>
        public int auswertungsJahr { get; set; }

        /// <summary>
        /// 1 : 1 - Quarter of the analysis period.
        /// </summary>
        public int auswertungsQuartal { get; set; }

        /// <summary>
        /// 0..* : 1 - A list of patients for whom a disease pattern is to be determined.
        /// </summary>
        public PatientenKrankheitsbildAuswertungRequest[] patienten { get; set; }
    }

    /// <summary>
    /// Represents a patient entry of a request to run a disease pattern analysis.
    /// </summary>
    public class PatientenKrankheitsbildAuswertungRequest
    {
        /// <summary>
        /// 1 : 1 - Internal number of the patient assigned by the integrated system.
        /// </summary>
        public string patientenId { get; set; }

        /// <summary>
        /// 1 : 0..* - List of ICD diagnosis codes.
        /// </summary>
        public string[] diagnosen { get; set; }
    }

    /// <summary>
    /// Represents a request to get a participant list based on report to match the contract participation.
    /// </summary>
    public class TeilnehmerVerzeichnisRequest : AbstractRequest
    {
        public TeilnehmerVerzeichnisRequest()
        {
        }

        /// <summary>
        /// 0..1 : 1 - Code giver by system to get a participation list.
        /// </summary>
        public string abrufcode { get; set; }

        /// <summary>
        /// 0..1 : 1 - Document number for the case to be handled.
        /// </summary>

        public string dokumentIdentifikator { get; set; }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - IK of the medical service provider.
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the physician sending the request.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a result of a web service request to get a participant list based on report to match the contract participation.
    /// </summary>
    public class TeilnehmerVerzeichnisResult : AbstractResult
    {
        /// <summary>
        /// 1 : 1 - Patient participation list.
        /// </summary>
        public string PatientParticipationList { get; set; }
    }

    /// <summary>
    /// Represents a web service request to get a list of all REAs that are to be written to the template for upload,
    /// together with their ATC group and minimum, maximum or default duration of treatment.
    /// </summary>
    public class HochverordnungenRequest : AbstractRequest
    {
        public HochverordnungenRequest()
        {
        }

        /// <summary>
        /// 0..1 : 1 - Determines the number of the contract to which the request is to be sent.
        /// Optional: only filled if contractSpecificData was set true.
        /// </summary>
        public string vertragsIdentifikator { get; set; }
    }

    /// <summary>
    /// Represents a result of a web service request to get a list of all 
    /// REAs that are to be written to the template for upload,
    /// together with their ATC group and minimum, maximum or default duration of treatment.
    /// </summary>
    public class HochverordnungenResult : AbstractResult
    {
        /// <summary>
        /// 0..*	:	1	-	List of PZNs.
        /// </summary>
        public Pznatcfuerhochverordnungliste[] pznAtcFuerHochverordnungListe { get; set; }
    }

    /// <summary>
    /// Represents a PZN with ATC code entry of a result of a web service request to get a list of all 
    /// REAs that are to be written to the template for upload.
    /// </summary>
    public class Pznatcfuerhochverordnungliste
    {
        /// <summary>
        /// 1	:	1	-	PZN.
        /// </summary>
        public string pzn { get; set; }

        /// <summary>
        /// 1	:	1	-	ATC code.
        /// </summary>
        public string atcCode { get; set; }
    }

    /// <summary>
    /// Represents a result of a web service request to substitute drugs.
    /// </summary>
    public class SubstitutionenResult : AbstractResult
    {
        public SubstitutionenResult()
        {
        }

        /// <summary>
        /// List of substitution drugs.
        /// </summary>
        public Substitutionen[] substitutionen { get; set; }
    }

    /// <summary>
    /// Represents a substitution entry of a result of a web service request to substitute drugs.
    /// </summary>
    public class Substitutionen
    {
        /// <summary>
        /// 1 : 1 - ATC code of the substituted drug.
        /// </summary>
        public string atcCode { get; set; }

        /// <summary>
        /// 1 : 1 - ATC code name (or ATC group name) of the substituted drug.
        /// </summary>
        public string atcName { get; set; }

        /// <summary>
        /// 0..* : 1 - List of substitution drugs that are available.
        /// </summary>
        public Packung[] packungen { get; set; }

        /// <summary>
        /// 1 : 1 - Priority of the substitution.
        /// </summary>
        public int prioritaet { get; set; }

        /// <summary>
        /// 0..* : 1 - Root attribute with one or more infotexts for the physician on the subsitution.
        /// </summary>
        public Beschreibungen[] beschreibungen { get; set; }
    }

    /// <summary>
    /// Represents an infotext of a substitution entry of a result of a web service request to substitute drugs.
    /// </summary>
    public class Beschreibungen
    {
        /// <summary>
        /// 1 : 1 - Index of the infotext.
        /// </summary>
        public int index { get; set; }

        /// <summary>
        /// 1 : 1 - Infotext substitution.
        /// </summary>
        public string inhalt { get; set; }

        /// <summary>
        /// 1 : 1 - Infotext substitution
        /// </summary>
        public object quelle { get; set; }
    }

    /// <summary>
    /// Represents a web service request to substitute a drug.
    /// </summary>
    public class SubstitutionenRequest : AbstractRequest
    {
        public SubstitutionenRequest()
        {
        }

        /// <summary>
        /// 1 : 1 - PZN of the drug to be substituted.
        /// </summary>
        public string pzn { get; set; }

        /// <summary>
        /// 0..1 : 1 - IK of the health insurance of the patient.
        /// Optional - but important for substitution.
        /// </summary>
        public string ik { get; set; }

        /// <summary>
        /// 1 : 1 - Reference date for the substitution (relevant for drug data that is valid only for a certain period).
        /// </summary>
        public DateTime referenzDatum { get; set; }

        /// <summary>
        /// 0..1 : 1 - Determines the number of the contract to which the request is to be sent.
        /// Optional: only filled if contractSpecificData was set true and specific data is requested.
        /// </summary>
        public string vertragsIdentifikator { get; set; }
    }

    /// <summary>
    /// Represents a web service request to get general information on one or several drugs using their PZNs.
    /// </summary>
    public class ArzneimittelInformationenRequest : AbstractRequest
    {
        public ArzneimittelInformationenRequest()
        {
        }

        /// <summary>
        /// 1 : 0..* List of PZNs to query.
        /// </summary>
        public string[] pzNs { get; set; }

        /// <summary>
        /// 0..1 : 1 - IK of the health insurance of the patient.
        /// Optional	but important for substitution.
        /// </summary>
        public string ik { get; set; }

        /// <summary>
        /// 1 : 1 - Reference date for the substitution (relevant for drug data that is valid only for a certain period).
        /// </summary>
        public DateTime referenzDatum { get; set; }

        /// <summary>
        /// 0..1 : 1 - Determines the number of the contract to which the request is to be sent.
        /// Optional: only filled if contractSpecificData was set true and specific data is requested.
        /// </summary>
        public string vertragsIdentifikator { get; set; }
    }

    /// <summary>
    /// Represents a result of a web service request to get general information on one or several drugs using their PZNs.
    /// </summary>
    public class ArzneimittelInformationenResult : AbstractResult
    {
        public ArzneimittelInformationenResult()
        {
        }

        /// <summary>
        /// List of requested drugs.
        /// </summary>
        public Packung[] packungen { get; set; }
    }

    /// <summary>
    /// Represents a pharmaceutical package entry of a web service request to get general information
    /// on one or several drugs using their PZNs.
    /// </summary>
    public class Packung
    {
        /// <summary>
        /// 1 : 1 - Name of the drug manufacturer.
        /// </summary>
        public string herstellerName { get; set; }

        /// <summary>
        /// 1 : 1	- Indication that drug is subject to narcotic barriers (special prescription form).
        /// </summary>
        public bool istBTM { get; set; }

        /// <summary>
        /// 1 : 1 - Indication that drug is a lifestyl drug.
        /// </summary>
        public bool istLifestyle { get; set; }

        /// <summary>
        /// 1 : 1 - Indication that drug is on the "negative list".
        /// </summary>
        public bool istNegativliste { get; set; }

        /// <summary>
        /// 1 : 1 - Indication that drug is an over-the-counter drug.
        /// </summary>
        public bool istOTC { get; set; }

        /// <summary>
        /// 1 : 1 - Name of the drug.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 1 : 1 - Price of the packet in Euro (currently not filled).
        /// </summary>
        public string preis { get; set; }

        /// <summary>
        /// 1 : 1 - PZN of the drug.
        /// </summary>
        public string pzn { get; set; }

        /// <summary>
        /// 1 : 1	- Drug category (Arzneimittelkategorie).
        /// </summary>
        public string arzneimittelKategorie { get; set; }

        /// <summary>
        /// 0..1 : 1 - Drug's content of active agent.
        /// </summary>
        public string wirkstaerke { get; set; }

        /// <summary>
        /// 1 : 1 - Default sortation of the results list.
        /// </summary>
        public int sortierung { get; set; }

        /// <summary>
        /// 1 : 1	- Indication that drug is not available at the market
        /// </summary>
        public bool ausserVertrieb { get; set; }

        /// <summary>
        /// 0..1 : 1 - General description of packet size (DEF abbreviation).
        /// </summary>
        public string packungsGroesse { get; set; }

        /// <summary>
        /// 1 : 1 - Copayment of the drug for the contractee.
        /// </summary>
        public string zuzahlung { get; set; }

        /// <summary>
        /// 0..1 : 1 - Festbetrag, Basis des Erstattungspreises in Euro (wenn es ein Festbetrag gibt).
        /// </summary>
        public string festbetrag { get; set; }

        /// <summary>
        /// 1 : 1	- Indication that drug is on the list.
        /// </summary>
        public bool istInPriscusListe { get; set; }

        /// <summary>
        /// 0..* : 1	- List of drugs (only ATC substitutions?)
        /// </summary>
        public Meldung[] meldungen { get; set; }
    }

    /// <summary>
    /// Represents a web service request to get a drug list with general information on all drugs
    /// that can be substituted based on the contract.
    /// </summary>
    public class ArzneimittelListeRequest : AbstractRequest
    {
        public ArzneimittelListeRequest()
        {
        }

        /// <summary>
        /// 0..1 : 1 - IK of the health insurance of the patient.
        /// Optional	but important for substitution.
        /// </summary>
        public string ik { get; set; }

        /// <summary>
        /// 1 : 1 - Reference date for the substitution (relevant for drug data that is valid only for a certain period).
        /// </summary>
        public DateTime referenzDatum { get; set; }

        /// <summary>
        /// 0..1 : 1 - Determines the number of the contract to which the request is to be sent.
        /// Optional: only filled if contractSpecificData was set true and specific data is requested.
        /// </summary>
        public string vertragsIdentifikator { get; set; }
    }

    /// <summary>
    /// Represents a resulting object of sending a web service request to get a drug list with general information on all drugs
    /// that can be substituted based on the contract.
    /// </summary>
    public class ArzneimittelListeResult : AbstractResult
    {
        /// <summary>
        /// 1 : 1 - List of requested drugs.
        /// </summary>
        public Arzneimittelliste arzneimittelListe { get; set; }

        public ArzneimittelListeResult()
        {
        }
    }

    /// <summary>
    /// Represents the list of requested drugs.
    /// </summary>
    public class Arzneimittelliste
    {
        /// <summary>
        /// 0..* : 1 - List of requested drug identification entries.
        /// </summary>
        public Eintraege[] eintraege { get; set; }
    }

    /// <summary>
    /// Represents a drug identification entry of a list of requested drugs.
    /// </summary>
    public class Eintraege
    {
        /// <summary>
        /// 1 : 1 - PZN of the drug.
        /// </summary>
        public string pzn { get; set; }

        /// <summary>
        /// 1	:	1	-	Drug category (Arzneimittelkategorie) e.g. FRT (Fertigarzneimittel).
        /// </summary>
        public string arzneimittelKategorie { get; set; }

        /// <summary>
        /// 1 : 1 - Date since when the drug list is valid.
        /// </summary>
        public DateTime gueltigVon { get; set; }

        /// <summary>
        /// 1 : 1 - Date until when the drug list is valid.
        /// </summary>
        public DateTime gueltigBis { get; set; }

        /// <summary>
        /// 1	:	1	-	Indication that drug is on the list.
        /// </summary>
        public bool istInPriscusListe { get; set; }
    }

    /// <summary>
    /// Represents a web service request to get a list of participant lists that the specified service provider
    /// can retrieve and process.
    /// </summary>
    public class BereitgestellteTeilnehmerVerzeichnisseRequest : AbstractRequest
    {
        public BereitgestellteTeilnehmerVerzeichnisseRequest()
        {
        }

        /// <summary>
        /// 0..1 : 1 - Transfer only for development - no real transfer will be executed.
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// 1 : 1 - IK of the contractee.
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// 0..1 : 1 - BSNR of the physician sending the request.
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Represents a etting a list of participant lists that the specified service provider can retrieve and process.
    /// </summary>
    public class BereitgestellteTeilnehmerVerzeichnisseResult : AbstractResult
    {
        /// <summary>
        /// 0..* : 1 - List of available participant lists.
        /// </summary>
        public Teilnehmerverzeichnis[] teilnehmerverzeichnisse { get; set; }

        public BereitgestellteTeilnehmerVerzeichnisseResult()
        {
        }
    }

    /// <summary>
    /// Represents a participant list available for further processing.
    /// </summary>
    public class Teilnehmerverzeichnis
    {
        /// <summary>
        /// 1	:	1	-	Cda report data.
        /// </summary>
        public string dokumentIdentifikator { get; set; }

        /// <summary>
        /// 1	:	1	-	Determines the number of the contract which the report relates to.
        /// </summary>
        public string vertragsIdentifikator { get; set; }

        /// <summary>
        /// 1	:	1	-	Year for which the monthly participant lists were created.
        /// </summary>
        public int jahr { get; set; }

        /// <summary>
        /// 1	:	1	-	Quarter for which the monthly participant lists were created.
        /// </summary>
        public int quartal { get; set; }

        /// <summary>
        /// 1	:	1	-	Indication that drug is on the list.
        /// </summary>
        public int version { get; set; }
    }

    /// <summary>
    /// Represents an entry of contract participation to pass from the WS.
    /// </summary>
    public class ContractParticipation
    {
        public ContractParticipation() { }

        /// <summary>
        /// 1 array of 1 : 1 - IK of the contract.
        /// </summary>
        public string vertragsidentifikator { get; set; }

        /// <summary>
        /// New value in xml response and in new accepted version? 
        /// 1 array of 1 : 1 - Honoraranlageidentifikator of the contract.
        /// </summary>
        public string honoraranlageidentifikator { get; set; }

        /// <summary>
        /// 1 array of 1 : 1 - Try of the participation.
        /// </summary>
        public DateTime gueltigVon { get; set; }

        /// <summary>
        /// 1 array of 1 : 1 - Tru of the participation.
        /// </summary>
        public DateTime gueltigBis { get; set; }
    }

    /// <summary>
    /// Represents a smaller entry of information about a result.
    /// </summary>
    public class Messages
    {
        public Messages() { }

        /// <summary>
        /// 1	:	1	-	Dann Text of the message.
        /// </summary>
        public string nachricht { get; set; }

        /// <summary>
        /// 1	:	1	-	System code.
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 1	:	1	-	Vality for Beo.
        /// </summary>
        public string art { get; set; }

        /// <summary>
        /// 1	:	1	-	Category af the result of the check.
        /// </summary>
        public string kategorie { get; set; }

        /// <summary>
        /// 0..* : 0..1
        /// </summary>
        public object referenzen { get; set; }

        /// <summary>
        /// 1	:	1
        /// </summary>
        public string uebermittlungsStatus { get; set; }
    }

    /// <summary>
    /// Represents the result of requesting the participation IK of a health provider.
    /// </summary>
    public class CareproviderParticipationResult : AbstractResult
    {
        public CareproviderParticipationResult() { }

        /// <summary>
        /// 0..1 : 1 - IK of the Health provider.
        /// </summary>
        public string vertragspartneridentifikator { get; set; }
    }

    /// <summary>
    /// Represent the result of requesting contract participation IKs.
    /// </summary>
    public class ContractParticipationResult : AbstractResult
    {
        public ContractParticipationResult()
        { }

        /// <summary>
        /// 0.. * : 1 - List of all contract participations.
        /// </summary>
        public ContractParticipation[] vertragsteilnahmen { get; set; }

        /// <summary>
        /// Helper object to sort the response by identifying keys.
        /// Sort by Contract, then by start date as a string (YYYYMMDD) and then by end date.
        /// Description: Every entry of a result can contain more than one entry for one contract. All these entries differ in start / end days
        /// and / or honorary plans.
        /// A string key is created to be able to sort them in a list and delete dublettes. The entries are sorted by this key.
        /// Every contract contains one new entry with the key.
        /// </summary>
        [XmlIgnore]
        public SortedList<string, ContractParticipation> SortedContracts
        {
            get
            {
                // A new list is built on every read, so changes made to the returned list never
                // reach vertragsteilnahmen.
                var sortedContracts = new SortedList<string, ContractParticipation>();

                // A null or empty vertragsteilnahmen gives an empty list, not null.
                if (vertragsteilnahmen != null && vertragsteilnahmen.Length > 0)
                {
                    // The key joins contract id, fee-plan id, start date and "|" plus end date.
                    // For example, "V1", "H2", 2021-01-01 and 2021-12-31 give
                    // "V1H220210101|20211231". Null ids join as empty text. An entry whose key
                    // already exists replaces the earlier one, so duplicates are kept only once.
                    foreach (ContractParticipation vt in vertragsteilnahmen)
                        sortedContracts[vt.vertragsidentifikator + vt.honoraranlageidentifikator + vt.gueltigVon.ToString("yyyyMMdd") + "|" + vt.gueltigBis.ToString("yyyyMMdd")] = vt;
                }

                return sortedContracts;
            }
        }
    }

    /// <summary>
    /// Represents a contract and its state for a selected patient.
    /// </summary>
    public class PatientParticipationContract
    {
        /// <summary>
        /// Helper object.
        /// </summary>
        public string IdentifyingName { get; set; }

        /// <summary>
        /// Indication physician is contracted.
        /// </summary>
        public bool Consultant { get; set; }

        /// <summary>
        /// Indication that physician has an enrolment specialist physician contract.
        /// </summary>
        public bool HasFaV { get; set; }

        /// <summary>
        /// Indication that physician has an enrolment family doctor contract.
        /// </summary>
        public bool HasHzV { get; set; }

        /// <summary>
        /// Indication selected patient is enrolled into contract.
        /// </summary>
        public bool IsParticipating { get; set; }

        /// <summary>
        /// Indication the contract is physician's own.
        /// </summary>
        public bool RegisteredOwnSurgery { get; set; }

        /// <summary>
        /// The state of the patient's participation in the contract (049's contract view asks for Current).
        /// </summary>
        public Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus Status { get; set; }

        /// <summary>
        /// When the insurer's membership confirmation is due: before or after the enrolment.
        /// </summary>
        public MembershipConfirmation MembershipConfirmation { get; set; }

        public PatientParticipationContract() { }
    }

    /// <summary>
    /// When a contract asks for the membership confirmation of the patient's insurer.
    /// </summary>
    public enum MembershipConfirmation
    {
        None,
        Before,
        Afterwards
    }

    /// <summary>
    /// Represents all contracts and their state of a selected patient.
    /// </summary>
    public class PatientParticipationContractResult
    {
        /// <summary>
        /// 0..1 : * - List of all contracts to check upon.
        /// </summary>
        public List<string> RequestedContracts { get; set; }

        /// <summary>
        /// 0..* : * - List of all contracts and their state for a selected patient.
        /// </summary>
        public List<PatientParticipationContract> ContractsOnlineState { get; set; }

        /// <summary>
        /// 0..1 : * - List of all contracts for which a selected patient is enrolled into.
        /// </summary>
        public List<PatientParticipationContract> ContractsParticipating
        {
            get
            {
                var participatingContracts = new List<PatientParticipationContract>();

                // Reads ContractsOnlineState directly and would throw if the setter was given
                // null. A new list is returned on each read, so adding to it changes nothing
                // stored.
                if (ContractsOnlineState.Exists(p => p.IsParticipating))
                    participatingContracts.AddRange(ContractsOnlineState.FindAll(p => p.IsParticipating));

                return participatingContracts;
            }
        }

        /// <summary>
        /// 0..1 : * - List of all contracts for which a selected patient is not enrolled into.
        /// </summary>
        public List<PatientParticipationContract> ContractsNotParticipating
        {
            get
            {
                var notParticipatingContracts = new List<PatientParticipationContract>();

                // Together with ContractsParticipating this splits ContractsOnlineState on
                // IsParticipating, so every entry lands in exactly one of the two lists.
                if (ContractsOnlineState.Exists(p => !p.IsParticipating))
                    notParticipatingContracts.AddRange(ContractsOnlineState.FindAll(p => !p.IsParticipating));

                return notParticipatingContracts;
            }
        }

        /// <summary>
        /// Indication that selected patient is enrolled into FaV.
        /// </summary>
        public bool IsParticipatingFaV
        { get { return ContractsParticipating.Exists(p => p.Consultant); } }

        /// <summary>
        /// Indication that selected patient is enrolled into HzV.
        /// </summary>
        public bool IsParticipatingHzV
        { get { return ContractsParticipating.Exists(p => !p.Consultant); } }

        /// <summary>
        /// Helper object.
        /// </summary>
        public string IdentifyingName { get; set; }

        /// <summary>
        /// Indication that a Helper object exists.
        /// </summary>
        public bool SpecialParticipationCheck
        { get { return string.IsNullOrEmpty(IdentifyingName); } }

        /// <summary>
        /// Indication that the contract should be omitted.
        /// </summary>
        public bool NoCheck { get; set; }

        /// <summary>
        /// Indication whether contract participation could not retrieved.
        /// Only set in HausarztContractParticipationMessages.HausarztOnlineCheckFailureMessage.
        /// </summary>
        public bool OnlineCheckFailure { get; set; }

        /// <summary>
        /// Resets constructed object.
        /// </summary>
        public PatientParticipationContractResult()
        {
            // Both lists start empty so the computed properties above can run before any data is
            // added.
            RequestedContracts = new List<string>();
            ContractsOnlineState = new List<PatientParticipationContract>();
        }

        /// <summary>
        /// Indication that contract check needs to be canceled by physician.
        /// State only used in context of HausarztPlus but not in Hausarzt.
        /// </summary>
        public bool CancelAction { get; set; }
    }

    /// <summary>
    /// Reference for a message result.
    /// </summary>
    public class Referenz
    {
        /// <summary>
        /// 1	:	1 - ID.
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 1	:	1 -
        /// </summary>
        public string referenzTyp { get; set; }
    }

    /// <summary>
    /// Represents a message reference.
    /// </summary>
    public class Meldung
    {
        /// <summary>
        /// 1	:	1	-	Dann Text of the message.
        /// </summary>
        public string nachricht { get; set; }

        /// <summary>
        /// 1	:	1	-	System code.
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 1	:	1	-	Vality for Beo.
        /// </summary>
        public string art { get; set; }

        /// <summary>
        /// Property provides more security regarding processing the value - if not defined, return ERROR status.
        /// 1	:	1	-	Casted from Type of message.
        /// </summary>
        public Meldungsart meldungsart
        {
            get
            {
                // This Enum.TryParse overload compares names case-sensitively and also accepts
                // numeric text, including numbers that match no defined member.
                Meldungsart type = Meldungsart.Unbekannt;

                // return ERROR status if it cannot be casted
                if (Enum.TryParse<Meldungsart>(art, out type)) return type;

                return type;
            }
        }

        /// <summary>
        /// 1	:	1	-	Category af the result of the check.
        /// </summary>
        public string kategorie { get; set; }

        /// <summary>
        /// Property provides more security regarding processing the value - if not defined, return ERROR status.
        /// </summary>
        public Meldungskategorie meldungskategorie
        {
            get
            {
                // This parses the same way as meldungsart: names must match case exactly, and
                // numeric text is accepted as well.
                Meldungskategorie type = Meldungskategorie.KeineAngabe;

                // return ERROR status if it cannot be casted
                if (Enum.TryParse<Meldungskategorie>(kategorie, out type)) return type;

                return type;
            }
        }

        /// <summary>
        /// Referenz	0..* : 0..1	References.
        /// </summary>
        public Referenz[] referenzen { get; set; }

        /// <summary>
        /// 1	:	1	Seems not to be used.
        /// </summary>
        public string uebermittlungsStatus { get; set; }
    }

    /// <summary>
    /// Represents base result of any web service request.
    /// </summary>
    public abstract class AbstractResult
    {
        /// <summary>
        /// 0..* : 0..1 - List of messages.
        /// </summary>
        public Meldung[] meldungen { get; set; }

        /// <summary>
        /// 1 : 1 - Result of the WS call (should be "OK") 
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 1	:	1	-	Can be empty in some cases.
        /// </summary>
        public string uebermittlungsStatus { get; set; }

        /// <summary>
        /// Helper property to check status.
        /// If true request was successful.
        /// </summary>
        public bool OK
        {
            get
            {
                // The comparison ignores case, so "OK", "Ok" and "ok" all count as success. OK and
                // Error are not opposites: any other status makes both false.
                return status.ToLower().Equals("ok");
            }
        }

        /// <summary>
        /// Helper property to check status.
        /// If true request was failed.
        /// </summary>
        public bool Error
        {
            get
            {
                // This is true only for the single word "fehlgeschlagen", in any letter case.
                // Other failure wordings leave it false.
                return status.ToLower().Equals("fehlgeschlagen");
            }
        }
    }

    /// <summary>
    /// Represents an entry of a result for a web service request to get the list of
    /// REAs that cause an indication of an regulation based on the multiprescription (Hochverordnung) necessity.
    /// </summary>
    public class IndikatorWirkstoffListeEintrag
    {
        /// <summary>
        /// 1 : 1 - ATC code of an REA that cause an indication of an regulation based on a multiprescription (Hochverordnung) necessity.
        /// </summary>
        public string atcCode { get; set; }

        /// <summary>
        /// 1 : 1 - The REA "is indication" for the diagnosis with the ICD code.
        /// </summary>
        public string diagnoseCode { get; set; }
    }

    /// <summary>
    /// Represents a result for a web service request to get the list of REAs that cause
    /// an indication of an regulation based on the multiprescription (Hochverordnung) necessity.
    /// </summary>
    public class IndikatorWirkstoffListeResult : AbstractResult
    {
        /// <summary>
        /// 0..* : 1 - List of REAs.
        /// </summary>
        public IndikatorWirkstoffListeEintrag[] indikatorWirkstoffListe { get; set; }

        public IndikatorWirkstoffListeResult()
        {
        }
    }

    /// <summary>
    /// Represents a web service request to get the list of REAs that cause an indication
    /// of an regulation based on the multiprescription (Hochverordnung) necessity.
    /// </summary>
    public class IndikatorWirkstoffListeRequest : AbstractRequest
    {
        public IndikatorWirkstoffListeRequest()
        {
        }

        /// <summary>
        /// 0..1 : 1 - Determines the number of the contract to which the request is to be sent.
        /// gets a list of REAs that probably are to be prohibited by the contract or are just to be
        /// treatment reason based documentated (fully depends on the contract used).
        /// </summary>
        public string vertragsIdentifikator { get; set; }
    }
}
