using Dorrezo.Common.FHIR.DiMus_Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.eAU
{
    /// <summary>
    /// Document bundle of an electronic sick note: the composition (AU type, status mark, the
    /// sections), the doctor and an optional attester, the practice, the patient, the coverage,
    /// the sick-note condition, the ICD conditions with an optional free text, the further steps
    /// and, for an ASV team, the practitioner role.
    /// </summary>
    public class eAUDocument : FHIRBundle
    {
        private readonly AUTypus _auTyp;
        private readonly string _diMusPruefnummer;
        private string _documentIdentifierValue;

        public eAUDocument(AUTypus auTyp, string DiMusPruefnummer)
        {
            _auTyp = auTyp;
            _diMusPruefnummer = DiMusPruefnummer;
            this.TypeOfBundle = BundleType.document;
            this.Id = Guid.NewGuid().ToString();
            _documentIdentifierValue = Guid.NewGuid().ToString();
            Meta = new FHIRMeta();
            Meta.Profiles = new List<string>();
            Meta.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_EAU_Bundle|1.2");
            WeitereSchritte = new List<eAUServiceRequestSteps>();
            ConditionsICD = new List<eAUConditionICD>();
        }

        public DateTime? AUAusstellungsdatum { get; set; }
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
        public eAUConditionAU ConditionAU { get; set; }
        public List<eAUConditionICD> ConditionsICD { get; private set; }
        public eAUConditionICDText ConditionICDText { get; set; }
        public List<eAUServiceRequestSteps> WeitereSchritte { get; private set; }

        /// <summary>
        /// Identifier of the document; an empty one is replaced by a new GUID on the next read.
        /// </summary>
        public string DocumentIdentifierValue
        {
            get
            {
                if (string.IsNullOrEmpty(_documentIdentifierValue))
                {
                    _documentIdentifierValue = Guid.NewGuid().ToString();
                }
                return _documentIdentifierValue;
            }
            set { _documentIdentifierValue = value; }
        }

        /// <summary>
        /// "TEAU0_" (test) or "EEAU0_" plus the document identifier, with ".xml" unless left off.
        /// </summary>
        public string GetFileName(bool isTestVersion, bool DoNotAppendExtension = false)
        {
            return (isTestVersion ? "TEAU0_" : "EEAU0_") + DocumentIdentifierValue + (DoNotAppendExtension ? string.Empty : ".xml");
        }

        public XmlDocument ToXML()
        {
            eAUComposition composition = new eAUComposition(_auTyp, _diMusPruefnummer);
            composition.Datum = AUAusstellungsdatum ?? TimeStamp;
            composition.VS_StatusKennzeichen = EgKStatusKennzeichen;
            List<FHIRResource> resources = new List<FHIRResource>();
            resources.Add(composition);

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
            if (PatientResource != null)
            {
                composition.Subject_ref_GUID = PatientResource.Id;
                resources.Add(PatientResource);
            }
            if (KVVResource != null)
            {
                composition.KVV_ref_GUID = KVVResource.Id;
                resources.Add(KVVResource);
            }
            if (ConditionAU != null)
            {
                composition.AU_ref_GUID = ConditionAU.Id;
                resources.Add(ConditionAU);
            }
            if (ConditionsICD.Count > 0)
            {
                composition.ICD_ref_GUIDs = new List<string>();
                foreach (eAUConditionICD icd in ConditionsICD)
                {
                    composition.ICD_ref_GUIDs.Add(icd.Id);
                    resources.Add(icd);
                }
            }
            if (ConditionICDText != null)
            {
                composition.ICDText_ref_GUID = ConditionICDText.Id;
                resources.Add(ConditionICDText);
            }
            if (WeitereSchritte.Count > 0)
            {
                composition.WeitereSchritte_ref_GUIDs = new List<string>();
                foreach (eAUServiceRequestSteps step in WeitereSchritte)
                {
                    composition.WeitereSchritte_ref_GUIDs.Add(step.Id);
                    resources.Add(step);
                }
            }
            if (!string.IsNullOrEmpty(ASVTeamnummer) && BehandlerResource != null)
            {
                FHIRPractitionerRole role = new FHIRPractitionerRole();
                role.Practitioner_ref_GUID = BehandlerResource.Id;
                role.ASVTeamnummer = ASVTeamnummer;
                composition.ASV_Ausuebung_ref_GUID = role.Id;
                resources.Add(role);
            }
            return WriteDocument(this, DocumentIdentifierValue, resources);
        }

        /// <summary>
        /// Writes a document bundle: id, meta, the identifier (urn:uuid of the document
        /// identifier), type, timestamp and one entry per resource, the composition first.
        /// </summary>
        internal static XmlDocument WriteDocument(FHIRBundle bundle, string documentIdentifier, List<FHIRResource> resources)
        {
            bundle.Entries = new List<FHIREntry>();
            foreach (FHIRResource resource in resources)
            {
                bundle.Entries.Add(new FHIREntry() { FullUrl = new Uri("urn:uuid:" + resource.Id), Resource = resource });
            }

            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter(sb))
            using (XmlTextWriter writer = new XmlTextWriter(sw))
            {
                writer.WriteStartElement("Bundle", "http://hl7.org/fhir");
                writer.WriteStartElement("id");
                writer.WriteAttributeString("value", bundle.Id);
                writer.WriteEndElement();
                if (bundle.Meta != null)
                {
                    bundle.Meta.LastUpdated = DateTime.Now;
                    writer.WriteRaw(bundle.Meta.GetXmlFragment());
                }
                if (!string.IsNullOrEmpty(documentIdentifier))
                {
                    writer.WriteRaw(new FHIRIdentifier() { System = "urn:ietf:rfc:3986", Value = "urn:uuid:" + documentIdentifier }.GetXmlFragment());
                }
                writer.WriteStartElement("type");
                writer.WriteAttributeString("value", bundle.TypeOfBundle.ToString());
                writer.WriteEndElement();
                if (bundle.TimeStamp != null)
                {
                    writer.WriteStartElement("timestamp");
                    writer.WriteAttributeString("value", bundle.TimeStamp.Value.ToString("yyyy-MM-dd'T'HH:mm:ssK"));
                    writer.WriteEndElement();
                }
                foreach (FHIREntry entry in bundle.Entries)
                {
                    string fragment = entry.GetXmlFragment();
                    if (!string.IsNullOrEmpty(fragment))
                    {
                        writer.WriteRaw(fragment);
                    }
                }
                writer.WriteEndElement();
            }
            XmlDocument result = new XmlDocument();
            result.LoadXml(sb.ToString());
            return result;
        }
    }
}
