/*
 * Builds the XML fragment of a Condition resource whose code carries only free text, without a
 * coding. The constructor fixes the profile and sets the verification status to confirmed.
 * ICD_Text stores its value as the optional text of Code, which is created on first access.
 * GetXmlFragment writes the header, verification status, code and the two references, and never
 * writes a clinical status.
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
    public class eAUConditionICDText : FHIRCondition
    {
        public eAUConditionICDText()
        {
            FHIRMeta FM = new FHIRMeta();
            FM.Profiles = new List<string>();
            string Version = "1.2";
            FM.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_EAU_Condition_Text|" + Version);
            Meta = FM;
            // No clinical status is set here, and GetXmlFragment does not write one even if a
            // caller sets it.
            VerificationStatus = ConditionVerificationStatus.confirmed;
        }

        #region Properties

        public string ICD_Text
        {
            // Reading creates Code as well, so a read alone is enough for GetXmlFragment to
            // include whatever Code produces.
            get { InitCode(); return Code.OptionalText; }
            set { InitCode(); Code.OptionalText = value; }
        }

        /// <summary>
        /// Only creates the empty concept and adds no coding, so the text is its sole content.
        /// </summary>
        private void InitCode()
        {
            if (Code == null)
            {
                Code = new FHIRCodeableConcept() { Name = "code" };
            }
        }
        #endregion


        public override string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                UTF8Encoding utf8 = new UTF8Encoding(false);
                XmlTextWriter Writer = new XmlTextWriter(ms, utf8);

                #region Write Header
                WriteRessourceHeader(ref Writer);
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

                // Null only when ICD_Text was never read or written.
                if (Code != null)
                {
                    string XML_Fragment = Code.GetXmlFragment();
                    if (!string.IsNullOrEmpty(XML_Fragment))
                    {
                        Writer.WriteRaw(XML_Fragment);
                    }
                }

                #region Reference Patient

                // The urn:uuid form matches the fullUrl of the referenced bundle entry, so
                // Patient_ref_GUID must be that entry's Id.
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
                // Closes the elements the header left open; XmlTextWriter throws if fewer are
                // open.
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                #endregion

                Writer.Flush();

                // Rewind so ReadToEnd starts at the beginning rather than at the end where the
                // writer stopped.
                ms.Seek(0, SeekOrigin.Begin);

                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}
