/*
 * Builds a Patient resource and serializes it to an XML fragment in the order identifier, name,
 * birthDate, gender, address. The constructor assigns a new GUID Id and the version 1.2 patient
 * profile. GetXmlFragment picks the identifier system and type from IdTyp and always writes a
 * birthDate. When no date is known it writes a placeholder with a data-absent-reason extension. It
 * adds an official-gender extension for the two codes mapped to other. Serializing changes the
 * object: a missing BirthDate and its reason are stored back into the properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.DiMus_Common
{
    public class FHIRPatient : FHIRResource
    {
        /// <summary>
        /// Starts as Undefined, which suppresses the identifier even when VersichertenId is filled.
        /// </summary>
        private VersichertenIdType _idTyp = VersichertenIdType.Undefined;
        /// <summary>
        /// DataIsNotAbsent means no data-absent-reason extension is written on birthDate.
        /// </summary>
        private DataAbsentReason _reasonForNoBirthdate = DataAbsentReason.DataIsNotAbsent;

        #region C'tor

        public FHIRPatient()
        {
            Id = Guid.NewGuid().ToString();
            Resourcename = "Patient";
            FHIRMeta m = new FHIRMeta();
            m.Profiles = new List<string>();
            string version = "1.2";
            m.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_FOR_Patient|" + version);
            Meta = m;
        }

        #endregion C'tor

        public VersichertenIdType IdTyp
        {
            get
            {
                return _idTyp;
            }

            set
            {
                _idTyp = value;
            }
        }
        public string VersichertenId { get; set; }
        public FHIRHumanName Name { get; set; }
        public DateTime? BirthDate { get; set; }

        public DataAbsentReason ReasonForNoBirthdate
        {
            get
            {
                return _reasonForNoBirthdate;
            }

            set
            {
                _reasonForNoBirthdate = value;
            }
        }

        public FHIRAddress Adresse { get; set; }
        public GenderCode Gender { get; set; }

        public override string GetXmlFragment()
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(memStream, new UTF8Encoding(false));

                WriteRessourceHeader(ref xmlWriter);

                // Both an id value and a known id type are needed; if either is missing, no
                // identifier is written.
                if (!string.IsNullOrEmpty(VersichertenId) && IdTyp != VersichertenIdType.Undefined)
                {
                    string codeSystem = "http://fhir.de/CodeSystem/identifier-type-de-basis";
                    string system = "http://fhir.de/sid/gkv/kvid-10";
                    FHIRTypedIdentifier identifier = null;

                    // GKV and PKV produce the same KVID-10 identifier with type KVZ10. kvk
                    // switches to the kvk-versichertennummer system and the KBV type code system.
                    // Any IdTyp not listed leaves identifier null, so nothing is written.
                    switch (IdTyp)
                    {
                        case VersichertenIdType.GKV:
                            identifier = new FHIRTypedIdentifier() { System = system, Value = VersichertenId, IdentifierType = new FHIRCoding() { Code = "KVZ10", System = codeSystem } };
                            break;
                        case VersichertenIdType.PKV:
                            identifier = new FHIRTypedIdentifier() { System = system, Value = VersichertenId, IdentifierType = new FHIRCoding() { Code = "KVZ10", System = codeSystem } };
                            break;
                        case VersichertenIdType.kvk:
                            identifier = new FHIRTypedIdentifier() { System = "http://fhir.de/sid/gkv/kvk-versichertennummer", Value = VersichertenId, IdentifierType = new FHIRCoding() { Code = "kvk", System = "https://fhir.kbv.de/CodeSystem/KBV_CS_Base_identifier_type" } };
                            break;
                        // GKV_ZALVINIA keeps the KVID-10 system but uses type code GKV.
                        case VersichertenIdType.GKV_ZALVINIA:
                            identifier = new FHIRTypedIdentifier() { System = system, Value = VersichertenId, IdentifierType = new FHIRCoding() { Code = "GKV", System = codeSystem } };
                            break;
                    }

                    if (identifier != null)
                    {
                        string identifierStr = identifier.GetXmlFragment();
                        if (!string.IsNullOrEmpty(identifierStr))
                        {
                            xmlWriter.WriteRaw(identifierStr);
                        }
                    }


                }

                // A null Name writes no name element.
                if (Name != null)
                {
                    string nameStr = Name.GetXmlFragment();
                    if (!string.IsNullOrEmpty(nameStr))
                    {
                        xmlWriter.WriteRaw(nameStr);
                    }
                }

                // A missing birth date is replaced by 1 January of the current year, and the
                // reason becomes unknown unless one was already set. Both values are written back
                // to the properties, so a second call sees a set BirthDate and keeps the earlier
                // year.
                if (!BirthDate.HasValue)
                {
                    BirthDate = new DateTime(DateTime.Today.Year, 1, 1);
                    if (ReasonForNoBirthdate == DataAbsentReason.DataIsNotAbsent) { ReasonForNoBirthdate = DataAbsentReason.unknown; }
                }

                xmlWriter.WriteStartElement("birthDate");
                // The yyyy-MM-dd format gives the zero-padded FHIR date form, e.g. month 3 day 7
                // ends in -03-07.
                xmlWriter.WriteAttributeString("value", BirthDate.Value.ToString("yyyy-MM-dd"));

                // The extension is written whenever a reason is set, even alongside a real
                // BirthDate; underscores in the enum name become hyphens to form the code.
                if (ReasonForNoBirthdate != DataAbsentReason.DataIsNotAbsent)
                {
                    FHIRExtension e = new FHIRExtension() { Url = new Uri("http://hl7.org/fhir/StructureDefinition/data-absent-reason"), ExtensionValue = ReasonForNoBirthdate.ToString().Replace("_", "-") };
                    string extentionStr = e.GetXmlFragment();
                    if (!string.IsNullOrEmpty(extentionStr))
                    {
                        xmlWriter.WriteRaw(extentionStr);
                    }
                }

                // Closing birthDate only after the extension keeps the extension as its child.
                xmlWriter.WriteEndElement();

                // NotSet writes no gender. Male and Female map to male and female.
                // Undifferentiated and Divers both become other and get an extra coding, X
                // unbestimmt or D divers, from the German official-gender code system. Any other
                // GenderCode value leaves the value attribute empty.
                if (Gender != GenderCode.NotSet)
                {
                    string genderCoding = string.Empty;
                    string amtlichCoding = string.Empty;
                    string amtlichDisplay = string.Empty;

                    switch (Gender)
                    {
                        case GenderCode.Male:
                            genderCoding = "male";
                            break;
                        case GenderCode.Female:
                            genderCoding = "female";
                            break;
                        case GenderCode.Undifferentiated:
                            genderCoding = "other";
                            amtlichCoding = "X";
                            amtlichDisplay = "unbestimmt";
                            break;
                        case GenderCode.Divers:
                            genderCoding = "other";
                            amtlichCoding = "D";
                            amtlichDisplay = "divers";
                            break;
                    }


                    xmlWriter.WriteStartElement("gender");
                    xmlWriter.WriteAttributeString("value", genderCoding);

                    // Only the two codes mapped to other carry the gender-amtlich-de extension,
                    // nested in gender after its value attribute.
                    if(Gender == GenderCode.Undifferentiated || Gender == GenderCode.Divers)
                    {
                        FHIRExtension e = new FHIRExtension()
                        {
                            Url = new Uri("http://fhir.de/StructureDefinition/gender-amtlich-de"),
                            ValueCoding = new FHIRCoding()
                            {
                                Code = amtlichCoding,
                                Display = amtlichDisplay,
                                System = "http://fhir.de/CodeSystem/gender-amtlich-de"
                            }                            
                        };
                        string extentionStr = e.GetXmlFragment();
                        if (!string.IsNullOrEmpty(extentionStr))
                        {
                            xmlWriter.WriteRaw(extentionStr);
                        }
                    }

                    xmlWriter.WriteEndElement();
                }

                if (Adresse != null)
                {
                    string adresseStr = Adresse.GetXmlFragment();
                    if (!string.IsNullOrEmpty(adresseStr))
                    {
                        xmlWriter.WriteRaw(adresseStr);
                    }
                }


                // These close the elements opened by WriteRessourceHeader, since every element
                // opened in this method is already closed.
                xmlWriter.WriteEndElement(); //Resource
                xmlWriter.WriteEndElement(); //Entry

                xmlWriter.Flush();
                // Rewinding after Flush lets the reader return the whole fragment from the start.
                memStream.Seek(0, System.IO.SeekOrigin.Begin);
                StreamReader reader = new StreamReader(memStream);
                return reader.ReadToEnd();
            }
        }
    }
}
