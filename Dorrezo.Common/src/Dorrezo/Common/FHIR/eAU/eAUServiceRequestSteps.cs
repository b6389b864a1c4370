using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.eAU
{
    /// <summary>
    /// ServiceRequest resource of an eAU: one further step (transit doctor, rehabilitation,
    /// gradual return, other measure with its text) for the sick-note condition.
    /// </summary>
    public class eAUServiceRequestSteps : FHIRResource
    {
        public eAUServiceRequestSteps()
        {
            this.Id = Guid.NewGuid().ToString();
            this.Resourcename = "ServiceRequest";
            this.Meta = new FHIRMeta();
            this.Meta.Profiles = new System.Collections.Generic.List<string>();
            this.Meta.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_EAU_Service_Request|1.2");
        }

        public string ConditionAU_ref_GUID { get; set; }
        public string Patient_ref_GUID { get; set; }
        public string Practitioner_ref_GUID { get; set; }
        public eAUWeitereSchritte WeitereSchritte { get; set; }
        /// <summary>
        /// Text of the other measure; written only with SonstigeMaßnahme.
        /// </summary>
        public string SonstigesText { get; set; }

        public override string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));
                WriteRessourceHeader(ref writer);

                WriteValue(writer, "status", "active");
                WriteValue(writer, "intent", "order");

                FHIRCodeableConcept code = new FHIRCodeableConcept() { Name = "code" };
                code.Codings.Add(new FHIRCoding() { System = "https://fhir.kbv.de/CodeSystem/KBV_CS_EAU_Weitere_Schritte", Code = WeitereSchritte.ToString() });
                if (WeitereSchritte == eAUWeitereSchritte.SonstigeMaßnahme && !string.IsNullOrEmpty(SonstigesText))
                {
                    code.OptionalText = SonstigesText;
                }
                writer.WriteRaw(code.GetXmlFragment());

                WriteReference(writer, "subject", Patient_ref_GUID);
                WriteReference(writer, "requester", Practitioner_ref_GUID);
                WriteReference(writer, "reasonReference", ConditionAU_ref_GUID);

                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        private static void WriteValue(XmlTextWriter writer, string name, string value)
        {
            writer.WriteStartElement(name);
            writer.WriteAttributeString("value", value);
            writer.WriteEndElement();
        }

        private static void WriteReference(XmlTextWriter writer, string name, string guid)
        {
            if (string.IsNullOrEmpty(guid))
            {
                return;
            }
            writer.WriteStartElement(name);
            WriteValue(writer, "reference", "urn:uuid:" + guid);
            writer.WriteEndElement();
        }
    }
}
