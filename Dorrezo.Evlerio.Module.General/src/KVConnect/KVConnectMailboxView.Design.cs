/*
 * Pulls patient data out of incoming message XML and matches a FHIR certificate bundle against
 * stored patients. BindEErsatzbescheinigungToPatient deserializes the bundle text from
 * temp_BescheinigungBundle with XmlSerializer. It reads the patient's GKV identifier and the
 * coverage payor's identifier, then searches FindKvk under the current cost center.
 * temp_create_AnfrageBundle goes the other way: it fills request parameters from currentCC, hands
 * them to getEEBDocument and serializes the returned bundle to text. getPatientDataFromXML walks
 * the first patientRole element of a CDA-style document and passes addr and patient children to
 * two helpers, which write into the one Patient instance it returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Dorrezo.NetAdvantage.Resources;
using Dorrezo.Evlerio.Client.DocumentView;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListBar;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.General.KVConnect
{
	public partial class KVConnectMailboxView : SubView
	{
        /// <summary>
        /// Steps from XML text to a stored patient. It deserializes the bundle and picks the first
        /// Patient entry and the first EEBCoverage entry. It reads the KVNR through
        /// getIdentifierValue and the IK number from the payor, then queries the patient service.
        /// Every missing piece ends the method early, with nothing written back. The search also
        /// reads currentCC.ID, so currentCC must be set before calling.
        /// </summary>
        private void BindEErsatzbescheinigungToPatient(SOLVORO.Evlerio.Services.Communication.Contract.CommonMailDTO currentMail, ref string absenderString)
        {
            string testxml = temp_BescheinigungBundle();

            // The serializer is built for FHIRBundle, so the root element and namespace of the
            // text must match that type's XML mapping. Otherwise Deserialize throws, and nothing
            // here catches that.
            System.Xml.Serialization.XmlSerializer xmlSerf = new System.Xml.Serialization.XmlSerializer(typeof(Dorrezo.Common.FHIRSerializable.FHIRBundle));

            Dorrezo.Common.FHIRSerializable.FHIRBundle bundle;

            using (System.IO.TextReader tr = new System.IO.StringReader(testxml))
            {
                bundle = (Dorrezo.Common.FHIRSerializable.FHIRBundle)xmlSerf.Deserialize(tr);

                // An empty or absent entry array means there is nothing to match, so the method
                // leaves before either FirstOrDefault runs.
                if (bundle == null || bundle.entry == null || bundle.entry.Length == 0)
                {
                    return;
                }
            }

            // The resource type is decided by the runtime type of ResourceContent, not by the
            // element name. Only the first matching entry is used, so a second Patient entry is
            // ignored.
            var patientEntry = bundle.entry.FirstOrDefault(e => e.resource != null && e.resource.ResourceContent != null && e.resource.ResourceContent is Dorrezo.Common.FHIRSerializable.General.Patient);

            if (patientEntry == null)
                return;
            

            // The coverage is needed for the payor identifier. Without one, the lookup below
            // cannot be narrowed and the method stops.
            var coverageEntry = bundle.entry.FirstOrDefault(e => e.resource != null && e.resource.ResourceContent != null && e.resource.ResourceContent is Dorrezo.Common.FHIRSerializable.eErsatzbescheinigung.EEBCoverage);

            if (coverageEntry == null)
                return;

            var patientResource = (Dorrezo.Common.FHIRSerializable.General.Patient)patientEntry.resource.ResourceContent;

            // Looks for the identifier whose type coding has the code "GKV". A null result does
            // not end the method yet; it only skips the service lookup below.
            var kvnr = getIdentifierValue(patientResource.identifier, "GKV");


            var coverageResource = (Dorrezo.Common.FHIRSerializable.eErsatzbescheinigung.EEBCoverage)coverageEntry.resource.ResourceContent;

            // Each link of payor.identifier.value is checked, because any of them may be left out
            // of the XML. A missing one would otherwise throw a NullReferenceException on the next
            // line.
            if (coverageResource == null || coverageResource.payor == null || coverageResource.payor.identifier == null || coverageResource.payor.identifier.value == null)
                return;

            // The first .value is the FHIR identifier's value element; the second is the string
            // held in that element's value attribute.
            string iknr = coverageResource.payor.identifier.value.value;

            if(kvnr != null)
            {
                // The service comes from ServiceManager inside a using block, so it is disposed as
                // soon as the lookup ends, on early exit too.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService pms = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                {
                    // The search is narrowed by the current cost center's ID, the payor's IK
                    // number and the KVNR. The other criteria are passed as null and the last
                    // argument as 0.
                    var list = pms.FindKvk(null, currentCC.ID, null, null, null, iknr, null,    kvnr, 0);

                    // Only an exact single hit is taken as a match. Zero results, or several
                    // records for the same KVNR and IK number, load no patient.
                    if(list.Length == 1)
                    {
                        var pat = pms.GetPatientByID(list[0].PatientID);
                    }
                }
            }

        }

        /// <summary>
        /// Scans identifiers in order and returns the value of the first one that has any coding
        /// with the requested code. Example: for the bundle's patient, the identifier coded "GKV"
        /// yields its value string. It returns null for a null array or when nothing matches. An
        /// identifier without a type or coding is skipped, not treated as an error.
        /// </summary>
        private string getIdentifierValue(Dorrezo.Common.FHIRSerializable.FHIRIdentifier[] identifiers, string code)
        {
            if (identifiers == null)
                return null;

            foreach ( Dorrezo.Common.FHIRSerializable.FHIRIdentifier identifier in identifiers)
            {
                if(identifier.type != null && identifier.type.coding != null)
                {
                    // The comparison is exact and case-sensitive, so "gkv" would not match "GKV".
                    var coding = identifier.type.coding.FirstOrDefault(c => c.code.value == code);

                    if (coding != null)
                        return identifier.value.value;
                }
            }

            return null;
        }


        /// <summary>
        /// TEMP, nur für Test Bescheinigung.
        /// </summary>
        private string temp_create_AnfrageBundle()
        {

            var specificRequestParameters = new SOLVORO.Evlerio.Services.Communication.Contract.eErsatzbescheinigungSpecificRequestParameters();

            // These two IDs are fixed literals rather than values taken from currentCC.
            specificRequestParameters.CostCenterIdFrom = 123456789;
            specificRequestParameters.CareproviderIdFrom = 987654321;

            // When no cost center is selected, the BSNR, name and address fields stay at their
            // defaults, and the bundle is built without them.
            if (currentCC != null)
            {
                specificRequestParameters.BSNR = currentCC.BSNR;
                specificRequestParameters.CostCenterName = currentCC.Name;
                specificRequestParameters.CostCenterStreetNo = currentCC.Street;
                specificRequestParameters.CostCenterCity = currentCC.City;
                specificRequestParameters.CostCenterPhone = currentCC.Phone;
                specificRequestParameters.CostCenterPostalCode = currentCC.PostCode;
                specificRequestParameters.CostCenterCountry = "D";
            }

            // A fresh GUID is made for each call, so two calls never produce the same request
            // UUID.
            specificRequestParameters.UUID = System.Guid.NewGuid().ToString();

            // [Prüfsystem, ja nein]
            specificRequestParameters.IsTestSystem = true;

            // [KVNR Empfänger]		
            specificRequestParameters.PatientId = 24;
            specificRequestParameters.KVNR = "T029653290";

            // The XML layout of the result is decided by getEEBDocument. This method only turns
            // whatever bundle it returns into text.
            var bundle = getEEBDocument(specificRequestParameters);
            

            System.Xml.Serialization.XmlSerializer xmlSerf = new System.Xml.Serialization.XmlSerializer(typeof(Dorrezo.Common.FHIRSerializable.FHIRBundle));

            // Because a StringWriter reports UTF-16, the XML declaration in the returned string
            // names that encoding, whatever encoding the text is later saved or sent in.
            using (System.IO.TextWriter writerf = new System.IO.StringWriter())
            {
                xmlSerf.Serialize(writerf, bundle);

                return writerf.ToString();
            }
        }

        /// <summary>
        /// TEMP, nur für Test Bescheinigung.
        /// </summary>
        private string temp_BescheinigungBundle()
        {
            // A verbatim string, so each doubled quote becomes one quote character in the XML
            // text. The text is what BindEErsatzbescheinigungToPatient deserializes. Its Patient
            // identifier carries the "GKV" coding, and its Coverage holds the payor identifier
            // that method reads.
            return @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Bundle xmlns=""http://hl7.org/fhir"">
   <id value=""07ddeb8a-e41e-473a-8724-a513ffb7afce"" />
   <meta>
      <profile value=""https://solralin.de/fhir/eeb/StructureDefinition/EEBBescheinigungBundle"" />
   </meta>
   <identifier>
      <system value=""urn:ietf:rfc:3986"" />
      <value value=""urn:uuid:5b9794d3-f292-4692-bc6f-18c1320fd592"" />
   </identifier>
   <type value=""message"" />
   <timestamp value=""2024-02-09T06:34:49.645+01:00"" />
   <entry>
      <fullUrl value=""https://solralin.de/fhir/MessageHeader/c600beab-92f3-4c4f-a0a4-795681533141"" />
      <resource>
         <MessageHeader xmlns=""http://hl7.org/fhir"">
            <id value=""c600beab-92f3-4c4f-a0a4-795681533141"" />
            <meta>
               <profile value=""https://solralin.de/fhir/eeb/StructureDefinition/EEBBescheinigungHeader"" />
            </meta>
            <eventCoding>
               <system value=""https://solralin.de/fhir/directory/CodeSystem/PractitionerProfessionOID"" />
               <code value=""1.2.276.0.76.4.49"" />
               <display value=""Versicherte/-r"" />
            </eventCoding>
            <source>
               <endpoint value=""http://www.tk.de"" />
            </source>
         </MessageHeader>
      </resource>
   </entry>
   <entry>
      <fullUrl value=""https://solralin.de/fhir/Patient/cb7d4484-bade-47f5-985f-86196b6678a2"" />
      <resource>
         <Patient xmlns=""http://hl7.org/fhir"">
            <id value=""cb7d4484-bade-47f5-985f-86196b6678a2"" />
            <meta>
               <profile value=""https://fhir.kbv.de/StructureDefinition/KBV_PR_FOR_Patient|1.1.0"" />
            </meta>
            <identifier>
               <type>
                  <coding>
                     <system value=""http://fhir.de/CodeSystem/identifier-type-de-basis"" />
                     <code value=""GKV"" />
                  </coding>
               </type>
               <system value=""http://fhir.de/sid/gkv/kvid-10"" />
               <value value=""S040464113"" />
            </identifier>
            <name>
               <use value=""official"" />
               <family value=""Musterfrau"">
                  <extension url=""http://hl7.org/fhir/StructureDefinition/humanname-own-name"">
                     <valueString value=""Musterfrau"" />
                  </extension>
               </family>
               <given value=""Erika"" />
            </name>
            <birthDate value=""1969-02-23"" />
            <address>
               <type value=""both"" />
               <line value=""Musterweg 1"">
                  <extension url=""http://hl7.org/fhir/StructureDefinition/iso21090-ADXP-streetName"">
                     <valueString value=""Musterweg"" />
                  </extension>
                  <extension url=""http://hl7.org/fhir/StructureDefinition/iso21090-ADXP-houseNumber"">
                     <valueString value=""1"" />
                  </extension>
               </line>
               <city value=""Musterstadt"" />
               <postalCode value=""12345"" />
            </address>
         </Patient>
      </resource>
   </entry>
   <entry>
      <fullUrl value=""https://solralin.de/fhir/Coverage/90733223-ef0d-426a-8248-f28c55846933"" />
      <resource>
         <Coverage xmlns=""http://hl7.org/fhir"">
            <id value=""90733223-ef0d-426a-8248-f28c55846933"" />
            <meta>
               <profile value=""https://solralin.de/fhir/eeb/StructureDefinition/EEBCoverageEgk"" />
            </meta>
            <extension url=""http://fhir.de/StructureDefinition/gkv/version-vsdm"">
               <valueString value=""5.2.0"" />
            </extension>
            <extension url=""https://solralin.de/fhir/eeb/StructureDefinition/AllgemeineVersicherungsdaten"">
               <valueBase64Binary value=""H4sIAAAAAAAAALVS30/CMBD+V5a+Q7fhMjBdCYIxZAJGFI0vpG7Htmy7mbag8tfbETSMEPTFlzbf3X0/0h7rf5SFtQGpsgoD4rRtYgFGVZxhEpDxfNbqdr1ey/GIpbTAWBQVQkA+QZE+Z4/D5aAoEighQ1jUIlEKco2JioUGfJ7cWsPRZLm4vp+PZ9OAeG23NjCWqAKSav12Sem7ahsFobO8HQNdCbpRcVkfdGPmCWc/whrkAaptVJSu9ZazK0gyRO7a7oXtuC6j+wILK2WCaCkgqckNmAOiEeGO7Xi+5zk9Rk/2m6xCAMYgzRMBHx0xDntsKkrgDxClmOUgrVAKNIq5UAoY3TXZ4FXW/R3pb0m7Hd/37M5/JA2/U9EzsegxPvkdL2sl9DbDVaUa4CZcNL4ThdTcORDZlw45y30ao7/c8Z9md9w3pPpm9NwkPbamjWC0uVj0923mX0VJQk0vAwAA"" />
            </extension>
            <extension url=""https://solralin.de/fhir/eeb/StructureDefinition/PersoenlicheVersichertendaten"">
               <valueBase64Binary value=""H4sIAAAAAAAAAI1S21LCMBD9lU7e21C0WJxtGG6jjFwUFH1jYrvSjm3qJAEv3+6DWwQExwdfkpyzm7Mnu4HWW5E7a9QmK1XEfK/GHFRxmWRqGbHBbOKGYdB0/YA5xkqVyLxUGLF3NKwl4K67uKarJao8i1OcVzK0a4uUScvDaOh0e6PFvD+dDSbjiAVevapANZWJWGrtyznnr8ZbYiFt9uwlyJ8kX5ukqBa+pnwm4EBXHyG1GPREO/SbZ6dBo+4D/x2DjT0l4AIfV9oacrUqhN9sNGv1+gnwIxrmpVayQDHMjCStLYKxjNPN6fbKxX7HvZm63TJB4PsAyZs4zTFOrbivVPcIZlZLY1C1E420k6PS2Bwz+yHTXIS1sBYAP+Jgoq0YfSp6hgJeARhS5wXcl6kylJRLai9qGhKKHvC/aODfV7bVRQd1ninUDhEe8B0Nl3Jl1KooqK8h+TiA+6Qf53zXTH48EP6PbyC+AA9oidhpAgAA"" />
            </extension>
            <extension url=""https://solralin.de/fhir/eeb/StructureDefinition/GeschuetzteVersichertendaten"">
               <valueBase64Binary value=""H4sIAAAAAAAAAIVPXWvCQBD8K+HezWohoGXvpGgpQq3QUBFf5EjWXPByKblN2ubX90ILtSj4Mvs1zMzi/LOyUUeNL2snxSQei4hcVuelK6RYpZvRdJrMRpNERJ61y7WtHUnxRV7MFb4tDk/kM9MS90zbQSUz1DAFYoDd+jlaLNeH7eNrutq8SJHEd4NBsHReCsP8fg/w4eOCKs3lKc4Jjho6n1cDQBf4QuG+7bWxrSt8iMCtV5j+1DHCb4dwhUSWTlx24TluNBWk8IGanm3IqGYIfwPutXH6/PZ/EWwuteD28+obUb40hF4BAAA=""/>
            </extension>
            <status value=""active"" />
            <type>
               <coding>
                  <system value=""http://fhir.de/CodeSystem/versicherungsart-de-basis"" />
                  <code value=""GKV"" />
                  <display value=""gesetzliche Krankenversicherung"" />
               </coding>
            </type>
            <beneficiary>
               <reference value=""Patient/cb7d4484-bade-47f5-985f-86196b6678a2"" />
            </beneficiary>
            <period>
               <start value=""2024-02-09"" />
               <end value=""2024-03-31"" />
            </period>
            <payor>
               <identifier>
                  <system value=""http://fhir.de/sid/arge-ik/iknr"" />
                  <value value=""103500693"" />
               </identifier>
               <display value=""Techniker Krankenkasse"" />
            </payor>
         </Coverage>
      </resource>
   </entry>
</Bundle>";
        }

        /// <summary>
        /// Builds a Patient from the message XML. Only the IdentityInformationResponse type is
        /// parsed; any other type returns an empty Patient. The reader is loaded whole into an
        /// XmlDocument, so it must be positioned at a well-formed document. Fields are filled by
        /// the last matching child node, so a later id, addr or telecom overwrites an earlier one
        /// of the same kind.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient getPatientDataFromXML(System.Xml.XmlReader xtr, MedicalMessageServiceType mailType)
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Patient returnPat = new Dorrezo.Evlerio.Beo.PatientManagement.Patient();

            System.Xml.XmlDocument xD = new System.Xml.XmlDocument();
            xD.Load(xtr);

            if (mailType == MedicalMessageServiceType.IdentityInformationResponse)
            {
                // Searches the whole document by tag name, and only the first patientRole found is
                // used. Name matching includes any namespace prefix, so a prefixed "x:patientRole"
                // would not be found.
                var elements = xD.GetElementsByTagName("patientRole");

                if (elements != null)
                {
                    // The XmlNodeList indexer gives null rather than throwing when the list is
                    // empty, so the next line's null check covers a document with no patientRole.
                    var patientRole = elements[0];
                    if (patientRole == null || !patientRole.HasChildNodes)
                        return returnPat;


                    var nodes = patientRole.ChildNodes;



                    if (nodes != null)
                    {
                        foreach (System.Xml.XmlNode node in nodes)
                        {
                            // Names are lower-cased once so the cases below match regardless of
                            // the XML's casing, e.g. "birthTime" or "administrativeGenderCode".
                            var currentName = node.Name.ToLower();

                            switch (currentName)
                            {
                                // In this switch, continue skips to the next child node of
                                // patientRole, leaving the Patient unchanged for that node.
                                case "id":
                                    {
                                        if (node.Attributes == null || node.Attributes["root"] == null)
                                            continue;

                                        var rootVal = node.Attributes["root"].InnerText;

                                        // Accepts only id elements whose root equals one of these
                                        // two values, compared ignoring case. Ids with any other
                                        // root are skipped.
                                        if (string.Compare(rootVal, "1.2.276.0.76.4.8", true) != 0 && string.Compare(rootVal, "1.2.276.0.76.4.1", true) != 0)
                                            continue;

                                        var extension = node.Attributes["extension"] != null ? node.Attributes["extension"].InnerText : null;

                                        if (string.IsNullOrEmpty(extension))
                                            continue;

                                        // A value longer than ten characters is cut to ten only
                                        // when its first ten pass the EGK number check. For
                                        // example, an eleven-character value whose first ten pass
                                        // ends up with just those ten. Otherwise the full value is
                                        // kept.
                                        if (extension.Length > 10 && Dorrezo.Evlerio.Beo.PatientManagement.KVK.IsMembershipIDAnEGKNumber(extension.Substring(0, 10)))
                                            extension = extension.Substring(0, 10);


                                        // A new KVK is created for each accepted id, so a second
                                        // accepted id replaces the first rather than adding to it.
                                        returnPat.KVK = new Dorrezo.Evlerio.Beo.PatientManagement.KVK();
                                        returnPat.KVK.MembershipID = extension;


                                        break;
                                    }
                                case "addr":
                                    {
                                        GetPatientAddressFromXmlNode(node, returnPat);
                                        break;
                                    }
                                case "telecom":
                                    {

                                        if (node.Attributes == null || node.Attributes["value"] == null)
                                            continue;

                                        var value = node.Attributes["value"].InnerText;

                                        // The optional use attribute decides whether a contact
                                        // counts as work, mobile or private. Without it, the type
                                        // stays AddressUseCDA.NULL.
                                        var typeAttribute = node.Attributes["use"];
                                        var xmlAttribute = typeAttribute != null ? typeAttribute.InnerText : null;

                                        Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA adressType = Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.NULL;

                                        if (!string.IsNullOrEmpty(xmlAttribute))
                                        {
                                            // Enum.TryParse without the ignoreCase flag is
                                            // case-sensitive, so the use text must match the enum
                                            // member name exactly. The return value is not
                                            // checked.
                                            System.Enum.TryParse(xmlAttribute, out adressType);
                                        }


                                        // The fixed prefix length is cut off: "fax:" is four
                                        // characters, so "fax:0301234" stores "0301234". HP and WP
                                        // go to the work fax; every other use goes to the private
                                        // fax.
                                        if (value.StartsWith("fax:", System.StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            switch (adressType)
                                            {
                                                case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.HP:
                                                case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.WP:
                                                    returnPat.FaxWork = value.Substring(4);
                                                    break;
                                                case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.NULL:
                                                    returnPat.FaxPrivate = value.Substring(4);
                                                    break;
                                                default:
                                                    returnPat.FaxPrivate = value.Substring(4);
                                                    break;
                                            }
                                        }
                                        else if (value.StartsWith("mailto:", System.StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            switch (adressType)
                                            {
                                                case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.HP:
                                                case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.WP:
                                                    returnPat.EmailWork = value.Substring(7);
                                                    break;
                                                case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.NULL:
                                                    returnPat.EmailPrivate = value.Substring(7);
                                                    break;
                                                default:
                                                    returnPat.EmailPrivate = value.Substring(7);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            string number;

                                            // Any other scheme is removed up to and including the
                                            // first colon. For example, "tel:+49 30 1234" gives
                                            // "+49 30 1234", and a value without a colon is kept
                                            // whole.
                                            if (value.Contains(":"))
                                            {
                                                number = value.Substring(value.IndexOf(":") + 1);
                                            }
                                            else
                                            {
                                                number = value;
                                            }

                                            if (adressType != Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.NULL)
                                            {
                                                // DIR, HP and WP count as work phones. MC is stored
                                                // as a mobile and TMPW as a work mobile. Every other
                                                // parsed use, and a missing one, falls to the
                                                // private phone list.
                                                switch (adressType)
                                                {
                                                    case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.DIR:
                                                    case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.HP:
                                                    case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.WP:
                                                        returnPat.PhonesWork.Add(Dorrezo.Evlerio.Beo.PatientManagement.ContactItemType.PhoneWork, number);
                                                        break;
                                                    case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.MC:
                                                        returnPat.PhonesMobile.Add(Dorrezo.Evlerio.Beo.PatientManagement.ContactItemType.MobilePhone, number);
                                                        break;
                                                    case Dorrezo.Evlerio.Beo.PatientManagement.AddressUseCDA.TMPW:
                                                        returnPat.PhonesMobile.Add(Dorrezo.Evlerio.Beo.PatientManagement.ContactItemType.MobilePhoneWork, number);
                                                        break;
                                                    default:
                                                        returnPat.PhonesPrivate.Add(Dorrezo.Evlerio.Beo.PatientManagement.ContactItemType.PhonePrivate, number);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                returnPat.PhonesPrivate.Add(Dorrezo.Evlerio.Beo.PatientManagement.ContactItemType.PhonePrivate, number);
                                            }
                                        }

                                        break;
                                    }
                                case "patient":
                                    {
                                        GetPatienDataFromXmlNode(node, returnPat);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            return returnPat;
        }

        /// <summary>
        /// Fills name, birth date and gender from the children of the patient element. For several
        /// given or family elements, the last one read wins. A birthTime or
        /// administrativeGenderCode without its value or code attribute makes the attribute indexer
        /// return null, and the InnerText access then throws.
        /// </summary>
        private void GetPatienDataFromXmlNode(System.Xml.XmlNode patientNode, Dorrezo.Evlerio.Beo.PatientManagement.Patient returnPat)
        {
            if (patientNode.HasChildNodes)
            {
                foreach (System.Xml.XmlNode node in patientNode.ChildNodes)
                {
                    var currentName = node.Name.ToLower();

                    switch (currentName)
                    {
                        case "name":
                            {
                                foreach (System.Xml.XmlNode nameNode in node.ChildNodes)
                                {
                                    currentName = nameNode.Name.ToLower();

                                    switch (currentName)
                                    {
                                        case "given":
                                            returnPat.FirstName = nameNode.InnerText;
                                            break;
                                        case "family":
                                            returnPat.Name = nameNode.InnerText;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            }
                        case "birthtime":
                            {
                                var birthDateString = node.Attributes["value"].InnerText;
                                // The raw value attribute text goes to DateUtils.ReverseDate with
                                // true. Any conversion of the string into the BirthDate value
                                // happens there.
                                returnPat.BirthDate = Dorrezo.Common.Util.DateUtils.ReverseDate(birthDateString, true);
                                break;
                            }
                        case "administrativegendercode":
                            {
                                // The code is lower-cased, so "F" and "f" both map to Female, and
                                // "M" and "m" to Male. Any other code, such as "UN", becomes
                                // Unknown.
                                currentName = node.Attributes["code"].InnerText.ToLower();

                                switch (currentName)
                                {
                                    case "f":
                                        returnPat.Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female;
                                        break;
                                    case "m":
                                        returnPat.Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male;
                                        break;
                                    default:
                                        returnPat.Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Unknown;
                                        break;
                                }

                                break;
                            }
                        default:
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Copies city, postal code, street and house number from the addr children into the
        /// Patient, matching element names case-insensitively. It runs once for each addr element,
        /// so a later address overwrites fields set by an earlier one.
        /// </summary>
        private void GetPatientAddressFromXmlNode(System.Xml.XmlNode addrnode, Dorrezo.Evlerio.Beo.PatientManagement.Patient returnPat)
        {

            if (addrnode.HasChildNodes)
            {
                foreach (System.Xml.XmlNode node in addrnode.ChildNodes)
                {
                    switch (node.Name.ToLower())
                    {
                        case "city":
                            returnPat.City = node.InnerText;
                            break;
                        case "postalcode":
                            returnPat.ZipCode = node.InnerText;
                            break;
                        case "streetname":
                            returnPat.StreetOhneHN = node.InnerText;
                            break;
                        case "housenumber":
                            returnPat.HausNummer = node.InnerText;
                            break;
                        // The free-text line is split into street and house number only when
                        // neither part has been set yet. It therefore yields to separate
                        // streetName or houseNumber elements that come before it. Ones that come
                        // after it still overwrite the split result.
                        case "streetaddressline":
                            if (string.IsNullOrEmpty(returnPat.StreetOhneHN) && string.IsNullOrEmpty(returnPat.HausNummer))
                            {
                                string testStreet;
                                string testHn;
                                // RegexUtil.SplitStreetAndHousenumber returns both parts through
                                // out parameters. They are assigned even when empty, and a later
                                // addr element's split can replace them.
                                Dorrezo.Common.Util.RegexUtil.SplitStreetAndHousenumber(node.InnerText, out testStreet, out testHn);
                                returnPat.StreetOhneHN = testStreet;
                                returnPat.HausNummer = testHn;
                            }

                            break;
                        default:
                            break;
                    }
                }
            }
          
        }
    }
}
