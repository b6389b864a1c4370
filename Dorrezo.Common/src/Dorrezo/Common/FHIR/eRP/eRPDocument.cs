using Dorrezo.Common.FHIR.DiMus_Common;
using Dorrezo.Common.FHIR.eAU;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.eRP
{
    /// <summary>
    /// Document bundle of an electronic prescription: identified by its prescription id, made of
    /// the composition, the prescription (MedicationRequest), the medication, the patient, the
    /// doctor and an optional attester, the practice, the coverage and, for an ASV team, the
    /// practitioner role.
    /// </summary>
    public class eRPDocument : FHIRBundle, ICloneable
    {
        private readonly string _pruefnummer;

        public eRPDocument(string prescriptionId, string pruefnummer)
        {
            PrescriptionId = prescriptionId;
            _pruefnummer = pruefnummer;
            this.TypeOfBundle = BundleType.document;
            this.Id = Guid.NewGuid().ToString();
            Meta = new FHIRMeta();
            Meta.Profiles = new List<string>();
            Meta.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_ERP_Bundle|1.1.0");
        }

        /// <summary>
        /// Prescription id of the e-prescription (the server's task id replaces a placeholder).
        /// </summary>
        public string PrescriptionId { get; set; }
        public DateTime? RpAusstellungsdatum { get; set; }
        public FHIROrganization CostCenterResource { get; set; }
        public FHIRPractitioner BehandlerResource { get; set; }
        public FHIRPractitioner AttesterResource { get; set; }
        public FHIRPatient PatientResource { get; set; }
        public FHIRCoverage KVVResource { get; set; }
        public string ASVTeamnummer { get; set; }
        /// <summary>
        /// Two-digit status mark of the eGK (written as the legal basis of the composition).
        /// </summary>
        public string EgKStatusKennzeichen { get; set; }
        public eRPMedicationBase MedicationRessource { get; set; }
        public eRPMedicationRequest VerordnungsRessource { get; set; }

        /// <summary>
        /// A shallow copy: the copy shares the resources, so a caller replaces the ones it changes.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public XmlDocument ToXML()
        {
            eRPComposition composition = new eRPComposition(_pruefnummer);
            composition.Datum = RpAusstellungsdatum ?? TimeStamp;
            composition.StatusKennzeichen = EgKStatusKennzeichen;
            List<FHIRResource> resources = new List<FHIRResource>();
            resources.Add(composition);
            if (VerordnungsRessource != null)
            {
                if (MedicationRessource != null)
                {
                    VerordnungsRessource.Medication_ref_GUID = MedicationRessource.Id;
                }
                composition.Prescription_ref_GUID = VerordnungsRessource.Id;
                resources.Add(VerordnungsRessource);
            }
            if (MedicationRessource != null)
            {
                resources.Add(MedicationRessource);
            }
            if (PatientResource != null)
            {
                composition.Subject_ref_GUID = PatientResource.Id;
                resources.Add(PatientResource);
            }
            if (BehandlerResource != null)
            {
                composition.Practitioner_ref_GUID = BehandlerResource.Id;
                resources.Add(BehandlerResource);
            }
            if (AttesterResource != null)
            {
                composition.AttestingPractitioner_ref_GUID = AttesterResource.Id;
                resources.Add(AttesterResource);
            }
            if (CostCenterResource != null)
            {
                composition.Custodian_ref_GUID = CostCenterResource.Id;
                resources.Add(CostCenterResource);
            }
            if (KVVResource != null)
            {
                composition.Coverage_ref_GUID = KVVResource.Id;
                resources.Add(KVVResource);
            }
            if (!string.IsNullOrEmpty(ASVTeamnummer) && BehandlerResource != null)
            {
                FHIRPractitionerRole role = new FHIRPractitionerRole();
                role.Practitioner_ref_GUID = BehandlerResource.Id;
                role.ASVTeamnummer = ASVTeamnummer;
                composition.PractitionerRole_ref_GUID = role.Id;
                resources.Add(role);
            }

            XmlDocument doc = eAUDocument.WriteDocument(this, null, resources);
            // The bundle is identified by the prescription id (PrescriptionID naming system).
            if (!string.IsNullOrEmpty(PrescriptionId))
            {
                XmlDocument ident = new XmlDocument();
                ident.LoadXml("<identifier xmlns=\"http://hl7.org/fhir\"><system value=\"https://gematik.de/fhir/NamingSystem/PrescriptionID\"/><value value=\""
                    + System.Security.SecurityElement.Escape(PrescriptionId) + "\"/></identifier>");
                XmlNode type = doc.DocumentElement["type", "http://hl7.org/fhir"];
                doc.DocumentElement.InsertBefore(doc.ImportNode(ident.DocumentElement, true), type);
            }
            return doc;
        }

        /// <summary>
        /// Composition of the e-prescription (form type e16A) with its prescription, coverage and
        /// practitioner-role sections.
        /// </summary>
        private class eRPComposition : FHIRComposition
        {
            private readonly string _pruefnummer;

            public eRPComposition(string pruefnummer)
            {
                _pruefnummer = pruefnummer;
                Meta = new FHIRMeta();
                Meta.Profiles = new List<string>();
                Meta.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_ERP_Composition|1.1.0");
                Typ = new FHIRCodeableConcept() { Name = "type" };
                Typ.Codings.Add(new FHIRCoding() { System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_FORMULAR_ART", Code = "e16A" });
                Title = "elektronische Arzneimittelverordnung";
            }

            public string StatusKennzeichen { get; set; }
            public string Prescription_ref_GUID { get; set; }
            public string Coverage_ref_GUID { get; set; }
            public string PractitionerRole_ref_GUID { get; set; }

            public override string GetXmlFragment()
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));
                    WriteRessourceHeader(ref writer);
                    if (!string.IsNullOrEmpty(StatusKennzeichen))
                    {
                        FHIRExtension ext = new FHIRExtension();
                        ext.Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_FOR_Legal_basis");
                        ext.ValueCoding = new FHIRCoding() { System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_STATUSKENNZEICHEN", Code = StatusKennzeichen };
                        writer.WriteRaw(ext.GetXmlFragment());
                    }
                    Value(writer, "status", "final");
                    writer.WriteRaw(Typ.GetXmlFragment());
                    Reference(writer, "subject", Subject_ref_GUID);
                    if (Datum.HasValue)
                    {
                        Value(writer, "date", Datum.Value.ToString("yyyy-MM-dd'T'HH:mm:ssK"));
                    }
                    Reference(writer, "author", Practitioner_ref_GUID);
                    if (!string.IsNullOrEmpty(_pruefnummer))
                    {
                        writer.WriteStartElement("author");
                        Value(writer, "type", "Device");
                        writer.WriteRaw(new FHIRIdentifier() { System = "https://fhir.kbv.de/NamingSystem/KBV_NS_FOR_Pruefnummer", Value = _pruefnummer }.GetXmlFragment());
                        writer.WriteEndElement();
                    }
                    Value(writer, "title", Title);
                    if (!string.IsNullOrEmpty(AttestingPractitioner_ref_GUID))
                    {
                        writer.WriteStartElement("attester");
                        Value(writer, "mode", "legal");
                        Reference(writer, "party", AttestingPractitioner_ref_GUID);
                        writer.WriteEndElement();
                    }
                    Reference(writer, "custodian", Custodian_ref_GUID);
                    Section(writer, "Prescription", Prescription_ref_GUID);
                    Section(writer, "Coverage", Coverage_ref_GUID);
                    Section(writer, "FOR_PractitionerRole", PractitionerRole_ref_GUID);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.Flush();
                    ms.Seek(0, SeekOrigin.Begin);
                    return new StreamReader(ms).ReadToEnd();
                }
            }

            private static void Value(XmlTextWriter writer, string name, string value)
            {
                writer.WriteStartElement(name);
                writer.WriteAttributeString("value", value);
                writer.WriteEndElement();
            }

            private static void Reference(XmlTextWriter writer, string name, string guid)
            {
                if (string.IsNullOrEmpty(guid))
                {
                    return;
                }
                writer.WriteStartElement(name);
                Value(writer, "reference", "urn:uuid:" + guid);
                writer.WriteEndElement();
            }

            private static void Section(XmlTextWriter writer, string code, string guid)
            {
                if (string.IsNullOrEmpty(guid))
                {
                    return;
                }
                writer.WriteStartElement("section");
                writer.WriteStartElement("code");
                writer.WriteRaw(new FHIRCoding() { System = "https://fhir.kbv.de/CodeSystem/KBV_CS_ERP_Section_Type", Code = code }.GetXmlFragment());
                writer.WriteEndElement();
                Reference(writer, "entry", guid);
                writer.WriteEndElement();
            }
        }
    }
}
