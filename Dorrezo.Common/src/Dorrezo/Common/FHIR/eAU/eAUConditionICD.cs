/*
 * Builds the XML fragment of a Condition resource that carries one ICD-10-GM diagnosis code. Side
 * localisation and diagnosis certainty can be attached as extensions on that coding. InitCode
 * creates the coding lazily the first time ICDCode or one of the extension setters is used, always
 * at Codings[0], tagged with the catalogue version fixed in the constructor. The extension getters
 * only read and return null when nothing is set, while the setters first make sure the matching
 * extension exists. GetXmlFragment writes the header, statuses, code, subject and asserter
 * references and then closes the resource.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Common.FHIR.DiMus_Common;
using Dorrezo.Common.Util;
using System.IO;
using System.Xml;

namespace Dorrezo.Common.FHIR.eAU
{
    public class eAUConditionICD : FHIRCondition
    {
        /// <summary>
        /// Version of the ICD-10-GM catalogue; set once in the constructor and copied into the
        /// coding when the coding is created.
        /// </summary>
        private string _versionOfICdCatalogue = null;

        public eAUConditionICD(string VersionOfICDCatalogue)
        {
            FHIRMeta FM = new FHIRMeta();
            FM.Profiles = new List<string>();
            string Version = "1.2";
            FM.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_EAU_Condition_ICD|" + Version);
            Meta = FM;
            // A null or empty argument falls back to the current calendar year as a string, so the
            // catalogue version is never empty.
            if (string.IsNullOrEmpty(VersionOfICDCatalogue))
            {
                _versionOfICdCatalogue = System.DateTime.Now.Year.ToString();
            }
            else
            {
                _versionOfICdCatalogue = VersionOfICDCatalogue;
            }
        }

        #region Properties
        public string ICDCode
        {
            // Reading also creates the code structure, so after any read GetXmlFragment writes a
            // code element.
            get { if (Code == null) InitCode(); return Code.Codings[0].Code; }
            // Both accessors work on Codings[0]; any further coding added elsewhere is not touched
            // here.
            set { if (Code == null) InitCode(); Code.Codings[0].Code = value; }
        }

        /// <summary>
        /// L(inks) R(echts) B(ilateral) Zweimalig vorhanden
        /// </summary>
        public string Seitenlokalisation
        {
            get { return GetSeitenlokalisation(); }
            set
            {
                // Ensures the side-localisation extension exists before the lookup, so the lookup
                // finds it and the value lands on the object held in the coding's extension list.
                InitCode(InitSL: true);
                FHIRExtension SeitenBemerkung = GetExtension("http://fhir.de/StructureDefinition/seitenlokalisation", 0);
                if (SeitenBemerkung != null)
                {
                    // IndexOf finds the same instance GetExtension returned, so writing through
                    // Extensions[idx] changes that extension in place.
                    int idx = Code.Codings[0].Extensions.IndexOf(SeitenBemerkung);
                    Code.Codings[0].Extensions[idx].ValueCoding.Code = value;
                }
            }
        }

        public string Diagnosesicherheit
        {
            get { return GetDiagnosesicherheit(); }
            set
            {
                // Same sequence as Seitenlokalisation, but for the diagnosis-certainty extension.
                InitCode(InitDS: true);
                FHIRExtension DSBemerkung = GetExtension("http://fhir.de/StructureDefinition/icd-10-gm-diagnosesicherheit", 0);
                if (DSBemerkung != null)
                {
                    int idx = Code.Codings[0].Extensions.IndexOf(DSBemerkung);
                    Code.Codings[0].Extensions[idx].ValueCoding.Code = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Each part is created only when missing, so repeated calls from the accessors never add a
        /// second coding or a duplicate extension. The flags choose which extension to add.
        /// Extensions are appended in the order in which the two setters are first called.
        /// </summary>
        private void InitCode(bool InitSL = false, bool InitDS = false)
        {
            if (Code == null)
            {
                Code = new FHIRCodeableConcept() { Name = "code" };
            }
            if (Code.Codings.IsNullOrEmpty())
            {
                // The coding takes the catalogue version at creation time; it is not updated
                // afterwards.
                FHIRCoding Coding = new FHIRCoding() { System = "http://fhir.de/CodeSystem/bfarm/icd-10-gm", Version = _versionOfICdCatalogue };
                Code.Codings.Add(Coding);
            }


            if (InitDS)
            {
                FHIRExtension CodingExtension_Diagnosesicherheit = GetExtension("http://fhir.de/StructureDefinition/icd-10-gm-diagnosesicherheit", 0);
                if (CodingExtension_Diagnosesicherheit == null)
                {
                    FHIRExtension DSBemerkung = new FHIRExtension();
                    DSBemerkung.Url = new Uri("http://fhir.de/StructureDefinition/icd-10-gm-diagnosesicherheit");
                    // The coding's code stays unset here; the Diagnosesicherheit setter fills it
                    // right after.
                    FHIRCoding CodingDS = new FHIRCoding() { System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_ICD_DIAGNOSESICHERHEIT" };
                    DSBemerkung.ValueCoding = CodingDS;
                    // The extension list is created on demand because a fresh coding may have
                    // none.
                    if (Code.Codings[0].Extensions == null)
                    {
                        Code.Codings[0].Extensions = new List<FHIRExtension>();
                    }
                    Code.Codings[0].Extensions.Add(DSBemerkung);
                }
            }

            if (InitSL)
            {
                FHIRExtension CodingExtension_Seitenlokalisation = GetExtension("http://fhir.de/StructureDefinition/seitenlokalisation", 0);
                if (CodingExtension_Seitenlokalisation == null)
                {
                    FHIRExtension SeitenBemerkung = new FHIRExtension();
                    SeitenBemerkung.Url = new Uri("http://fhir.de/StructureDefinition/seitenlokalisation");
                    FHIRCoding CodingSL = new FHIRCoding() { System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_ICD_SEITENLOKALISATION" };
                    SeitenBemerkung.ValueCoding = CodingSL;
                    if (Code.Codings[0].Extensions == null)
                    {
                        Code.Codings[0].Extensions = new List<FHIRExtension>();
                    }
                    Code.Codings[0].Extensions.Add(SeitenBemerkung);
                }
            }
        }

        /// <summary>
        /// Returns null both when the extension is missing and when it has no coding, and never
        /// creates anything, unlike the setter.
        /// </summary>
        private string GetSeitenlokalisation()
        {

            FHIRExtension SeitenBemerkung = GetExtension("http://fhir.de/StructureDefinition/seitenlokalisation", 0);
            if (SeitenBemerkung != null)
            {
                if (SeitenBemerkung.ValueCoding != null)
                {
                    return SeitenBemerkung.ValueCoding.Code;
                }
            }
            return null;
        }

        private string GetDiagnosesicherheit()
        {

            FHIRExtension DSBemerkung = GetExtension("http://fhir.de/StructureDefinition/icd-10-gm-diagnosesicherheit", 0);
            if (DSBemerkung != null)
            {
                if (DSBemerkung.ValueCoding != null)
                {
                    return DSBemerkung.ValueCoding.Code;
                }
            }
            return null;
        }


        /// <summary>
        /// Writes the Condition children in FHIR order. Unlike the AU condition, there are no
        /// resource-level extensions and no onset period; side and certainty are held on the coding
        /// inside Code rather than written here.
        /// </summary>
        public override string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                UTF8Encoding utf8 = new UTF8Encoding(false);
                XmlTextWriter Writer = new XmlTextWriter(ms, utf8);

                #region Write Header
                WriteRessourceHeader(ref Writer);
                #endregion

                #region codeableCoding ClinicalStatus
                // Undefined suppresses the element; any other enum name becomes a code of the
                // condition-clinical system.
                if (ClinicalStatus != ConditionClinicalStatus.Undefined)
                {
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

                // Code stays null until ICDCode or one of the extension setters has run; in that
                // case no code element is written.
                if (Code != null)
                {
                    string XML_Fragment = Code.GetXmlFragment();
                    if (!string.IsNullOrEmpty(XML_Fragment))
                    {
                        Writer.WriteRaw(XML_Fragment);
                    }
                }

                #region Reference Patient

                if (!string.IsNullOrEmpty(Patient_ref_GUID))
                {
                    Writer.WriteStartElement("subject");
                    Writer.WriteStartElement("reference");
                    Writer.WriteAttributeString("value", "urn:uuid:" + Patient_ref_GUID);
                    Writer.WriteEndElement();
                    Writer.WriteEndElement();
                }

                #endregion

                #region Reference Asserter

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
                // Closes the two elements the header opened; XmlTextWriter throws if none are
                // open.
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                #endregion

                Writer.Flush();

                // Rewound after flushing, because the writer leaves the stream at its end.
                ms.Seek(0, SeekOrigin.Begin);

                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}
