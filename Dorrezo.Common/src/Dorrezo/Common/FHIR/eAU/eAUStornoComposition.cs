/*
 * Builds the cancellation Composition for a certificate as a FHIR XML string. The constructor
 * fixes the cancellation profile, a single form-kind type coding and the title. The caller sets
 * Storno_ref_GUID and the inherited reference properties before calling GetXmlFragment. That
 * method writes the inherited header, then status, type, date, author, title and custodian in FHIR
 * element order. It ends with at most one section pointing at the resource to cancel and returns
 * the buffer read back as text.
 */
using System.IO;
using System.Text;
using System.Xml;

using Dorrezo.Common.FHIR;

using Logger = Dorrezo.Common.Diagnostics;

namespace Dorrezo.Common.FHIR.eAU {
    /// <summary>
    /// Repräsentiert die FHIR-Resource eAU-AU3-Formularkopf (Composition-Resource) zum Stornieren von eAU-Papieren.
    /// </summary>
    public class eAUStornoComposition : Dorrezo.Common.FHIR.DiMus_Common.FHIRComposition {

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public eAUStornoComposition() : base() {

            // Unlike the certificate composition, no certificate-type coding and no check number
            // are involved; the type carries only the cancellation form code.
            this.Meta = new FHIRMeta();
            this.Meta.Profiles = new System.Collections.Generic.List<string>();
            string Version = "1.2";
            this.Meta.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_EAU_Storno_Composition|"+Version);

            /*
                KBV_CS_SFHIR_KBV_FORMULAR_ART
                | Code | Anzeigewert |
                | e013 | Storno eAU  |
            */

            this.Typ = new FHIRCodeableConcept() {
                Name = "type"
            };

            FHIRCoding c = new FHIRCoding() {
                System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_FORMULAR_ART",
                Code = "e013"
            };
            this.Typ.Codings.Add(c);

            this.Title = "Storno eAU";
        }

        /// <summary>
        /// GUID der Ressource, auf die der Section-Eintrag der Stornierung verweist
        /// </summary>
        public string Storno_ref_GUID { get; set; }

        /// <summary>
        /// Generiert eine XML-FHIR-Repräsentation dieser Composition
        /// </summary>
        /// <returns>Die generierte XML-Repräsentation</returns>
        public override string GetXmlFragment() {
            using (MemoryStream ms = new MemoryStream()) {
                // No byte-order mark is written, and the two WriteEndElement calls at the end
                // close what WriteRessourceHeader leaves open.
                XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));

                this.WriteRessourceHeader(ref writer);

                // we always write "final" on status!
                writer.WriteStartElement("status");
                    writer.WriteAttributeString("value", "final");
                writer.WriteEndElement();

                string typeFragment = this.Typ.GetXmlFragment();
                if (!string.IsNullOrEmpty(typeFragment) == true) {
                    writer.WriteRaw(typeFragment);
                }

                // Only the day part of Datum is written; without a value the date element is
                // omitted.
                if (this.Datum.HasValue == true) {
                    writer.WriteStartElement("date");
                        writer.WriteAttributeString("value", this.Datum.Value.ToString("yyyy-MM-dd"));
                    writer.WriteEndElement();
                }

                // The author carries both a reference and the fixed type Practitioner, and is
                // skipped when no GUID is set.
                if (!string.IsNullOrEmpty(this.Practitioner_ref_GUID) == true) {
                    writer.WriteStartElement("author");
                        writer.WriteStartElement("reference");
                            writer.WriteAttributeString("value", "urn:uuid:"+this.Practitioner_ref_GUID);
                        writer.WriteEndElement();
                        writer.WriteStartElement("type");
                            writer.WriteAttributeString("value", "Practitioner");
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                // The title set in the constructor is written without a presence check.
                writer.WriteStartElement("title");
                    writer.WriteAttributeString("value", this.Title);
                writer.WriteEndElement();

                // The custodian is optional and, like all references here, gets the urn:uuid:
                // prefix.
                if(!string.IsNullOrEmpty(this.Custodian_ref_GUID) == true) {
                    writer.WriteStartElement("custodian");
                        writer.WriteStartElement("reference");
                            writer.WriteAttributeString("value", "urn:uuid:"+this.Custodian_ref_GUID);
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                #region section

                // The cancellation section has no code element, only an entry whose reference is
                // the GUID prefixed with urn:uuid:. Without a GUID no section is written at all.
                if (string.IsNullOrEmpty(this.Storno_ref_GUID) == false) {
                    writer.WriteStartElement("section");
                        writer.WriteStartElement("entry");
                            writer.WriteStartElement("reference");
                                writer.WriteAttributeString("value", "urn:uuid:"+this.Storno_ref_GUID);
                            writer.WriteEndElement();
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }
 
                #endregion

                writer.WriteEndElement();
                writer.WriteEndElement();

                // Flushing before the rewind makes the buffered XML visible to the reader, which
                // then reads from position 0.
                writer.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader r = new StreamReader(ms);
                return r.ReadToEnd();
            }
        }

        private void WriteSection(ref XmlTextWriter writer, FHIRCoding coding, string referenceGuid) {
            writer.WriteStartElement("section");

                string codingFragment = coding.GetXmlFragment();
                if (!string.IsNullOrEmpty(codingFragment) == true) {
                    writer.WriteRaw(codingFragment);
                }

                writer.WriteStartElement("entry");
                    writer.WriteStartElement("reference");
                        writer.WriteAttributeString("value", referenceGuid);
                    writer.WriteEndElement();
                writer.WriteEndElement();

            writer.WriteEndElement();
        }

    }
}
