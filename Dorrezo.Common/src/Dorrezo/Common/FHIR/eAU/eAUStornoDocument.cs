/*
 * Builds the FHIR document bundle that cancels an earlier eAU, and names the file it is stored
 * under. The constructor fixes the bundle type, a fresh bundle Id and a fresh document identifier.
 * Callers then set the practitioner, the cost-bearing organization and the GUID of the cancelled
 * eAU. ToXML creates a list resource pointing at that eAU and a composition referring to the list,
 * practitioner and organization. It adds them as entries with urn:uuid full URLs, writes the
 * bundle and parses it into an XmlDocument.
 */
using Dorrezo.Common.FHIR.DiMus_Common;
using Dorrezo.Common.FHIR.V30;
using Dorrezo.Common.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.eAU
{

    public class eAUStornoDocument : FHIRBundle
    {
        /// <summary>
        /// Date of the cancellation, handed to the composition on each ToXML call.
        /// </summary>
        private DateTime _stornodatum;
        private string _diMusPruefnummer = null;
        private string _documentIdentifierValue = null;

        public eAUStornoDocument(string DiMusPruefnummer, DateTime StornoDatum)
        {
            _diMusPruefnummer = DiMusPruefnummer;
            _stornodatum = StornoDatum;
            this.TypeOfBundle = BundleType.document;
            this.Id = Guid.NewGuid().ToString();
            // The document identifier is separate from the bundle Id; GetFileName and the
            // identifier element both use it.
            _documentIdentifierValue = Guid.NewGuid().ToString();
            FHIRMeta FM = new FHIRMeta();
            FM.Profiles = new List<string>();
            string Version = "1.2";
            FM.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_EAU_Storno_Bundle|" + Version);
            Meta = FM;
        }

        public FHIRPractitioner BehandlerResource { get; set; }
        public FHIROrganization CostCenterResource { get; set; }
        public string Stornierte_eAU_Ref_GUID { get; set; }

        public string DocumentIdentifierValue
        {
            // Regenerates a GUID if the value was set to null or empty, so the identifier is never
            // empty when read; the new value is stored, so later reads return the same one.
            get
            {
                if (string.IsNullOrEmpty(_documentIdentifierValue))
                {
                    _documentIdentifierValue = Guid.NewGuid().ToString();
                }
                return _documentIdentifierValue;
            }
            set
            {
                _documentIdentifierValue = value;
            }
        }

        /// <summary>
        /// A test run gives "TEAU0_Storno_" plus the identifier plus ".xml", production gives
        /// "EEAU0_Storno_" instead; DoNotAppendExtension drops the ".xml".
        /// </summary>
        public string GetFileName(bool isTestVersion, bool DoNotAppendExtension = false)
        {
            if (string.IsNullOrEmpty(DocumentIdentifierValue))
            {
                throw new NullReferenceException("ID der Stornonachricht noch nicht vorhanden");
            }

            StringBuilder sb = new StringBuilder();
            if (isTestVersion)
            {
                sb.Append("TEAU0_Storno_");
            }
            else
            {
                sb.Append("EEAU0_Storno_");
            }
            sb.Append(DocumentIdentifierValue);
            if (!DoNotAppendExtension)
            {
                sb.Append(".xml");
            }
            return sb.ToString();
        }

        public XmlDocument ToXML()
        {
            XmlDocument resultXml = new XmlDocument();
            using (MemoryStream ms = new MemoryStream())
            {
                XmlWriterSettings XMLSettingsOutgoing = new XmlWriterSettings();
                XMLSettingsOutgoing.CloseOutput = true;
                XMLSettingsOutgoing.Encoding = new UTF8Encoding(false);
                XMLSettingsOutgoing.Indent = true;
                XMLSettingsOutgoing.OmitXmlDeclaration = true;

                UTF8Encoding utf8 = new UTF8Encoding(false);
                XmlTextWriter Writer = new XmlTextWriter(ms, utf8);

                Writer.WriteStartDocument();

                Writer.WriteStartElement("Bundle");
                // The namespace is written as a plain xmlns attribute, so every child element is
                // in the FHIR namespace once the result is parsed.
                Writer.WriteAttributeString("xmlns", "http://hl7.org/fhir");

                Writer.WriteStartElement("id");
                Writer.WriteAttributeString("value", this.Id);
                Writer.WriteEndElement();

                // Each call stamps the bundle meta with the current local time, so meta differs
                // between calls on the same instance.
                DateTime Zeitstempel = DateTime.Now;
                Meta.LastUpdated = Zeitstempel;
                string Meta_XML_Fragment = Meta.GetXmlFragment();
                if (!string.IsNullOrEmpty(Meta_XML_Fragment))
                {
                    Writer.WriteRaw(Meta_XML_Fragment);
                }

                FHIRIdentifier FI = new FHIRIdentifier();
                FI.System = "urn:ietf:rfc:3986";
                // The identifier is the urn:uuid form of the document identifier, the same value
                // the file name carries.
                FI.Value = string.Format("urn:uuid:{0}", DocumentIdentifierValue);
                string Identifier_XML_Fragment = FI.GetXmlFragment();
                if (!string.IsNullOrEmpty(Identifier_XML_Fragment))
                {
                    Writer.WriteRaw(Identifier_XML_Fragment);
                }


                Writer.WriteStartElement("type");
                Writer.WriteAttributeString("value", this.TypeOfBundle.ToString());
                Writer.WriteEndElement();
                if (this.TimeStamp != null)
                {
                    Writer.WriteStartElement("timestamp");
                    // The K specifier writes "Z" for UTC values, the local offset such as +01:00
                    // for local ones, and nothing for values of unspecified kind.
                    Writer.WriteAttributeString("value", this.TimeStamp.Value.ToString("yyyy-MM-dd'T'HH:mm:ssK"));
                    Writer.WriteEndElement();
                }

                // Entries are rebuilt on every call, so any entries a caller added beforehand are
                // discarded.
                Entries = new List<FHIREntry>();
                //##########################################
                //Ressource Liste der stornierten Dokumente
                eAUStornoList StornoList = new eAUStornoList();
                StornoList.Storno_ref_GUID = Stornierte_eAU_Ref_GUID;

                //##########################################
                //Ressource Composition
                eAUStornoComposition C = new eAUStornoComposition();
                if (BehandlerResource != null)
                    C.Practitioner_ref_GUID = BehandlerResource.Id;
                if (CostCenterResource != null)
                    C.Custodian_ref_GUID = CostCenterResource.Id;
                // The composition refers to the list by its Id, read here before the list's own
                // entry is added; the list's fullUrl below uses the same Id, so the reference
                // resolves.
                C.Storno_ref_GUID = StornoList.Id;
                C.Datum = _stornodatum;
                // The composition goes in first because a FHIR document bundle must start with its
                // Composition entry; the other entries follow.
                FHIREntry ECompo = new FHIREntry();
                ECompo.FullUrl = new Uri("urn:uuid:" + C.Id);
                ECompo.Resource = C;
                Entries.Add(ECompo);

                //Practitioner (Erstellender des Dokuments)
                if (BehandlerResource != null)
                {
                    // Added only when set, matching the practitioner reference assigned to the
                    // composition above.
                    FHIREntry PraEntry = new FHIREntry();
                    PraEntry.FullUrl = new Uri("urn:uuid:" + BehandlerResource.Id);
                    PraEntry.Resource = BehandlerResource;
                    Entries.Add(PraEntry);
                }
                //Organization (Kostentraeger)
                if (CostCenterResource != null)
                {
                    FHIREntry OrgEntry = new FHIREntry();
                    OrgEntry.FullUrl = new Uri("urn:uuid:" + CostCenterResource.Id);
                    OrgEntry.Resource = CostCenterResource;
                    Entries.Add(OrgEntry);
                }

                //ListenEintrag
                FHIREntry EList = new FHIREntry();
                EList.FullUrl = new Uri("urn:uuid:" + StornoList.Id);
                EList.Resource = StornoList;
                Entries.Add(EList);

                // Entries are written in list order through WriteRaw, so each fragment must
                // already be well-formed XML.
                for (int i = 0; i < Entries.Count; i++)
                {
                    FHIREntry Eintrag = Entries[i];
                    string XML_Fragment = Eintrag.GetXmlFragment();
                    if (!string.IsNullOrEmpty(XML_Fragment))
                    {
                        Writer.WriteRaw(XML_Fragment);
                    }
                }

                //##########################################

                Writer.WriteEndElement();
                Writer.WriteEndDocument();

                Writer.Flush();

                ms.Seek(0, SeekOrigin.Begin);

                StreamReader sr = new StreamReader(ms);
                // LoadXml parses the text, so malformed output shows up here as an XmlException
                // rather than in the returned document.
                resultXml.LoadXml(sr.ReadToEnd());
                // Closing the writer also closes the memory stream; the text has already been read
                // by then.
                Writer.Close();
            }

            return resultXml;
        }

    }
}
