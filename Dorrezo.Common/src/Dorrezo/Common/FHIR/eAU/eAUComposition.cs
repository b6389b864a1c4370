/*
 * Builds the header Composition of an incapacity-for-work certificate as a FHIR XML string. The
 * constructor fixes the profile, the two-coding type and the title. Callers then fill the
 * reference GUID properties and call GetXmlFragment. That method writes into a writer over a
 * memory stream: first the inherited resource header, then the elements in FHIR Composition
 * element order, then one section per referenced resource through WriteSection, and finally it
 * reads the bytes back as a string. Each call rebuilds the XML from the current property values,
 * so nothing is cached between calls.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using Dorrezo.Common.FHIR;
using Dorrezo.Common.Util;

using Logger = Dorrezo.Common.Diagnostics;

namespace Dorrezo.Common.FHIR.eAU {
    /// <summary>
    /// Repräsentiert die FHIR-Ressource eAU-AU3-Formularkopf (Composition-Ressource)
    /// </summary>
    public class eAUComposition : Dorrezo.Common.FHIR.DiMus_Common.FHIRComposition {
        /// <summary>
        /// Read only in the constructor, where it becomes the type coding; the coding is built once
        /// there, so the output depends on the value passed at construction.
        /// </summary>
        private AUTypus _auTyp = AUTypus.Undefined;
        /// <summary>
        /// When null or empty, GetXmlFragment leaves out the Device author entry that carries this
        /// number as an identifier.
        /// </summary>
        private string _diMusPruefnummer = null;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        /// <param name="auTyp">Typus der Arbeitsunfähigkeitsbescheinigung</param>
        /// <param name="DiMusPruefnummer">Prüfnummer des ausgebenden DiMus-Programmes</param>
        public eAUComposition(AUTypus auTyp, string DiMusPruefnummer) : base() {
            this._auTyp = auTyp;
            this._diMusPruefnummer = DiMusPruefnummer;

            // The profile entry joins the profile URL and the version with a vertical bar, so
            // changing the version only means changing the local string.
            this.Meta = new FHIRMeta();
            this.Meta.Profiles = new System.Collections.Generic.List<string>();
            string Version = "1.2";
            this.Meta.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_EAU_Composition|"+Version);

            // The type holds two codings in this order: the certificate type from the constructor
            // argument, then the fixed form-kind code.
            this.Typ = new FHIRCodeableConcept() {
                Name = "type"
            };

            // ToString on the enum yields the member name, not its number, so the code-system
            // codes must equal the member names exactly and renaming a member changes the emitted
            // code.
            FHIRCoding c = new FHIRCoding() {
                System = "https://fhir.kbv.de/CodeSystem/KBV_CS_EAU_AU_Type",
                Code = this._auTyp.ToString()
            };
            this.Typ.Codings.Add(c);

            FHIRCoding c2 = new FHIRCoding() {
                System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_FORMULAR_ART",
                Code = "e010"
            };
            this.Typ.Codings.Add(c2);

            // GetXmlFragment writes this title without a presence check.
            this.Title = "Arbeitsunfähigkeit";
            
        }

        /// <summary>
        /// Statuskennzeichen, nach Nr.14.4 des Technischen Umsetzungsleitfadens des Spitzenverbandes Bund der Krankenkassen.
        /// </summary>
        public string VS_StatusKennzeichen { get; set; }

        /// <summary>
        /// GUID für die Condition-FHIR-Resource
        /// </summary>
        public List<string> ICD_ref_GUIDs { get; set; }

        /// <summary>
        /// GUID für die Condition-FHIR-Resource der AU
        /// </summary>
        public string AU_ref_GUID { get; set; }

        /// <summary>
        /// GUID für die Condition-FHIR-Ressource des Freitexts der Diagnose
        /// </summary>
        public string ICDText_ref_GUID { get; set; }

        /// <summary>
        /// GUID für die Coverage-FHIR-Ressource des Kostenträgers
        /// </summary>
        public string KVV_ref_GUID { get; set; }

        /// <summary>
        /// GUID für die ServiceRequest-FHIR-Ressource des Weite-Schritte-Eintrags
        /// </summary>
        public List<string> WeitereSchritte_ref_GUIDs { get; set; }

        /// <summary>
        /// GUID für die PractitionerRole-FHIR-Ressource des ausstellenden Praktizierenden
        /// </summary>
        public string ASV_Ausuebung_ref_GUID { get; set; }

        /// <summary>
        /// Generiert eine XML-FHIR-Repräsentation dieser Composition
        /// </summary>
        /// <returns>Die generierte XML-Repräsentation</returns>
        public override string GetXmlFragment() {
            using (MemoryStream ms = new MemoryStream()) {
                // UTF8Encoding(false) writes no byte-order mark into the stream.
                XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));

                // Writes the shared resource header and opens the outer elements; the two
                // WriteEndElement calls at the end of the method rely on this leaving exactly
                // those elements open.
                this.WriteRessourceHeader(ref writer);

                #region extensions 

                // The legal-basis extension is written only when a status flag is set. It comes
                // before status because FHIR XML fixes the element order.
                if(string.IsNullOrEmpty(this.VS_StatusKennzeichen) == false) {
                    FHIRExtension ext = new FHIRExtension();
                    ext.Url = new System.Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_FOR_Legal_basis");
                    ext.ValueCoding = new FHIRCoding() {
                        System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_STATUSKENNZEICHEN",
                        Code = this.VS_StatusKennzeichen
                    };

                    string extFragment = ext.GetXmlFragment();
                    // WriteRaw inserts the fragment unescaped, so each fragment must already be
                    // well-formed XML; an empty fragment is skipped.
                    if(string.IsNullOrEmpty(extFragment) == false) {
                        writer.WriteRaw(extFragment);
                    }
                }

                #endregion

                // we always write "final" on status!
                writer.WriteStartElement("status");
                    writer.WriteAttributeString("value", "final");
                writer.WriteEndElement();

                string typeFragment = this.Typ.GetXmlFragment();
                if(!string.IsNullOrEmpty(typeFragment) == true) {
                    writer.WriteRaw(typeFragment);
                }

                // Every reference below is written as urn:uuid: followed by the GUID, so a GUID
                // "abc" becomes "urn:uuid:abc"; the properties must therefore hold the bare value
                // without that prefix.
                if(!string.IsNullOrEmpty(this.Subject_ref_GUID) == true) {
                    writer.WriteStartElement("subject");
                        writer.WriteStartElement("reference");
                            writer.WriteAttributeString("value", "urn:uuid:"+this.Subject_ref_GUID);
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                // Only the calendar day is written; the format drops any time of day held in
                // Datum.
                if(this.Datum.HasValue == true) {
                    writer.WriteStartElement("date");
                        writer.WriteAttributeString("value", this.Datum.Value.ToString("yyyy-MM-dd"));
                    writer.WriteEndElement();
                }

                // Up to two author entries follow. The first is the person, by reference and with
                // type Practitioner. The second is the issuing software as a Device, identified by
                // its check number instead of a reference.
                if(!string.IsNullOrEmpty(this.Practitioner_ref_GUID) == true) {
                    writer.WriteStartElement("author");
                        writer.WriteStartElement("reference");
                            writer.WriteAttributeString("value", "urn:uuid:"+this.Practitioner_ref_GUID);
                        writer.WriteEndElement();
                        writer.WriteStartElement("type");
                            writer.WriteAttributeString("value", "Practitioner");
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                // pruefnummer

                if (string.IsNullOrEmpty(this._diMusPruefnummer) == false) {
                    writer.WriteStartElement("author");
                        writer.WriteStartElement("type");
                            writer.WriteAttributeString("value", "Device");
                        writer.WriteEndElement();

                        FHIRIdentifier ident = new FHIRIdentifier() {
                            System = "https://fhir.kbv.de/NamingSystem/KBV_NS_FOR_Pruefnummer",
                            Value = this._diMusPruefnummer
                        };

                        string FragmentContent = ident.GetXmlFragment();
                        if (!string.IsNullOrEmpty(FragmentContent) == true) {
                            writer.WriteRaw(FragmentContent);
                        }
                    writer.WriteEndElement();
                }

                writer.WriteStartElement("title");
                writer.WriteAttributeString("value", this.Title);
                writer.WriteEndElement();

                // The attester with mode legal is written only when an attesting practitioner GUID
                // is set; it sits between title and custodian as the element order requires.
                if (!string.IsNullOrEmpty(this.AttestingPractitioner_ref_GUID) == true) {
                    writer.WriteStartElement("attester");
                        writer.WriteStartElement("mode");
                            writer.WriteAttributeString("value", "legal");
                        writer.WriteEndElement();
                        writer.WriteStartElement("party");
                            writer.WriteStartElement("reference");
                                writer.WriteAttributeString("value", "urn:uuid:"+this.AttestingPractitioner_ref_GUID);
                            writer.WriteEndElement();
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(this.Custodian_ref_GUID) == true) {
                    writer.WriteStartElement("custodian");
                        writer.WriteStartElement("reference");
                            writer.WriteAttributeString("value", "urn:uuid:"+this.Custodian_ref_GUID);
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                #region section

                /*
                    | Code                 | Verweist auf     |
                    | AU_Condition         | Condition        |
                    | ICD                  | Condition        |
                    | Coverage             | Coverage         |
                    | AU_weiter            | ServiceRequest   |
                    | FOR_PractitionerRole | PractitionerRole |
                    | ICD_Text             | Condition        |
                */
                string u = "https://fhir.kbv.de/CodeSystem/KBV_CS_FOR_Section_Type";

                // AU
                if(!string.IsNullOrEmpty(this.AU_ref_GUID) == true) {
                    // Sections follow in a fixed order: AU condition, ICD conditions, coverage,
                    // further steps, practitioner role and diagnosis free text. An empty reference
                    // is skipped without leaving an empty section.
                    FHIRCoding AU_CC = new FHIRCoding() {
                        System = u,
                        Code = "AU_Condition",
                    };

                    WriteSection(ref writer, AU_CC, this.AU_ref_GUID, "Condition");
                }

                // ICDs 
                if (!this.ICD_ref_GUIDs.IsNullOrEmpty()) {
                    // All ICD sections share one coding object, since WriteSection only reads it.
                    // Three GUIDs yield three separate ICD sections, not one section with three
                    // entries.
                    FHIRCoding ICD_CC = new FHIRCoding() {
                        System = u, 
                        Code = "ICD",
                    };

                    foreach (string guid in this.ICD_ref_GUIDs) {
                        WriteSection(ref writer, ICD_CC, guid, "Condition");
                    }
                }

                // KVV
                if (!string.IsNullOrEmpty(this.KVV_ref_GUID) == true) {
                    FHIRCoding CV_CC = new FHIRCoding() {
                        System = u, 
                        Code = "Coverage",
                    };

                    WriteSection(ref writer, CV_CC, this.KVV_ref_GUID, "Coverage");
                }

                // Weitere Schritte
                if (!this.WeitereSchritte_ref_GUIDs.IsNullOrEmpty()) {
                    foreach (string guid in this.WeitereSchritte_ref_GUIDs) {
                        // A new coding is created for each GUID here; the output is the same as
                        // with a shared one, one AU_weiter section per entry.
                        FHIRCoding WS_CC = new FHIRCoding() {
                            System = u,
                            Code = "AU_weiter",
                        };

                        WriteSection(ref writer, WS_CC, guid, "ServiceRequest");
                    }
                }

                if (!string.IsNullOrEmpty(this.ASV_Ausuebung_ref_GUID) == true) {
                    FHIRCoding PR_CC = new FHIRCoding() {
                        System = u,
                        Code = "FOR_PractitionerRole",
                    };

                    WriteSection(ref writer, PR_CC, this.ASV_Ausuebung_ref_GUID, "PractitionerRole");
                }

                // ICD-Freitext
                if(!string.IsNullOrEmpty(this.ICDText_ref_GUID) == true) {
                    FHIRCoding txt = new FHIRCoding() {
                        System = u,
                        Code = "ICD_Text"
                    };

                    WriteSection(ref writer, txt, this.ICDText_ref_GUID, "Condition");
                }

                #endregion

                writer.WriteEndElement();
                writer.WriteEndElement();

                // Flush pushes buffered output into the stream before the rewind. Without it the
                // read could miss the tail, and without the Seek the reader would start at the end
                // and return an empty string.
                writer.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader r = new StreamReader(ms);
                return r.ReadToEnd();
            }
        }

        /// <summary>
        /// Writes one section: a code element wrapping the raw coding fragment, then an entry whose
        /// reference points to the given GUID with the urn:uuid: prefix. For GUID "abc" the entry
        /// holds the reference value "urn:uuid:abc".
        /// </summary>
        private void WriteSection(ref XmlTextWriter writer, FHIRCoding coding, string referenceGuid, string ressourceNameReference) {
            writer.WriteStartElement("section");

                writer.WriteStartElement("code");
                    string codingFragment = coding.GetXmlFragment();
                    if(!string.IsNullOrEmpty(codingFragment) == true) {
                        writer.WriteRaw(codingFragment);
                    }
                writer.WriteEndElement();

                writer.WriteStartElement("entry");
                    writer.WriteStartElement("reference");
                        writer.WriteAttributeString("value", "urn:uuid:" + referenceGuid);
                    writer.WriteEndElement();
                writer.WriteEndElement();

            writer.WriteEndElement();
        }
    }
}
