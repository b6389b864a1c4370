using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest

{
    /// <summary>
    /// Status of a process together with its time windows and the documents it contains.
    /// </summary>
    public class ErmittleVorgangStatusResult : TransferResult
    {
	    public ErmittleVorgangStatusResult() { }

	    /// <summary>
	    /// Eindeutige Referenz auf die verwendete Vorlagenstruktur.
	    /// </summary>
	    public string vorgangsvorlagenidentifikator { get; set; }

	    /// <summary>
	    /// Eindeutige Referenz technisch definierten Typ,
	    /// der ausschließlich intern dazu dient, die Art und Zusammensetzung der Dokumente in einem Vorgang eindeutig
	    /// zu definieren.
	    /// </summary>
	    public string vorgangstyp { get; set; }

	    /// <summary>
	    /// String, welcher im PVS/Front-End als Anzeigename angezeigt werden kann, um den Vorgang bzw. die Vorlage beim Anwender
	    /// zu benennen.
	    /// </summary>
	    public string anzeigename { get; set; }

	    /// <summary>
	    /// Angabe, in welchem Status sich der Vorgang aktuell befindet.
	    /// </summary>
	    public string vorgangsstatus { get; set; }

	    /// <summary>
	    /// Angabe zum Zeitpunkt, ab welchem der Vorgang nicht mehr den Status "angelegt" aufweist und bis zu dem der Vorgang
	    /// den Status "angenommen" erhalten muss, sonst verfällt der Bearbeitungsauftrag.
	    /// </summary>
	    public DateTime bearbeitungszeitraumVon { get; set; }

	    /// <summary>
	    /// Angabe zum Zeitpunkt, bis zu dem der Vorgang den Status "angenommen" erhalten muss, sonst verfällt der Bearbeitungsauftrag.
	    /// </summary>
	    public DateTime bearbeitungszeitraumBis { get; set; }

	    /// <summary>
	    /// Angabe zum Zeitpunkt, ab welchem der Vorgang angenommen bzw. gestartet werden kann.
	    /// </summary>
	    public DateTime annahmezeitraumVon { get; set; }

	    /// <summary>
	    /// Angabe zum Zeitpunkt, bis wann der Vorgang angenommen bzw. gestartet werden kann.
	    /// </summary>
	    public DateTime annahmezeitraumBis { get; set; }

	    /// <summary>
	    /// Angabe zur Mindestsignaturebene der Dokumente einer Vorgangsvorlage. Die Mindestsignaturebene
	    /// gibt an, ab welchem Zertifikat es keiner zusätzlichen Unterschrift eines
	    /// zweiten Zertifikats bedarf.
	    /// </summary>
	    public string mindestsignaturebene { get; set; }

	    /// <summary>
	    /// Angabe, in welcher Form der zusätzliche Unterschriftenleistung durch Zertifikatsarten,
	    /// die unterhalb der Mindestsignaturebene sind, stattfindet.
	    /// </summary>
	    public string unterschriftenleistung { get; set; }


	    /// <summary>
	    /// (Attribut) Referenz auf ein einzelnes zugelassenes Dokument einer Vorgangsstruktur.
	    /// </summary>
	    public Dokumente[] dokumente { get; set; }

        /// <summary>
        /// Hilfsmethode zur Ermittlung der DETEDokumente
        /// </summary>
        public ContractManagement.DETEDocument[] GetDETEDocuments(Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract icc, string eventTemplateId)
        {
            // A missing document list gives an empty array instead of null, so callers can loop
            // without a null check.
            if (dokumente == null)
                return new ContractManagement.DETEDocument[] { };

            // Copies each document one to one; the copy is then changed in place by the template
            // data below.
            var result = dokumente.Select(d => new ContractManagement.DETEDocument
            {
                dokumentenvorlagenidentifikator = d.dokumentenvorlagenidentifikator,
                dokumentenvorlagenversion = d.dokumentenvorlagenversion,
                bezeichnung = d.bezeichnung,
                anzeigename = d.anzeigename,
                unterschriftspflicht = d.unterschriftspflicht,
                dokumententyp = d.dokumententyp,
                anzeigepflicht = d.anzeigepflicht,
                anzeigezeitpunkt = d.anzeigezeitpunkt,
                unterschriftenleistung = d.unterschriftenleistung,
                istPrimaerdokument = d.istPrimaerdokument,
                archivPdfPflichtig = d.archivPdfPflichtig,
                inhaltQuestionnaire = d.inhaltQuestionnaire,
                inhaltQuestionnaireResponse = d.inhaltQuestionnaireResponse,
                inhaltPdf = d.inhaltPdf,
                inhaltPdfResponse = d.inhaltPdfResponse,
                signaturdatum = d.signaturdatum,
                istUnterschrieben = d.istUnterschrieben,
                patienteneingaben = d.patienteneingaben
            }).ToArray();

            // Without a contract, the values are kept exactly as the service sent them.
            if(icc != null)
            {
                // Each document gets overridden by the contract's own template values where it can
                // be matched.
                foreach (var dd in result)
                {
                    // This lookup does not depend on the loop, so it runs again for every
                    // document. If the template id is not found, ev is null and nothing is
                    // changed.
                    var ev = icc.EventTemplates.Find(p => p.Id == eventTemplateId);
                    var dv = icc.DocumentTemplates.Find(p => p.Id == dd.dokumentenvorlagenidentifikator);

                    // A document is overridden only when both the event template and the document
                    // template are known.
                    if(ev != null && dv != null)
                    {
                        var assembly = ev.Assemblies.Find(p => p.DocumentTemplateId == dd.dokumentenvorlagenidentifikator);

                        // It also needs an assembly that links the document template to the event
                        // template; otherwise the values from the service stay.
                        if(assembly != null)
                        {
                            // The contract values take precedence over the service values for
                            // type, name, display, archiving, primary flag and sign type.
                            dd.dokumententyp = dv.DocumentTemplateType;
                            dd.anzeigename = assembly.DisplayName;
                            dd.anzeigepflicht = assembly.HasToBeShown;
                            dd.archivPdfPflichtig = dv.HasToBeArchievedAsPDF;
                            dd.istPrimaerdokument = assembly.IsPrimary;
                            dd.unterschriftspflicht = assembly.SignType;
                        }
                    }
                }
            }
            // Has one entry per document and keeps the order the service sent them in.
            return result;
        }

    }


    /// <summary>
    /// One document of a process; the content fields may each be null, depending on the document
    /// type.
    /// </summary>
    public class Dokumente
    {
	    /// <summary>
	    /// Eindeutige Referenz auf die entsprechende Dokumentenvorlage, die einen logischen Container für festgelegte Dokumente repräsentiert.
	    /// </summary>
	    public string dokumentenvorlagenidentifikator { get; set; }

	    /// <summary>
	    /// Interne Versionsnummer der Dokumentenvorlage.
	    /// </summary>
	    public int dokumentenvorlagenversion { get; set; }

	    /// <summary>
	    /// Technische Beschreibung der Dokumentenvorlage.
	    /// </summary>
	    public string bezeichnung { get; set; }

	    /// <summary>
	    /// Optionale Angabe, um dieses Dokument im vom Anwender zu verwendenden Arzt-Informationssystem anzuzeigen.
	    /// </summary>
	    public string anzeigename { get; set; }

	    /// <summary>
	    /// Angabe, welcher Unterschriftstyp erforderlich ist, um das Dokument rechtsgültig zu signieren:
	    ///
	    /// optional:	Unterschrift freiwillig
	    /// ESignable:	Unterschrift erforderlich (Zielzertifikat ist im DVDM hinterlegt)
	    /// EHealthCard: Unterschrift erforderlich, Patient mit eGK anwesend
	    /// </summary>
	    public string unterschriftspflicht { get; set; }

	    /// <summary>
	    /// Angabe, um welchen Typ des Formulars es sich hierbei handelt:
	    ///
	    /// Document:	unstrukturiertes, nicht dynamisches Formular ohne interaktive Felder (vom Patienten nur zu unterschreiben)
	    /// Form:	interaktives Formular mit kodierten Eingabefeldern, welche in den auszugebenden Dokumenten (Rezept, Überweisung, ...) übernommen werden. Der Rest ist statisch.
	    /// Questionnaire:	vollständig interaktives Formular, basierend auf strukturierter XML-Datei nach FHIR-Standard
	    /// ConsentFormBlank:	Schriftstück ohne einwilligungsabhängige Inhalte (Problematik: Format ist dasselbe wie bei “Document”, die Kodierung ist aber anders)
	    /// ConsentFormFilled:	Schriftstück mit einwilligungsabhängigen Inhalten (Problematik: Format ist dasselbe wie bei “Document”, die Kodierung ist aber anders).
	    /// ConsentQuestionnaire:	vollständig interaktives Einwilligungserklärungsformular, basierend auf strukturierter XML-Datei nach FHIR-Standard
	    /// </summary>
	    public string dokumententyp { get; set; }

	    /// <summary>
	    /// Angabe, ob das Anzeigen dieses Dokuments verpflichtend ist.
	    /// </summary>
	    public bool anzeigepflicht { get; set; }

	    /// <summary>
	    /// Angabe, zu welchem Zeitpunkt das Anzeigen dieses Dokuments (als pdf) verpflichtend ist:
	    ///
	    /// vorSignatur: vor den Unterschriften
	    /// nachSignatur: nach den Unterschriften
	    /// </summary>
	    public string anzeigezeitpunkt { get; set; }

	    /// <summary>
	    /// Optionale Angabe, die beschreibt, wie die Mindestsignaturebene (siehe Vorlagenstruktur) geleistet wird:
	    ///
	    /// durchgeführt: Benötigtes Zertifikat ist durchgeführt
	    /// stattfinden: Es werden mehrere Zertifikate kombiniert, um die Mindestsignaturebene zu leisten.
	    /// </summary>
	    public string unterschriftenleistung { get; set; }

	    /// <summary>
	    /// Angabe, ob dieses Dokument das Primärdokument eines Vorgangs ist (also das Apothekenrezept oder die Überweisung
	    /// selbst).
	    /// </summary>
	    public bool istPrimaerdokument { get; set; }

	    /// <summary>
	    /// Angabe, ob dieses Dokument zwingend extern archiviert werden muss.
	    /// </summary>
	    public bool archivPdfPflichtig { get; set; }

	    /// <summary>
	    /// Ausgefülltes Questionnaire unsigned nach FHIR-Standard.
	    /// </summary>
	    public string inhaltQuestionnaire { get; set; }
	    /// <summary>
	    /// QuestionnaireResponse nach FHIR-Standard
	    /// </summary>
	    public string inhaltQuestionnaireResponse { get; set; }

	    /// <summary>
	    /// Unterschriebenes Dokument z.B. für Archvio Wird
	    /// archivPdfPflichtig auf true gesetzt, so ist das Element zwingend
	    /// vorhanden.
	    /// </summary>
	    public string inhaltPdf { get; set; }

	    /// <summary>
	    /// Das unsignierte Dokument wird für die elektronische Signatur benötigt.
	    /// </summary>
	    public string inhaltPdfResponse { get; set; }

	    /// <summary>
	    /// Zeitstempel zum Zeitpunkt der Unterschriftsleistung zur revisionssicheren Dokumentation.
	    /// Nur sinnvoll, wenn istUnterschrieben true ist.
	    /// </summary>
	    public DateTime signaturdatum { get; set; }

	    /// <summary>
	    /// Ist das Dokument bereits signiert, befindet es sich im unterschiebenen PDF.
	    /// </summary>
	    public bool istUnterschrieben { get; set; }

		/// <summary>
		/// CDA-Dokument für den Patienten mit dessen Eingaben aus der DMP-App
		/// </summary>
	    public string patienteneingaben { get; set; }

	}
}
