/*
 * Builds the XML fragment of one Condition resource for an eAU, carrying the incapacity period,
 * cause codes and flags as FHIR extensions. The constructor fixes the profile, the default
 * clinical and verification status and a fixed document-type code. The properties hold the values
 * a caller fills in afterwards. GetXmlFragment writes, into a memory stream, the resource header,
 * each extension whose property is set, the two status codings, the code, the subject reference,
 * the onset period and the asserter reference, and returns the result as a string. Reference GUIDs
 * must match the full URLs of the bundle entries they point to.
 */
using System;
using Dorrezo.Common.FHIR.DiMus_Common;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;

namespace Dorrezo.Common.FHIR.eAU
{
    public class eAUConditionAU : FHIRCondition
    {
        public eAUConditionAU()
        {
            // The profile entry is the canonical URL joined to its version by "|", so changing
            // Version changes which profile version validators check against.
            FHIRMeta FM = new FHIRMeta();
            FM.Profiles = new List<string>();
            string Version = "1.2";
            FM.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_EAU_Condition_AU|" + Version);
            Meta = FM;
            // With these defaults a fresh instance emits clinicalStatus active and
            // verificationStatus confirmed without further setup, because the enum member names
            // are written verbatim as the codes.
            ClinicalStatus = ConditionClinicalStatus.active;
            VerificationStatus = ConditionVerificationStatus.confirmed;

            // Code is filled here, so the code element appears in the fragment as soon as the
            // object is constructed.
            InitCodeFix();
        }


        #region Properties
        /// <summary>
        /// Auftretensursache der AU nach eAU-Standard 6.2 Zeile 73 Stelle 1
        /// </summary>
        public eAUUrsacheType AUUrsache { get; set; }
        /// <summary>
        /// Written as the condition-assertedDate extension, with only the date part kept; null
        /// leaves the extension out.
        /// </summary>
        public DateTime? FestgestelltAm { get; set; }
        /// <summary>
        /// Only true is written, as the seven-weeks extension with value "true"; false produces
        /// nothing rather than an explicit false.
        /// </summary>
        public bool SiebenWochen { get; set; }
        /// <summary>
        /// AUVon and AUBis together form onsetPeriod; either one alone is enough for the period to
        /// be written, and the other is passed on as null.
        /// </summary>
        public DateTime? AUVon { get; set; }
        public DateTime? AUBis { get; set; }
        /// <summary>
        /// Written as the partially-employable extension with only the date part kept; null omits
        /// it.
        /// </summary>
        public DateTime? TeilweiseArbeitsfaehigAb { get; set; }
        /// <summary>
        /// Like SiebenWochen, only true is emitted, here as the unemployability extension.
        /// </summary>
        public bool Berufsunfaehigkeit { get; set; }


        #endregion


        /// <summary>
        /// Installs the fixed coding from the KBV document-type code system with code "eAU";
        /// calling it again assigns a new concept and drops any codings added to the old one.
        /// </summary>
        private void InitCodeFix()
        {
            Code = new FHIRCodeableConcept() { Name = "code" };
            FHIRCoding FC = new FHIRCoding() { System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_FHIR_DOKUMENTTYPE", Code = "eAU" };
            Code.Codings.Add(FC);
        }

        /// <summary>
        /// The blocks follow the child order FHIR XML requires for a Condition: extensions,
        /// clinicalStatus, verificationStatus, code, subject, onsetPeriod, asserter. Reordering
        /// them yields XML that fails profile validation. Sub-fragments from the helper classes go
        /// in through WriteRaw, which the writer does not check, so they must already be
        /// well-formed.
        /// </summary>
        public override string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Passing false suppresses the byte order mark, so the stream holds only XML text
                // when it is read back as a string.
                UTF8Encoding utf8 = new UTF8Encoding(false);
                XmlTextWriter Writer = new XmlTextWriter(ms, utf8);

                #region Write Header

                // The header has to leave two elements open, because the footer closes exactly two
                // and XmlTextWriter throws if WriteEndElement finds no open element.
                WriteRessourceHeader(ref Writer);
                #endregion


                #region Extensions

                // The date is cut to yyyy-MM-dd, so any time of day in FestgestelltAm is dropped.
                if (FestgestelltAm != null)
                {
                    FHIRExtension Extension = new FHIRExtension();
                    Extension.Url = new Uri("http://hl7.org/fhir/StructureDefinition/condition-assertedDate");
                    Extension.ExtensionValue = FestgestelltAm.Value.ToString("yyyy-MM-dd");
                    Extension.ExtensionValueType = "DateTime";
                    string ExtensionXML_Fragment = Extension.GetXmlFragment();
                    if (!string.IsNullOrEmpty(ExtensionXML_Fragment))
                    {
                        Writer.WriteRaw(ExtensionXML_Fragment);
                    }
                }

                if (SiebenWochen)
                {
                    FHIRExtension Extension = new FHIRExtension();
                    Extension.Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_EAU_7_weeks");
                    // Boolean.ToString gives "True"; lowering it yields "true", the spelling FHIR
                    // XML booleans use.
                    Extension.ExtensionValue = true.ToString().ToLower();
                    Extension.ExtensionValueType = "Boolean";
                    string ExtensionXML_Fragment = Extension.GetXmlFragment();
                    if (!string.IsNullOrEmpty(ExtensionXML_Fragment))
                    {
                        Writer.WriteRaw(ExtensionXML_Fragment);
                    }
                }

                // NichtSetzen suppresses every dueTo extension; any other value is tested cause by
                // cause below.
                if (AUUrsache != eAUUrsacheType.NichtSetzen)
                {
                    string ErweiterungUrsage = "http://hl7.org/fhir/StructureDefinition/condition-dueTo";
                    string UrsacheCodeSystem = "https://fhir.kbv.de/CodeSystem/KBV_CS_FOR_Ursache_Type";

                    // HasFlag is true when all bits of the tested value are set in AUUrsache. A
                    // combined value therefore yields one condition-dueTo extension per matching
                    // cause, written in the order tested here with codes "1", "2" and "3".
                    if (AUUrsache.HasFlag(eAUUrsacheType.Unfall))
                    {
                        FHIRCoding FCUrs_Unfall = new FHIRCoding() { System = UrsacheCodeSystem, Code = "1" };
                        FHIRCodeableConcept FCCUrs_Unfall = new FHIRCodeableConcept() { Codings = new List<FHIRCoding> { FCUrs_Unfall }, Name = "valueCodeableConcept" };

                        FHIRExtension Extension = new FHIRExtension();
                        Extension.Url = new Uri(ErweiterungUrsage);
                        Extension.ValueCodeableConcept = FCCUrs_Unfall;
                        string ExtensionXML_Fragment = Extension.GetXmlFragment();
                        if (!string.IsNullOrEmpty(ExtensionXML_Fragment))
                        {
                            Writer.WriteRaw(ExtensionXML_Fragment);
                        }
                    }

                    if (AUUrsache.HasFlag(eAUUrsacheType.Arbeitsunfall))
                    {
                        FHIRCoding FCUrs_AUnfall = new FHIRCoding() { System = UrsacheCodeSystem, Code = "2" };
                        FHIRCodeableConcept FCCUrs_AUnfall = new FHIRCodeableConcept() { Codings = new List<FHIRCoding> { FCUrs_AUnfall } };

                        FHIRExtension Extension = new FHIRExtension();
                        Extension.Url = new Uri(ErweiterungUrsage);
                        Extension.ValueCodeableConcept = FCCUrs_AUnfall;
                        string ExtensionXML_Fragment = Extension.GetXmlFragment();
                        if (!string.IsNullOrEmpty(ExtensionXML_Fragment))
                        {
                            Writer.WriteRaw(ExtensionXML_Fragment);
                        }
                    }

                    if (AUUrsache.HasFlag(eAUUrsacheType.Versorgungsleiden))
                    {
                        FHIRCoding FCUrs_VS = new FHIRCoding() { System = UrsacheCodeSystem, Code = "3" };
                        FHIRCodeableConcept FCCUrs_VS = new FHIRCodeableConcept() { Codings = new List<FHIRCoding> { FCUrs_VS } };

                        FHIRExtension Extension = new FHIRExtension();
                        Extension.Url = new Uri(ErweiterungUrsage);
                        Extension.ValueCodeableConcept = FCCUrs_VS;
                        string ExtensionXML_Fragment = Extension.GetXmlFragment();
                        if (!string.IsNullOrEmpty(ExtensionXML_Fragment))
                        {
                            Writer.WriteRaw(ExtensionXML_Fragment);
                        }
                    }
                }

                if (TeilweiseArbeitsfaehigAb != null)
                {
                    FHIRExtension Extension = new FHIRExtension();
                    Extension.Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_EAU_partially_employable");
                    // Same date handling as the asserted date: only year, month and day reach the
                    // extension.
                    Extension.ExtensionValue = TeilweiseArbeitsfaehigAb.Value.ToString("yyyy-MM-dd");
                    Extension.ExtensionValueType = "DateTime";
                    string ExtensionXML_Fragment = Extension.GetXmlFragment();
                    if (!string.IsNullOrEmpty(ExtensionXML_Fragment))
                    {
                        Writer.WriteRaw(ExtensionXML_Fragment);
                    }
                }

                if (Berufsunfaehigkeit)
                {
                    FHIRExtension Extension = new FHIRExtension();
                    Extension.Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_EAU_unemployability");
                    Extension.ExtensionValue = true.ToString().ToLower();
                    Extension.ExtensionValueType = "Boolean";
                    string ExtensionXML_Fragment = Extension.GetXmlFragment();
                    if (!string.IsNullOrEmpty(ExtensionXML_Fragment))
                    {
                        Writer.WriteRaw(ExtensionXML_Fragment);
                    }
                }

                #endregion


                #region codeableCoding ClinicalStatus

                // "Undefined" means not set and suppresses the element; any other value is
                // written under its enum name.
                if (ClinicalStatus != ConditionClinicalStatus.Undefined)
                {
                    // The enum member name becomes the code, so members must be spelled exactly
                    // like the codes of the HL7 condition-clinical system, such as active.
                    FHIRCoding FC_Clinical = new FHIRCoding() { System = "http://terminology.hl7.org/CodeSystem/condition-clinical", Code = ClinicalStatus.ToString() };

                    FHIRCodeableConcept FCC_Clinical = new FHIRCodeableConcept();
                    FCC_Clinical.Name = "clinicalStatus";
                    FCC_Clinical.Codings.Add(FC_Clinical);
                    string XML_Fragment = FCC_Clinical.GetXmlFragment();
                    if (!string.IsNullOrEmpty(XML_Fragment))
                    {
                        Writer.WriteRaw(XML_Fragment);
                    }
                }

                #endregion
                #region codeableCoding VerificationStatus

                // Same rule as the clinical status: Undefined suppresses the element, and any
                // other member name becomes a code of the condition-ver-status system.
                if (VerificationStatus != ConditionVerificationStatus.Undefined)
                {
                    FHIRCoding FC_Verification = new FHIRCoding() { System = "http://terminology.hl7.org/CodeSystem/condition-ver-status", Code = VerificationStatus.ToString() };

                    FHIRCodeableConcept FCC_Verification = new FHIRCodeableConcept();
                    FCC_Verification.Name = "verificationStatus";
                    FCC_Verification.Codings.Add(FC_Verification);
                    string XML_Fragment = FCC_Verification.GetXmlFragment();
                    if (!string.IsNullOrEmpty(XML_Fragment))
                    {
                        Writer.WriteRaw(XML_Fragment);
                    }
                }
                #endregion

                // Written after both statuses and before subject, to keep the Condition element
                // order.
                if (Code != null)
                {
                    string XML_Fragment = Code.GetXmlFragment();
                    if (!string.IsNullOrEmpty(XML_Fragment))
                    {
                        Writer.WriteRaw(XML_Fragment);
                    }
                }

                #region Reference Patient

                // The reference uses the same urn:uuid form that bundle entries use for their
                // fullUrl. Patient_ref_GUID must equal the Id of the patient entry in the same
                // bundle for the reference to resolve.
                if (!string.IsNullOrEmpty(Patient_ref_GUID))
                {
                    Writer.WriteStartElement("subject");
                    Writer.WriteStartElement("reference");
                    Writer.WriteAttributeString("value", "urn:uuid:" + Patient_ref_GUID);
                    Writer.WriteEndElement();
                    Writer.WriteEndElement();
                }

                #endregion

                // Written when at least one bound is known, so an incapacity with only AUVon still
                // gets an onsetPeriod.
                if (AUVon != null || AUBis != null)
                {
                    FHIRPeriod FP = new FHIRPeriod("onsetPeriod");
                    FP.StartDate = AUVon;
                    FP.EndDate = AUBis;
                    string XML_Fragment = FP.GetXmlFragment();
                    if (!string.IsNullOrEmpty(XML_Fragment))
                    {
                        Writer.WriteRaw(XML_Fragment);
                    }
                }

                #region Reference Asserter

                // Same urn:uuid pattern as the subject, pointing at the practitioner entry.
                if (!string.IsNullOrEmpty(Practitioner_ref_GUID))
                {
                    Writer.WriteStartElement("asserter");
                    Writer.WriteStartElement("reference");
                    Writer.WriteAttributeString("value", "urn:uuid:" + Practitioner_ref_GUID);
                    Writer.WriteEndElement();
                    Writer.WriteEndElement();
                }

                #endregion

                #region Write Footer
                // These two calls close the elements opened by WriteRessourceHeader.
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                #endregion

                // Flush pushes buffered output into the memory stream; without it ReadToEnd could
                // return a truncated fragment.
                Writer.Flush();

                // The writer leaves the position at the end of the stream, so it is rewound first;
                // otherwise the result would be empty.
                ms.Seek(0, SeekOrigin.Begin);

                StreamReader sr = new StreamReader(ms);
                // The string is read before the using block disposes the stream.
                return sr.ReadToEnd();
            }
        }
    }
}
