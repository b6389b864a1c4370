/*
 * Turns a prescription's fields into FHIR MedicationRequest XML, and wraps an already signed
 * prescription into a Parameters request body. eRPMedicationRequest collects flags, accident data,
 * multiple-prescription data and GUID references to other resources. Its GetXmlFragment writes
 * them after the inherited resource header in the order FHIR requires: extensions first, then
 * status and intent, references, dosage, dispense request and substitution. Nested parts come from
 * FHIRExtension, FHIRCoding, FHIRPeriod and FHIRIdentifier fragments inserted raw, and the result
 * is read back from a memory stream. eRPSignedPrescriptionParameters takes the signed bytes and
 * emits them as a single Binary parameter inside a parameter collection.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

using Dorrezo.Common.FHIR;
using Logger = Dorrezo.Common.Diagnostics;

namespace Dorrezo.Common.FHIR.eRP {
    /// <summary>
    /// Repräsentiert die FHIR-Ressource eERP-Verordnung
    /// </summary>
    public class eRPMedicationRequest : FHIRResource {

        /// <summary>
        /// Standardkonstruktor. 
        /// </summary>
        /// <param name="ausstellungsdatum"></param>
        public eRPMedicationRequest(DateTime? ausstellungsdatum) : base() {
            // Each instance gets a fresh random id at construction, so two requests built from the
            // same data still differ in id.
            this.Id = Guid.NewGuid().ToString();

            this.Resourcename = "MedicationRequest";

            // The profile entry joins the profile URL and version with a vertical bar.
            this.Meta = new FHIRMeta();
            this.Meta.Profiles = new System.Collections.Generic.List<string>();
            string Version = "1.3";
            this.Meta.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_ERP_Prescription|"+Version);

            // The defaults give status active and intent order. Both are written as lowercased
            // enum names, and setting either to undefined drops its element.
            this.RequestStatus = MedicationRequestStatus.active;
            this.RequestIntent = MedicationRequestIntent.order;
            // Without an issue date the property stays null and authoredOn is left out of the XML.
            if(ausstellungsdatum.HasValue == true) {
                this.Ausstellungsdatum = ausstellungsdatum.Value;
            }
            // The value undefined suppresses the co-payment extension entirely.
            this.Zuzahlung = Zuzahlungsstatus.undefined;
        }

        /// <summary>
        /// Gibt den Zuzahlungsstatus der eERP-Verordnung an
        /// </summary>
        public Zuzahlungsstatus Zuzahlung { get; set; }

        /// <summary>
        /// Gibt an, ob die eERP-Verordnung für Arzneimittel ist, für die der Arzt im Rahmen des Notdienstes tätig wird
        /// </summary>
        public bool Noctu { get; set; }

        /// <summary>
        /// Gibt an, ob die eERP-Verordnung unter das BVG unterliegt
        /// </summary>
        public bool BVG { get; set; }

        /// <summary>
        /// Gibt das Unfallkennzeichen der eERP-Verordnung an
        /// </summary>
        public Accident_Type Unfallkennzeichen { get; set; }

        /// <summary>
        /// Gibt die Firma an, bei der es sich um einen Arbeitsunfall handelt (nur bei Unfallkennzeichen = Arbeitsunfall)
        /// </summary>
        public string Unfallbetrieb { get; set; }

        /// <summary>
        /// Gibt das Datum eines Unfalls an (nur bei Unfallkennzeichen = Arbeitsunfall oder = Unfall)
        /// </summary>
        public DateTime? Unfalltag { get; set; }

        /// <summary>
        /// Gibt an, ob die eERP-Verordnung Teil einer Mehrfachverordnung ist
        /// </summary>
        public bool Mehrfachverordnung { get; set; }

        /// <summary>
        /// GUID für die Mehrfachverordnung
        /// </summary>
        public string MehrfachverordnungID { get; set; }

        /// <summary>
        /// Aktuelle Nummer dieser Verordnung bei der Mehrfachverordnung
        /// </summary>
        public int MehrfachVOZaehler { get; set; }

        /// <summary>
        /// Gesamtanzahl der Verordnungen bei der Mehrfachverordnung
        /// </summary>
        public int MehrfachVOLength { get; set; }

        /// <summary>
        /// Verordnung ist i.d.R. erst ab diesem Zeitpunkt einlösbar (Mehrfachverordnung)
        /// </summary>
        public System.Nullable<DateTime> MehrfachVOEinloesbarAb { get; set; }

        /// <summary>
        /// Verordnung ist i.d.R. bis zu diesem Zeitpunkt einlösbar (Mehrfachverordnung)
        /// </summary>
        public System.Nullable<DateTime> MehrfachVOEinloesbarBis { get; set; }

        /// <summary>
        /// Gibt den Status der eERP-Verordnung an
        /// </summary>
        public MedicationRequestStatus RequestStatus { get; set; }

        /// <summary>
        /// Gibt die Absicht (Intent) der eERP-Verordnung an
        /// </summary>
        public MedicationRequestIntent RequestIntent { get; set; }

        /// <summary>
        /// GUID der dazugehörigen FHIR-Ressource Medication
        /// </summary>
        public string Medication_ref_GUID { get; set; }

        /// <summary>
        /// GUID der dazugehörigen FHIR-Ressource Patient
        /// </summary>
        public string Patient_ref_GUID { get; set; }

        /// <summary>
        /// GUID der dazugehörigen FHIR-Ressource Practitioner
        /// </summary>
        public string Practitioner_ref_GUID { get; set; }

        /// <summary>
        /// GUID der dazugehörigen FHIR-Ressource Coverage
        /// </summary>
        public string KVV_ref_GUID { get; set; }

        /// <summary>
        /// Ausstellungsdatum der eERP-Verordnung
        /// </summary>
        public DateTime? Ausstellungsdatum { get; set; }

        /// <summary>
        /// Hinweis für die Abgabe aus der eERP-Verordnung
        /// </summary>
        public string Abgabehinweis { get; set; }

        /// <summary>
        /// Gibt die genaue Dosierung der eERP-Verordnung an
        /// </summary>
        public FHIRDosage DosageInstruction { get; set; }

        /// <summary>
        /// Gibt die Abgabebedingungen, die der Arzt für diese eERP-Verordnung angegeben hat, an
        /// </summary>
        public FHIRDispenseRequest DispenseRequest { get; set; }

        /// <summary>
        /// Gibt an, ob der Austausch des Wirkstoffs bei der eERP-Verordnung erlaubt ist
        /// </summary>
        public bool AutIdemErlaubt { get; set; }

        /// <summary>
        /// Generiert das XML-Fragment der eERP-Verordnung
        /// </summary>
        /// <returns>Das generierte XML-Fragment</returns>
        public override string GetXmlFragment() {
            using (MemoryStream ms = new MemoryStream()) {
                // The writer emits no byte-order mark. WriteRessourceHeader opens the outer
                // elements, and the two WriteEndElement calls at the end close them.
                XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));
                
                this.WriteRessourceHeader(ref writer);

                #region extension start

                // The co-payment code is the enum's integer value as text, so a member with value
                // 1 is written as code "1"; the enum numbers must therefore match the code system.
                if(this.Zuzahlung != Zuzahlungsstatus.undefined) {
                    FHIRCoding c = new FHIRCoding() {
                        System = "https://fhir.kbv.de/CodeSystem/KBV_CS_FOR_StatusCoPayment",
                        Code = ((int)this.Zuzahlung).ToString()
                    };

                    FHIRExtension e = new FHIRExtension() {
                        Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_FOR_StatusCoPayment"),
                        ValueCoding = c
                    };

                    string ExtFragment = e.GetXmlFragment();
                    if(!string.IsNullOrEmpty(ExtFragment) == true) {
                        writer.WriteRaw(ExtFragment);
                    }
                }

                // The emergency-fee flag is always written, even when false. bool.ToString gives
                // "True" or "False", and ToLower turns that into the "true"/"false" form that XML
                // booleans require.
                FHIRExtension noctuFHIR = new FHIRExtension() {
                    Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_EmergencyServicesFee"),
                    ExtensionValue = this.Noctu.ToString().ToLower(),
                    ExtensionValueType = "Boolean"
                };

                string NoctuFragment = noctuFHIR.GetXmlFragment();
                if(!string.IsNullOrEmpty(NoctuFragment) == true) {
                    writer.WriteRaw(NoctuFragment);
                }

                // The BVG flag follows the same pattern: always present, as lowercased boolean
                // text.
                FHIRExtension bvgFHIR = new FHIRExtension() {
                    Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_FOR_SER"),
                    ExtensionValue = this.BVG.ToString().ToLower(),
                    ExtensionValueType = "Boolean"
                };

                string BVGFragment = bvgFHIR.GetXmlFragment();
                if(!string.IsNullOrEmpty(BVGFragment) == true) {
                    writer.WriteRaw(BVGFragment);
                }

                // manual unfallkennzeichen extension
                if(this.Unfallkennzeichen != Accident_Type.undefined) {
                    // The accident extension is opened by hand because it contains nested
                    // sub-extensions. The accident kind, date and company are written inside it,
                    // and the element is closed at the end of this block.
                    writer.WriteStartElement("extension");
                        writer.WriteAttributeString("url", "https://fhir.kbv.de/StructureDefinition/KBV_EX_FOR_Accident");

                        // As with co-payment, the enum's integer value becomes the code.
                        FHIRCoding unfall = new FHIRCoding() {
                            System = "https://fhir.kbv.de/CodeSystem/KBV_CS_FOR_Ursache_Type",
                            Code = ((int)this.Unfallkennzeichen).ToString()
                        };

                        FHIRExtension unfallFHIR = new FHIRExtension() {
                            PseudoURI = "Unfallkennzeichen",
                            ValueCoding = unfall
                        };

                        string unfallFHIRFragment = unfallFHIR.GetXmlFragment();
                        if(!string.IsNullOrEmpty(unfallFHIRFragment) == true) {
                            writer.WriteRaw(unfallFHIRFragment);
                        }

                        // Date and company apply only to some accident kinds. The date is written
                        // for Arbeitsunfall and Unfall when set; the company only for
                        // Arbeitsunfall and only when non-empty. For Unfall with Unfallbetrieb
                        // filled in, the company is not written.
                        if(this.Unfallkennzeichen == Accident_Type.Arbeitsunfall || this.Unfallkennzeichen == Accident_Type.Unfall) {
                            if(this.Unfalltag.HasValue == true) {
                                FHIRExtension unfalltagFHIR = new FHIRExtension() {
                                    PseudoURI = "Unfalltag",
                                    ExtensionValue = this.Unfalltag.Value.ToString("yyyy-MM-dd"),
                                    ExtensionValueType = "Date"
                                };

                                string unfalltagFHIRFragment = unfalltagFHIR.GetXmlFragment();
                                if(!string.IsNullOrEmpty(unfalltagFHIRFragment) == true) {
                                    writer.WriteRaw(unfalltagFHIRFragment);
                                }
                            }

                            if(this.Unfallkennzeichen == Accident_Type.Arbeitsunfall && string.IsNullOrEmpty(this.Unfallbetrieb) == false) {
                                FHIRExtension unfallbetriebFHIR = new FHIRExtension() {
                                    PseudoURI = "Unfallbetrieb",
                                    ExtensionValue = this.Unfallbetrieb,
                                    ExtensionValueType = "String"
                                };

                                string unfallbetriebFHIRFragment = unfallbetriebFHIR.GetXmlFragment();
                                if(!string.IsNullOrEmpty(unfallbetriebFHIRFragment) == true) {
                                    writer.WriteRaw(unfallbetriebFHIRFragment);
                                }
                            }
                        }
                    writer.WriteEndElement();
                }

                // The multiple-prescription extension is present in both branches. Only the true
                // branch adds numbering, validity period and ID; the else branch carries just the
                // flag with value false.
                if(this.Mehrfachverordnung == true) {
                    writer.WriteStartElement("extension");
                        writer.WriteAttributeString("url", "https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Multiple_Prescription");

                        FHIRExtension mehrfachVoFHIR = new FHIRExtension() {
                            PseudoURI = "Kennzeichen",
                            ExtensionValue = this.Mehrfachverordnung.ToString().ToLower(),
                            ExtensionValueType = "Boolean"
                        };

                        string mehrfachVoFHIRFragment = mehrfachVoFHIR.GetXmlFragment();
                        if(!string.IsNullOrEmpty(mehrfachVoFHIRFragment) == true) {
                            writer.WriteRaw(mehrfachVoFHIRFragment);
                        }

                        // Numbering is written as a ratio of current number to total: counter 2
                        // and length 4 give numerator 2 and denominator 4. If either number is
                        // zero or negative, the numbering is left out.
                        if (this.MehrfachVOZaehler > 0 && this.MehrfachVOLength > 0) {
                            writer.WriteStartElement("extension");
                            writer.WriteAttributeString("url", "Nummerierung");

                            writer.WriteStartElement("valueRatio");

                            writer.WriteStartElement("numerator");

                            // Each ratio part wraps its number in a value element. The end calls
                            // below close value and numerator, then value and denominator, then
                            // valueRatio and the extension, in that order.
                            writer.WriteStartElement("value");
                            writer.WriteAttributeString("value", this.MehrfachVOZaehler.ToString());
                            writer.WriteEndElement();

                            writer.WriteEndElement();

                            writer.WriteStartElement("denominator");
                            writer.WriteStartElement("value");
                            writer.WriteAttributeString("value", this.MehrfachVOLength.ToString());
                            writer.WriteEndElement();
                            writer.WriteEndElement();

                            writer.WriteEndElement();

                            writer.WriteEndElement();
                        }

                        // The period is written if at least one bound is set. The end date is
                        // dropped when counter equals length, so for counter 4 of length 4 only
                        // the start is written; the same happens when both numbers stay at 0.
                        if(this.MehrfachVOEinloesbarAb.HasValue == true || this.MehrfachVOEinloesbarBis.HasValue == true) {
                            FHIRPeriod fhirPer = new FHIRPeriod("valuePeriod") {
                                StartDate = this.MehrfachVOEinloesbarAb,
                                EndDate = (this.MehrfachVOZaehler == this.MehrfachVOLength) ? null : this.MehrfachVOEinloesbarBis
                            };

                            // The Zeitraum wrapper is added only if the period fragment is
                            // non-empty, so no empty extension element is emitted.
                            string period = fhirPer.GetXmlFragment();
                            if(string.IsNullOrEmpty(period) == false) {
                                writer.WriteStartElement("extension");
                                    writer.WriteAttributeString("url", "Zeitraum");
                                    writer.WriteRaw(period);
                                writer.WriteEndElement();
                            }
                        }

                        if(string.IsNullOrEmpty(this.MehrfachverordnungID) == false) {
                            // The ID is written as an RFC 3986 URI. A bare value "abc" becomes
                            // "urn:uuid:abc", while a value that already starts with urn:uuid: in
                            // any letter case is kept unchanged.
                            FHIRIdentifier ident = new FHIRIdentifier() {
                                System = "urn:ietf:rfc:3986",
                                Value = this.MehrfachverordnungID.StartsWith("urn:uuid:", StringComparison.InvariantCultureIgnoreCase) == true ? this.MehrfachverordnungID : "urn:uuid:" + this.MehrfachverordnungID
                            };

                            FHIRExtension mehrfachVoIdFHIR = new FHIRExtension() {
                                PseudoURI = "ID",
                                ValueIdentifier = ident
                            };

                            string mehrfachVoIdFHIRFragment = mehrfachVoIdFHIR.GetXmlFragment();
                            if (!string.IsNullOrEmpty(mehrfachVoIdFHIRFragment) == true) {
                                writer.WriteRaw(mehrfachVoIdFHIRFragment);
                            }
                        }
                    writer.WriteEndElement();
                }
                else {
                    writer.WriteStartElement("extension");
                        writer.WriteAttributeString("url", "https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Multiple_Prescription");

                        FHIRExtension noMehrfachVoFHIR = new FHIRExtension() {
                            PseudoURI = "Kennzeichen",
                            ExtensionValue = this.Mehrfachverordnung.ToString().ToLower(),
                            ExtensionValueType = "Boolean"
                        };

                        string noMehrfachVoFHIRFragment = noMehrfachVoFHIR.GetXmlFragment();
                        if(!string.IsNullOrEmpty(noMehrfachVoFHIRFragment) == true) {
                            writer.WriteRaw(noMehrfachVoFHIRFragment);
                        }
                    writer.WriteEndElement();
                }

                #endregion

                #region status

                // Status and intent follow the extensions, as FHIR element order requires; the
                // enum value active is written as "active".
                if(this.RequestStatus != MedicationRequestStatus.undefined) {
                    writer.WriteStartElement("status");
                        writer.WriteAttributeString("value", this.RequestStatus.ToString().ToLower());
                    writer.WriteEndElement();
                }

                if(this.RequestIntent != MedicationRequestIntent.undefined) {
                    writer.WriteStartElement("intent");
                        writer.WriteAttributeString("value", this.RequestIntent.ToString().ToLower());
                    writer.WriteEndElement();
                }

                #endregion

                #region references

                // The references come in the order MedicationRequest demands: medication, subject,
                // authored date, requester, insurance, then the note. Each is omitted when its
                // value is empty, and GUIDs get the urn:uuid: prefix.
                if(string.IsNullOrEmpty(this.Medication_ref_GUID) == false) {
                    writer.WriteStartElement("medicationReference");
                        writer.WriteStartElement("reference");
                            writer.WriteAttributeString("value", "urn:uuid:" + this.Medication_ref_GUID);
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                if(string.IsNullOrEmpty(this.Patient_ref_GUID) == false) {
                    writer.WriteStartElement("subject");
                        writer.WriteStartElement("reference");
                            writer.WriteAttributeString("value", "urn:uuid:" + this.Patient_ref_GUID);
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                // Only the day is written; any time component of Ausstellungsdatum is dropped.
                if(this.Ausstellungsdatum.HasValue == true) {
                    writer.WriteStartElement("authoredOn");
                        writer.WriteAttributeString("value", this.Ausstellungsdatum.Value.ToString("yyyy-MM-dd"));
                    writer.WriteEndElement();
                }

                if(string.IsNullOrEmpty(this.Practitioner_ref_GUID) == false) {
                    writer.WriteStartElement("requester");
                        writer.WriteStartElement("reference");
                            writer.WriteAttributeString("value", "urn:uuid:" + this.Practitioner_ref_GUID);
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                if(string.IsNullOrEmpty(this.KVV_ref_GUID) == false) {
                    writer.WriteStartElement("insurance");
                        writer.WriteStartElement("reference");
                            writer.WriteAttributeString("value", "urn:uuid:" + this.KVV_ref_GUID);
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                // The dispensing hint becomes note.text. The writer escapes it as an attribute
                // value, unlike the raw fragments elsewhere.
                if (string.IsNullOrEmpty(this.Abgabehinweis) == false) {
                    writer.WriteStartElement("note");
                        writer.WriteStartElement("text");
                            writer.WriteAttributeString("value", this.Abgabehinweis);
                        writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                #endregion

                // Dosage and dispense request are optional objects. A null value skips them;
                // otherwise their own fragments are inserted raw and must be well-formed.
                if(this.DosageInstruction != null) {
                    string dos = this.DosageInstruction.GetXmlFragment();
                    if(!string.IsNullOrEmpty(dos) == true) {
                        writer.WriteRaw(dos);
                    }
                }

                if (this.DispenseRequest != null) {
                    string disp = this.DispenseRequest.GetXmlFragment();
                    if (!string.IsNullOrEmpty(disp) == true) {
                        writer.WriteRaw(disp);
                    }
                }
                
                #region substitution

                // Substitution is always written, so aut idem is "false" unless AutIdemErlaubt is
                // set.
                writer.WriteStartElement("substitution");
                    writer.WriteStartElement("allowedBoolean");
                        writer.WriteAttributeString("value", this.AutIdemErlaubt.ToString().ToLower());
                    writer.WriteEndElement();
                writer.WriteEndElement();

                #endregion

                #region extension end

                // Closes the two elements left open by WriteRessourceHeader; these must stay the
                // last writes before flushing.
                writer.WriteEndElement();
                writer.WriteEndElement();

                #endregion

                // Flushing before the rewind pushes buffered output into the stream; the reader
                // then returns the whole document from position 0.
                writer.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader r = new StreamReader(ms);
                return r.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// Ein Container-Object für das Parameters-Resourcen-Object für die eERP-Anfrage
    /// </summary>
    public class eRPSignedPrescriptionParameters {
        /// <summary>
        /// Holds the caller's array as given. The constructor, the property and GetXml all share
        /// the same reference, so later changes to that array show up in the output.
        /// </summary>
        private byte[] _signedPrescription;

        /// <summary>
        /// Das zu versendende, signierte Rezept.
        /// </summary>
        public byte[] SignedPrescription {
            get {
                return this._signedPrescription;
            }
            set {
                this._signedPrescription = value;
            }
        }

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        /// <param name="signedPrescription">Das zu versendende, signierte Rezept.</param>
        public eRPSignedPrescriptionParameters(byte[] signedPrescription) {
            this._signedPrescription = signedPrescription;
        }

        /// <summary>
        /// Generiert das XML-Fragment
        /// </summary>
        /// <returns>Das generierte XML-Fragment</returns>
        public string GetXml() {

            // The writer only forwards the collection's fragment into the stream, so the returned
            // string equals that fragment; if the fragment is empty, an empty string results.
            using(MemoryStream ms = new MemoryStream()) {
                XmlTextWriter w = new XmlTextWriter(ms, new UTF8Encoding(false));

                FHIRParameter p = new FHIRParameter();
                // The parameter named ePrescription holds a Binary resource with the signed bytes
                // and the content type application/pkcs7-mime, the MIME type of a PKCS#7 signed
                // container.
                p.ParameterName = "ePrescription";

                FHIRBinaryResource fbr = new FHIRBinaryResource() {
                    BinaryContent = this._signedPrescription,
                    ContentType = "application/pkcs7-mime"
                };

                p.BinaryData = fbr;

                // The collection contains exactly this one parameter.
                FHIRParameterCollection pcoll = new FHIRParameterCollection();
                pcoll.Parameters.Add(p);

                string FragmentContent = pcoll.GetXmlFragment();
                if (!string.IsNullOrEmpty(FragmentContent) == true) {
                    w.WriteRaw(FragmentContent);
                }

                w.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader r = new StreamReader(ms);
                return r.ReadToEnd();
            }
        }
    }
}
