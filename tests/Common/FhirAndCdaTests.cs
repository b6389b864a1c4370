using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Common.Cda;
using Dorrezo.Common.FHIR.DiMus_Common;
using Dorrezo.Common.FHIR.eAU;
using Dorrezo.Common.FHIRSerializable;
using Dorrezo.Common.FHIRSerializable.eErsatzbescheinigung;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Common
{
    public class FhirAndCdaTests
    {
        private static XmlNamespaceManager Fhir(XmlDocument doc)
        {
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("f", "http://hl7.org/fhir");
            return ns;
        }

        [Fact]
        public void StornoBundleListsCompositionPractitionerOrganizationAndList()
        {
            var practitioner = new FHIRPractitioner { LANR = "123456601" };
            var organization = new Dorrezo.Common.FHIR.DiMus_Common.FHIROrganization { BSNR = "987654300", OrganizationName = "Praxis" };
            var storno = new eAUStornoDocument("PRUEF-1", new DateTime(2024, 3, 5))
            {
                BehandlerResource = practitioner,
                CostCenterResource = organization,
                Stornierte_eAU_Ref_GUID = "cancelled-guid"
            };

            XmlDocument doc = storno.ToXML();
            var ns = Fhir(doc);

            Assert.Equal("document", doc.SelectSingleNode("/f:Bundle/f:type/@value", ns).Value);
            XmlNodeList resources = doc.SelectNodes("/f:Bundle/f:entry/f:resource/*", ns);
            Assert.Equal(new[] { "Composition", "Practitioner", "Organization", "List" },
                new[] { resources[0].LocalName, resources[1].LocalName, resources[2].LocalName, resources[3].LocalName });

            XmlNode composition = resources[0];
            Assert.Equal("e013", composition.SelectSingleNode("f:type/f:coding/f:code/@value", ns).Value);
            Assert.Equal("2024-03-05", composition.SelectSingleNode("f:date/@value", ns).Value);
            Assert.Equal("urn:uuid:" + practitioner.Id, composition.SelectSingleNode("f:author/f:reference/@value", ns).Value);
            Assert.Equal("urn:uuid:" + organization.Id, composition.SelectSingleNode("f:custodian/f:reference/@value", ns).Value);

            // The composition's section points at the list, and the list at the cancelled document.
            string listId = resources[3].SelectSingleNode("f:id/@value", ns).Value;
            Assert.Equal("urn:uuid:" + listId, composition.SelectSingleNode("f:section/f:entry/f:reference/@value", ns).Value);
            Assert.Equal("urn:uuid:cancelled-guid", resources[3].SelectSingleNode("f:entry/f:item/f:reference/@value", ns).Value);
        }

        [Fact]
        public void SickNoteBundleReferencesItsCoverageAndConditionAndPaysTheBgWhenItsIkIsKnown()
        {
            var patient = new FHIRPatient();
            var coverage = new FHIRCoverage
            {
                IKKrankenkasse = "101575519",
                IKBG = "120390887",
                NameKostentraeger = "BG Bau",
                VersicherungsArt = PayorType.UK,
                Patient_ref_GUID = patient.Id
            };
            var condition = new eAUConditionAU { AUVon = new DateTime(2024, 3, 4), AUBis = new DateTime(2024, 3, 8) };
            var au = new eAUDocument(AUTypus.ERST, "PRUEF-1")
            {
                AUAusstellungsdatum = new DateTime(2024, 3, 4),
                PatientResource = patient,
                KVVResource = coverage,
                ConditionAU = condition
            };
            au.DocumentIdentifierValue = "abc";

            XmlDocument doc = au.ToXML();
            var ns = Fhir(doc);

            Assert.Equal("EEAU0_abc.xml", au.GetFileName(false));
            Assert.Equal("urn:uuid:abc", doc.SelectSingleNode("/f:Bundle/f:identifier/f:value/@value", ns).Value);
            XmlNode composition = doc.SelectSingleNode("/f:Bundle/f:entry[1]/f:resource/f:Composition", ns);
            Assert.Equal("ERST", composition.SelectSingleNode("f:type/f:coding/f:code/@value", ns).Value);
            Assert.Equal("urn:uuid:" + coverage.Id,
                composition.SelectSingleNode("f:section[f:code/f:coding/f:code/@value='Coverage']/f:entry/f:reference/@value", ns).Value);
            Assert.Equal("urn:uuid:" + condition.Id,
                composition.SelectSingleNode("f:section[f:code/f:coding/f:code/@value='AU_Condition']/f:entry/f:reference/@value", ns).Value);

            XmlNode cover = doc.SelectSingleNode("/f:Bundle/f:entry/f:resource/f:Coverage", ns);
            Assert.Equal("120390887", cover.SelectSingleNode("f:payor/f:identifier/f:value/@value", ns).Value);
            Assert.Equal("UK", cover.SelectSingleNode("f:type/f:coding/f:code/@value", ns).Value);
            Assert.Equal("urn:uuid:" + patient.Id, cover.SelectSingleNode("f:beneficiary/f:reference/@value", ns).Value);
        }

        [Fact]
        public void PrescriptionBundleCarriesItsPrescriptionIdAndLinksRequestToMedication()
        {
            var medication = new Dorrezo.Common.FHIR.eRP.eRPMedicationPZN();
            var request = new Dorrezo.Common.FHIR.eRP.eRPMedicationRequest(new DateTime(2024, 3, 4));
            var erp = new Dorrezo.Common.FHIR.eRP.eRPDocument("160.000.000.000.001.23", "PRUEF-2")
            {
                MedicationRessource = medication,
                VerordnungsRessource = request
            };

            XmlDocument doc = erp.ToXML();
            var ns = Fhir(doc);

            Assert.Equal("160.000.000.000.001.23", doc.SelectSingleNode("/f:Bundle/f:identifier/f:value/@value", ns).Value);
            Assert.Equal("type", doc.SelectSingleNode("/f:Bundle/f:identifier", ns).NextSibling.LocalName);
            Assert.Equal(medication.Id, request.Medication_ref_GUID);
            XmlNode composition = doc.SelectSingleNode("/f:Bundle/f:entry[1]/f:resource/f:Composition", ns);
            Assert.Equal("urn:uuid:" + request.Id,
                composition.SelectSingleNode("f:section[f:code/f:coding/f:code/@value='Prescription']/f:entry/f:reference/@value", ns).Value);
        }

        [Fact]
        public void SerializableBundleReadsResourcesByTypeAndSkipsUnknownOnes()
        {
            const string xml =
                "<Bundle xmlns='http://hl7.org/fhir'><type value='searchset'/>" +
                "<entry><fullUrl value='urn:uuid:1'/><resource><DocumentReference>" +
                "<id value='doc1'/><identifier><value value='ident-1'/></identifier>" +
                "<category><coding><code value='BRI'/></coding></category>" +
                "<description value='Arztbrief'/>" +
                "<content><attachment><contentType value='application/pdf'/><size value='1024'/><title value='brief.pdf'/></attachment></content>" +
                "</DocumentReference></resource></entry>" +
                "<entry><resource><Basic><id value='x'/></Basic></resource></entry></Bundle>";

            var bundle = (FHIRBundle)new XmlSerializer(typeof(FHIRBundle)).Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

            Assert.Equal("searchset", bundle.type.value);
            Assert.Equal(2, bundle.entry.Length);
            var doc = Assert.IsType<EPAMHDDocumentReference>(bundle.entry[0].resource.ResourceContent);
            Assert.Equal("ident-1", doc.identifier.value.value);
            Assert.Equal("BRI", doc.category.coding[0].code.value);
            Assert.Equal("Arztbrief", doc.description.GetValue());
            Assert.Equal("1024", doc.content.attachment.size.value);
            Assert.Null(bundle.entry[1].resource.ResourceContent);
        }

        [Fact]
        public void SerializableResourceIsWrittenUnderItsResourceTypeWithTypedExtensionValues()
        {
            var header = new EEBHeader
            {
                type = new FHIRGenericValue("request"),
                extension = new[]
                {
                    new FHIRExtension
                    {
                        url = "https://example.org/Einverstaendnis",
                        value = new FHIRElement[] { new FHIRGenericValue("true") },
                        ElementTypes = new[] { FHIRElementTypes.valueBoolean }
                    }
                }
            };
            var bundle = new FHIRBundle
            {
                type = new FHIRGenericValue("message"),
                entry = new[] { new FHIREntry { fullUrl = new FHIRGenericValue("urn:uuid:h"), resource = new FHIRResource { ResourceContent = header } } }
            };

            var writer = new StringWriter();
            new XmlSerializer(typeof(FHIRBundle)).Serialize(writer, bundle);
            var doc = new XmlDocument();
            doc.LoadXml(writer.ToString());
            var ns = Fhir(doc);

            XmlNode written = doc.SelectSingleNode("/f:Bundle/f:entry/f:resource/f:MessageHeader", ns);
            Assert.NotNull(written);
            Assert.Equal("https://example.org/Einverstaendnis", written.SelectSingleNode("f:extension/@url", ns).Value);
            Assert.Equal("true", written.SelectSingleNode("f:extension/f:valueBoolean/@value", ns).Value);
            Assert.Equal("Betriebsstätte Arzt", written.SelectSingleNode("f:eventCoding/f:display/@value", ns).Value);
            Assert.Equal("request", written.SelectSingleNode("f:type/@value", ns).Value);
        }

        [Fact]
        public void EauCdaHeaderWritesTemplatePatientAuthorCustodianAndAuthenticator()
        {
            var document = new CdaDocument_eAU(new ObjectIdentifier("1.2.276.0.76.3645.239"));
            CdaHeader header = document.Header;
            header.DocumentTitle = "Arbeitsunfähigkeitsbescheinigung";
            header.ConfidentialityCode = new CodeElement("N", "2.16.840.1.113883.5.25");
            header.DocumentType = new CodeElement("85216-0", "2.16.840.1.113883.6.1", "Disability examination note");
            header.UniqueDocumentId = 42;

            var author = new Author("1.2.276.0.76.10.2049", AuthorType.Human) { FirstName = "Eva", Name = "Arzt", Erstellungsdatum = new DateTime(2024, 3, 5) };
            author.LANR = "123456601";
            header.CdaAuthor = author;

            var patient = new PatientRole(new ObjectIdentifier("1.2.276.0.76.3.1.139.3.871"))
            {
                RootId = "1.2.276.0.76.10.2048",
                FirstName = "Max",
                Name = "Muster",
                GenderValue = administrativeGenderCode.Male,
                BirthDate = new DateTime(1970, 1, 2),
                PatientNumber = 4711,
                eGKId = "A123456789",
                PatientContractId = "99"
            };
            header.CdaPatient = patient;

            header.Custodian = new CustodianOrganisation { BSNR = "987654300", Name = "Praxis Muster" };
            header.Custodian.Addresses.Add(new CdaAddress { AddressType = CdaAddressType.office, City = "Berlin", PostalCode = "10115" });

            header.Authenticator = new LegalAuthenticator("1.2.276.0.76.4.16") { TimeFormat = "yyyyMMdd", FirstName = "Eva", Name = "Arzt", SignatureDateTime = new DateTime(2024, 3, 5), LANR = "123456601" };
            header.Authenticator.AdditionalOrganisation = new CdaOrganisation { Name = "Praxis Muster" };

            XmlDocument xml = document.Xml;
            var ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("h", "urn:hl7-org:v3");
            Func<string, string> at = path => xml.SelectSingleNode("/h:ClinicalDocument/" + path, ns)?.Value;

            Assert.Equal("1.2.276.0.76.10.1025", at("h:templateId/@root"));
            Assert.Equal("POCD_HD000040", at("h:typeId/@extension"));
            Assert.Equal("1.2.276.0.76.10.2048", at("h:recordTarget/h:templateId/@root"));
            Assert.Equal("4711", at("h:recordTarget/h:patientRole/h:id[@root='1.2.276.0.76.3.1.139.3.871']/@extension"));
            Assert.Equal("A123456789", at("h:recordTarget/h:patientRole/h:id[@root='1.2.276.0.76.4.8']/@extension"));
            Assert.Equal("Muster", at("h:recordTarget/h:patientRole/h:patient/h:name/h:family/text()"));
            Assert.Equal("M", at("h:recordTarget/h:patientRole/h:patient/h:administrativeGenderCode/@code"));
            Assert.Equal("19700102", at("h:recordTarget/h:patientRole/h:patient/h:birthTime/@value"));
            Assert.Equal("123456601", at("h:author/h:assignedAuthor/h:id[@root='1.2.276.0.76.4.16']/@extension"));
            Assert.Equal("987654300", at("h:custodian/h:assignedCustodian/h:representedCustodianOrganization/h:id[@root='1.2.276.0.76.4.17']/@extension"));
            Assert.Equal("WP", at("h:custodian/h:assignedCustodian/h:representedCustodianOrganization/h:addr/@use"));
            Assert.Equal("20240305", at("h:legalAuthenticator/h:time/@value"));
            Assert.Equal("I", at("h:legalAuthenticator/h:signatureCode/@code"));
            Assert.Equal("123456601", at("h:legalAuthenticator/h:assignedEntity/h:id/@extension"));
            // The organisation stands beside the person, not inside it, in the node writer too.
            Assert.Equal("Praxis Muster", at("h:legalAuthenticator/h:assignedEntity/h:representedOrganization/h:name/text()"));
            XmlNode entity = header.Authenticator.GetXmlFragment(new XmlDocument());
            Assert.Equal("Praxis Muster", entity.SelectSingleNode("assignedEntity/representedOrganization/name")?.InnerText);

            // The record target read back from the written patientRole gives the same ids.
            var parsed = new PatientRole(new ObjectIdentifier("1.2.276.0.76.3.1.139.3.871"));
            parsed.ParseXMLElement((XmlElement)xml.SelectSingleNode("/h:ClinicalDocument/h:recordTarget/h:patientRole", ns));
            Assert.Equal(4711, parsed.PatientNumber);
            Assert.Equal("99", parsed.PatientContractId);
            Assert.Equal("Max", parsed.FirstName);
        }
    }
}
