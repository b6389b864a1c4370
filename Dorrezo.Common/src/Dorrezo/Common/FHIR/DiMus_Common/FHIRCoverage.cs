using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.DiMus_Common
{
    /// <summary>
    /// The Coverage resource of an e-sick-note or e-prescription: the patient's cost carrier with
    /// its IK (or the IK of the employers' liability insurance), the insurance type, the person
    /// group, DMP and WOP marks, the insured status and the end of the cover.
    /// </summary>
    public class FHIRCoverage : FHIRResource
    {
        public FHIRCoverage()
        {
            this.Id = Guid.NewGuid().ToString();
            this.Resourcename = "Coverage";
            this.Meta = new FHIRMeta();
            this.Meta.Profiles = new System.Collections.Generic.List<string>();
            this.Meta.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_FOR_Coverage|1.1.0");
        }

        public int BesonderePersonengruppe { get; set; }
        public int DMPKennzeichen { get; set; }
        public string NameKostentraeger { get; set; }
        public string IKKrankenkasse { get; set; }
        /// <summary>
        /// IK of the employers' liability insurance; when set it is the payor instead of the
        /// health insurance.
        /// </summary>
        public string IKBG { get; set; }
        public string Patient_ref_GUID { get; set; }
        public DateTime? VersicherungsSchutzBis { get; set; }
        public string WOP { get; set; }
        public PayorType VersicherungsArt { get; set; }
        public int VersichertenArt { get; set; }

        public override string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));
                WriteRessourceHeader(ref writer);

                WriteCodedExtension(writer, "https://fhir.kbv.de/StructureDefinition/KBV_EX_FOR_Besondere_Personengruppe",
                    "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_PERSONENGRUPPE", BesonderePersonengruppe > 0 ? BesonderePersonengruppe.ToString("00") : null);
                WriteCodedExtension(writer, "https://fhir.kbv.de/StructureDefinition/KBV_EX_FOR_DMP",
                    "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_DMP", DMPKennzeichen > 0 ? DMPKennzeichen.ToString("00") : null);
                WriteCodedExtension(writer, "http://fhir.de/StructureDefinition/gkv/wop",
                    "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_ITA_WOP", WOP);
                WriteCodedExtension(writer, "http://fhir.de/StructureDefinition/gkv/versichertenart",
                    "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_VERSICHERTENSTATUS", VersichertenArt > 0 ? VersichertenArt.ToString() : null);

                writer.WriteStartElement("status");
                writer.WriteAttributeString("value", "active");
                writer.WriteEndElement();

                if (VersicherungsArt != PayorType.Undefined)
                {
                    FHIRCodeableConcept type = new FHIRCodeableConcept() { Name = "type" };
                    type.Codings.Add(new FHIRCoding() { System = "http://fhir.de/CodeSystem/versicherungsart-de-basis", Code = VersicherungsArt.ToString() });
                    writer.WriteRaw(type.GetXmlFragment());
                }

                if (!string.IsNullOrEmpty(Patient_ref_GUID))
                {
                    writer.WriteStartElement("beneficiary");
                    writer.WriteStartElement("reference");
                    writer.WriteAttributeString("value", "urn:uuid:" + Patient_ref_GUID);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                if (VersicherungsSchutzBis.HasValue)
                {
                    writer.WriteStartElement("period");
                    writer.WriteStartElement("end");
                    writer.WriteAttributeString("value", VersicherungsSchutzBis.Value.ToString("yyyy-MM-dd"));
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                // The payor is the employers' liability insurance where its IK is known, else the
                // health insurance.
                string ik = string.IsNullOrEmpty(IKBG) ? IKKrankenkasse : IKBG;
                writer.WriteStartElement("payor");
                if (!string.IsNullOrEmpty(ik))
                {
                    FHIRIdentifier ident = new FHIRIdentifier() { System = "http://fhir.de/NamingSystem/arge-ik/iknr", Value = ik };
                    writer.WriteRaw(ident.GetXmlFragment());
                }
                if (!string.IsNullOrEmpty(NameKostentraeger))
                {
                    writer.WriteStartElement("display");
                    writer.WriteAttributeString("value", NameKostentraeger);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        private static void WriteCodedExtension(XmlTextWriter writer, string url, string system, string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            FHIRExtension ext = new FHIRExtension();
            ext.Url = new Uri(url);
            ext.ValueCoding = new FHIRCoding() { System = system, Code = code };
            writer.WriteRaw(ext.GetXmlFragment());
        }
    }
}
