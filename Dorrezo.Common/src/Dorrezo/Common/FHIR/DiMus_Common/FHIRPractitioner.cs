/*
 * Builds a Practitioner resource and serializes it to an XML fragment: identifiers first, then the
 * name, then up to three qualification entries. The constructor assigns a new GUID Id and the
 * version 1.2 practitioner profile. Identifiers and codings are produced by FHIRTypedIdentifier
 * and FHIRCoding and spliced in raw, while the qualification wrappers are written directly around
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.DiMus_Common
{
    public class FHIRPractitioner : FHIRResource
    {
        /// <summary>
        /// Starts as Undefined, which keeps the numeric qualification entry out of the output.
        /// </summary>
        private PractitionerQualification _qualification = PractitionerQualification.Undefined;

        #region C'tor

        public FHIRPractitioner()
        {
            Id = Guid.NewGuid().ToString();
            Resourcename = "Practitioner";
            FHIRMeta m = new FHIRMeta();
            m.Profiles = new List<string>();
            string version = "1.2";
            m.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_FOR_Practitioner|" + version);
            Meta = m;
        }

        #endregion C'tor

        public FHIRHumanName Name { get; set; }
        public string LANR { get; set; }
        public string ZANR { get; set; }
        public string Telematik_ID { get; set; }

        public PractitionerQualification Qualification
        {
            get
            {
                return _qualification;
            }

            set
            {
                _qualification = value;
            }
        }

        /// <summary>
        /// An empty or null Berufsbezeichnung skips the job-title qualification.
        /// </summary>
        public string Berufsbezeichnung { get; set; }
        public Practitioner_Speciality ASV_Fachgruppennummer { get; set; }

        #region Public Methods

        public override string GetXmlFragment()
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                // Uses UTF-8 without a byte order mark and writes no XML declaration, so the
                // fragment can be embedded by a parent writer.
                XmlTextWriter xmlWriter = new XmlTextWriter(memStream, new UTF8Encoding(false));

                WriteRessourceHeader(ref xmlWriter);

                // LANR and ZANR exclude each other: a non-empty LANR is written and ZANR is then
                // ignored, and ZANR appears only when LANR is empty.
                if (!string.IsNullOrEmpty(LANR))
                {
                    FHIRTypedIdentifier identifier = new FHIRTypedIdentifier();
                    identifier.IdentifierUsage = IdentifierUse.official;
                    identifier.IdentifierType = new FHIRCoding() { System = "http://terminology.hl7.org/CodeSystem/v2-0203", Code = "LANR" };
                    // The LANR uses the v2-0203 type code LANR with the KBV ANR naming system and
                    // is marked official.
                    identifier.System = "https://fhir.kbv.de/NamingSystem/KBV_NS_Base_ANR";
                    identifier.Value = LANR;

                    string identifierStr = identifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(identifierStr))
                    {
                        xmlWriter.WriteRaw(identifierStr);
                    }
                }
                else if (!string.IsNullOrEmpty(ZANR))
                {
                    FHIRTypedIdentifier identifier = new FHIRTypedIdentifier();
                    identifier.IdentifierUsage = IdentifierUse.official;
                    // The ZANR is typed from the German basis identifier-type code system rather
                    // than v2-0203.
                    identifier.IdentifierType = new FHIRCoding() { System = "http://fhir.de/CodeSystem/identifier-type-de-basis", Code = "ZANR" };
                    identifier.System = "http://fhir.de/sid/kzbv/zahnarztnummer";
                    identifier.Value = ZANR;

                    string identifierStr = identifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(identifierStr))
                    {
                        xmlWriter.WriteRaw(identifierStr);
                    }
                }

                // The Telematik-ID does not depend on the LANR/ZANR choice and is added after it
                // whenever set.
                if (!string.IsNullOrEmpty(Telematik_ID))
                {
                    FHIRTypedIdentifier identifier = new FHIRTypedIdentifier();
                    identifier.IdentifierUsage = IdentifierUse.official;
                    identifier.IdentifierType = new FHIRCoding() { System = "http://terminology.hl7.org/CodeSystem/v2-0203", Code = "PRN" };
                    identifier.System = "https://solralin.de/fhir/sid/telematik-id";
                    identifier.Value = Telematik_ID;

                    string identifierStr = identifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(identifierStr))
                    {
                        xmlWriter.WriteRaw(identifierStr);
                    }

                }

                // name must follow the identifiers to keep the FHIR element order.
                if (Name != null)
                {
                    string nameStr = Name.GetXmlFragment();
                    if (!string.IsNullOrEmpty(nameStr))
                    {
                        xmlWriter.WriteRaw(nameStr);
                    }
                }

                //Zusätzliche Personendaten
                //https://simplifier.net/eAU/eaufachinformation__arztpraxis_01
                //https://simplifier.net/basisprofil-de-r4/, Version 1.0.0

                if (Qualification != PractitionerQualification.Undefined)
                {
                    // Each qualification is a qualification/code pair wrapping one coding; the two
                    // WriteEndElement calls below must match these two starts.
                    xmlWriter.WriteStartElement("qualification");
                    xmlWriter.WriteStartElement("code");

                    FHIRCoding coding = new FHIRCoding();
                    coding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_FOR_Qualification_Type";
                    // The enum's integer value, padded to two digits, becomes the code, e.g. value
                    // 3 gives 03 and value 12 stays 12.
                    coding.Code = ((int)_qualification).ToString("00");

                    string codingStr = coding.GetXmlFragment();
                    if (!string.IsNullOrEmpty(codingStr))
                    {
                        xmlWriter.WriteRaw(codingStr);
                    }

                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }


                // The job title becomes a second qualification whose coding code is the fixed word
                // Berufsbezeichnung, while the free text itself goes in the text element after the
                // coding.
                if (!string.IsNullOrEmpty(Berufsbezeichnung))
                {
                    xmlWriter.WriteStartElement("qualification");
                    xmlWriter.WriteStartElement("code");

                    FHIRCoding coding = new FHIRCoding();
                    coding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_FOR_Berufsbezeichnung";
                    coding.Code = "Berufsbezeichnung";

                    string codingStr = coding.GetXmlFragment();
                    if (!string.IsNullOrEmpty(codingStr))
                    {
                        xmlWriter.WriteRaw(codingStr);
                    }

                    // text is written after the raw coding and before code is closed, so it sits
                    // inside code next to the coding.
                    xmlWriter.WriteStartElement("text");
                    xmlWriter.WriteAttributeString("value", Berufsbezeichnung);
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }

                // A third qualification carries the ASV specialty group number; unlike the
                // qualification type it is not padded, e.g. value 7 gives 7.
                if (ASV_Fachgruppennummer != Practitioner_Speciality.Undefined)
                {
                    xmlWriter.WriteStartElement("qualification");
                    xmlWriter.WriteStartElement("code");

                    FHIRCoding coding = new FHIRCoding();
                    coding.System = "https://fhir.kbv.de/NamingSystem/KBV_NS_FOR_Fachgruppennummer_ASV";
                    coding.Code = ((int)ASV_Fachgruppennummer).ToString();

                    string codingStr = coding.GetXmlFragment();
                    if (!string.IsNullOrEmpty(codingStr))
                    {
                        xmlWriter.WriteRaw(codingStr);
                    }

                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }


                // These two closes balance the elements WriteRessourceHeader left open; each
                // qualification block has already closed its own pair.
                xmlWriter.WriteEndElement(); //Resource
                xmlWriter.WriteEndElement(); //Entry

                xmlWriter.Flush();
                // Rewinding after Flush makes ReadToEnd return the fragment rather than an empty
                // string.
                memStream.Seek(0, System.IO.SeekOrigin.Begin);
                StreamReader reader = new StreamReader(memStream);
                return reader.ReadToEnd();

            }

        }

        #endregion Public Methods
    }
}
