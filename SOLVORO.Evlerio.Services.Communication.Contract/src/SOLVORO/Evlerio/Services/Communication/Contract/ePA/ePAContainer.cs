/*
 * Collects one patient's record-upload state: cost center, party, patient and membership
 * identifiers, connection fields and an ordered list of entries. Entries come from two sources.
 * FromPatientRecordEntry turns each attached file into a PDF entry. FromStringBundle deserializes
 * a FHIR bundle XML string into entries. ToProvideAndRegisterDocumentSetB then turns the entries
 * into an XDS.b ProvideAndRegisterDocumentSet request: every entry's bytes become a base64
 * document, and private helpers add author, document and submission-set metadata, reading the
 * current user from World.Instance. WriteToDisk stores the container through ePATools under a name
 * built from the cost center, the patient and the local time.
 */
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Dorrezo.Common.FHIRSerializable;
using System.Xml;
using Dorrezo.Evlerio.Beo.Phr;
using System.IO;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData;
using Dorrezo.Evlerio.Security;
using System.Security.Cryptography;
using Org.BouncyCastle.Utilities.Encoders;
using System.Runtime.InteropServices;
using MimeKit;
using Org.BouncyCastle.OpenSsl;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.SMTP;
using System.Net.Http;
using System.Net.Http.Headers;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA
{
    /// <summary>
    /// One container describes one patient, identified by PatientId together with MemberShipId.
    /// Only MemberShipId reaches the generated registry metadata, and only CostCenterId and
    /// PatientId reach the file name.
    /// </summary>
    public class ePAContainer
    {
        /// <summary>
        /// Starts Data as an empty list so callers and the factory methods can Add entries at once
        /// without a null check; the other constructors chain here through this() to get the same
        /// starting state.
        /// </summary>
        public ePAContainer()
        {
            this.VAUisOpen = false;
            this.Data = new List<ePAEntry>();
        }
        /// <summary>
        /// Runs the default constructor first, so Data is empty and VAUisOpen is false before the
        /// four identifiers are assigned.
        /// </summary>
        public ePAContainer(long partyId, long costCenterId, long patientId, string memberShipId) : this()
        {
            this.PatientId = patientId;
            this.PartyId = partyId;
            this.CostCenterId = costCenterId;
            this.MemberShipId = memberShipId;
        }
        /// <summary>
        /// Copies the four identifiers from the request and nothing else; a null request throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public ePAContainer(ePARequest request) : this()
        {
            this.CostCenterId = request.CostCenterId;
            this.PartyId = request.PartyId;
            this.MemberShipId = request.MemberShipId;
            this.PatientId = request.PatientId;
        }

        /// <summary>
        /// Builds a container with one ePAEntry per file in pre.EntryFiles, in the collection's
        /// enumeration order. When EntryFiles is null or empty it returns a container whose Data is
        /// empty, which ToProvideAndRegisterDocumentSetB later turns into a null request. Each
        /// entry is marked as Created, typed as application/pdf in de-DE, and carries a SHA-1 hash
        /// and the byte length of its file. A file whose bytes are null makes the hash call throw
        /// ArgumentNullException.
        /// </summary>
        public static ePAContainer FromPatientRecordEntry(long partyId, PatientRecordEntry pre, string membershipID)
        {
            ePAContainer ret = new ePAContainer();
            ret.PatientId = pre.PatientId;
            ret.CostCenterId = pre.CostCenterId;
            ret.PartyId = partyId;
            ret.MemberShipId = membershipID;
            ret.Data = new List<ePAEntry>();
            if (pre.EntryFiles != null && pre.EntryFiles.Any())
            {
                foreach (var _file in pre.EntryFiles)
                {
                    // Only the Value of each pair is used; the key plays no part in the entry.
                    EntryFile _currentFile = _file.Value;
                    // When pre.EntryType is null the entry falls back to SelfRecorded. Created and
                    // the attachment's Creation each read DateTime.Now separately, so they can
                    // differ by a few ticks. The attachment Title is the same short text as
                    // ShortText, and metaDataDocument later reads that Title for the first entry.
                    ret.Data.Add(new ePAEntry()
                    {
                        AccessType = ePAAccessType.Created,
                        CareProviderId = pre.CareProviderId,
                        CostCenterId = ret.CostCenterId,
                        Created = DateTime.Now,
                        EntryType = pre.EntryType == null ? SystemEntryType.SelfRecorded : pre.EntryType.SystemEntryType,
                        ShortText = pre.DetailTextShort,
                        Text = pre.DetailText,
                        UserId = pre.UserId,
                        Container = new ePAAttachmentContainer()
                        {
                            Creation = DateTime.Now,
                            ContentType = "application/pdf",
                            FileContent = _currentFile.File,
                            FileName = _currentFile.FileName,
                            Hash = ComputeContentHash(_currentFile.File),
                            Language = "de-DE",
                            Size = _currentFile.File.Length,
                            Title = pre.DetailTextShort
                        }
                    });
                }
            }
            return ret;
        }

        /// <summary>
        /// Hashes the whole byte array with SHA-1 and returns the 20-byte digest as base64. That is
        /// always 28 characters, the last one '=' padding, because 20 bytes fill 6 full 3-byte
        /// groups plus one partial group. An empty array still yields a 28-character hash of empty
        /// input.
        /// </summary>
        private static string ComputeContentHash(byte[] content)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                // The using block disposes the SHA1 instance once the digest has been encoded.
                return Convert.ToBase64String(sha1.ComputeHash(content));
            }
        }


        /// <summary>
        /// Turns the container into an XDS.b ProvideAndRegisterDocumentSet request. It returns null
        /// when Data is null or empty, so callers must check for null; this early exit also keeps
        /// metaDataDocument from indexing Data[0] on an empty list. Every entry becomes a Document
        /// element, but the registry metadata describes a single ExtrinsicObject built from the
        /// first entry only. An entry whose Container is null throws when its FileContent is read.
        /// </summary>
        public ProvideAndRegisterDocumentSetRequest ToProvideAndRegisterDocumentSetB()
        {
            if (this.Data == null || this.Data.Count == 0) { return null; }
            List<ProvideAndRegisterDocumentSetRequestDocument> documents = new List<ProvideAndRegisterDocumentSetRequestDocument>();
            // Documents keep the order of Data. Each gets a fresh GUID id, so two calls on the
            // same container produce different document ids.
            foreach (var dataItem in this.Data)
            {
                documents.Add(new ProvideAndRegisterDocumentSetRequestDocument()
                {
                    id = Guid.NewGuid().ToString(),
                    Value = Convert.ToBase64String(dataItem.Container.FileContent),
                });
            }

            // The helpers run while this initializer is evaluated. They read
            // World.Instance.CurrentUser and its Organisation, which must both be non-null here or
            // the call throws.
            return new ProvideAndRegisterDocumentSetRequest()
            {
                Document = documents.ToArray(),
                SubmitObjectsRequest = new SubmitObjectsRequest()
                {
                    RegistryObjectList = new RegistryObjectList()
                    {
                        ExtrinsicObject = new RegistryObjectListExtrinsicObject()
                        {
                            Classification = metaDataAuthor(),
                            Slot = metaDataDocument()
                        },
                        RegistryPackage = new RegistryObjectListRegistryPackage()
                        {
                            Classification = metaDataAuthor2(),
                            Slot = metaDataSubmissionSet()
                        },
                    },
                },
            };
        }

        /// <summary>
        /// Builds the author classification for the document entry as four single-value slots: the
        /// current user's name, the user's organisation name, the role and the specialty. Role and
        /// specialty are sent as their Oid values, whereas metaDataAuthor2 sends Id values for the
        /// same fields, so changing one method does not change the other.
        /// </summary>
        private RegistryObjectListExtrinsicObjectClassification[] metaDataAuthor()
        {
            RegistryObjectListExtrinsicObjectClassification[] items = new RegistryObjectListExtrinsicObjectClassification[]
            {
                new RegistryObjectListExtrinsicObjectClassification
                {
                    Slot = new RegistryObjectListExtrinsicObjectClassificationSlot[]
                    {
                        new RegistryObjectListExtrinsicObjectClassificationSlot
                        {
                            name = "authorPerson",
                            ValueList = new string[]{ World.Instance.CurrentUser.Name }
                        },
                        new RegistryObjectListExtrinsicObjectClassificationSlot
                        {
                            name = "authorInstitution",
                            ValueList = new string[]{ World.Instance.CurrentUser.Organisation.Name }
                        },
                        new RegistryObjectListExtrinsicObjectClassificationSlot
                        {
                            name = "authorRole",
                            ValueList = new string[]{ AuthorRole.Behandler.Oid }
                        },
                        new RegistryObjectListExtrinsicObjectClassificationSlot
                        {
                            name = "authorSpecialty",
                            ValueList = new string[]{ AuthorSpecialty.FAAllgemeinmedizin.Oid }
                        }
                    }
                }
            };
            return items;
        }

        /// <summary>
        /// Builds the same four author slots for the submission-set package. Here the role and
        /// specialty use their Id properties rather than Oid. Name and institution are read from
        /// World.Instance afresh, so they match the document-level author only if the current user
        /// does not change between the two calls.
        /// </summary>
        private RegistryObjectListRegistryPackageClassification[] metaDataAuthor2()
        {
            RegistryObjectListRegistryPackageClassification[] items = new RegistryObjectListRegistryPackageClassification[]
            {
                new RegistryObjectListRegistryPackageClassification
                {
                    Slot = new RegistryObjectListRegistryPackageClassificationSlot[]
                    {
                        new RegistryObjectListRegistryPackageClassificationSlot
                        {
                            name = "authorPerson",
                            ValueList = new string[]{ World.Instance.CurrentUser.Name }
                        },
                        new RegistryObjectListRegistryPackageClassificationSlot
                        {
                            name = "authorInstitution",
                            ValueList = new string[]{ World.Instance.CurrentUser.Organisation.Name }
                        },
                        new RegistryObjectListRegistryPackageClassificationSlot
                        {
                            name = "authorRole",
                            ValueList = new string[]{ AuthorRole.Behandler.Id }
                        },
                        new RegistryObjectListRegistryPackageClassificationSlot
                        {
                            name = "authorSpecialty",
                            ValueList = new string[]{ AuthorSpecialty.FAAllgemeinmedizin.Id }
                        }
                    }
                }
            };
            return items;
        }

        /// <summary>
        /// Builds the document-entry slots. classCode, formatCode and typeCode are derived from
        /// Data[0] through the FromSystemEntryType lookups, and title and URI come from
        /// Data[0].Container. Other entries in Data do not influence the metadata.
        /// healthcareFacilityTypeCode and practiceSettingCode are fixed, as are languageCode de-DE
        /// and mimeType application/pdf. entryUUID and uniqueId are new GUIDs on every call.
        /// creationTime and submissionTime each read DateTime.UtcNow separately, formatted
        /// yyyyMMddHHmmss into a 14-digit string whose last six digits are the hour, minute and
        /// second; for example, 14:05:09 UTC ends in 140509.
        /// </summary>
        private RegistryObjectListExtrinsicObjectSlot[] metaDataDocument()
        {
            // The patientId slot wraps MemberShipId in a fixed template; a MemberShipId of A123
            // becomes "A123^^^&1.2.276.0.76.4.8&ISO". A null MemberShipId is rendered as an empty
            // string by string.Format, leaving the value starting with "^^^".
            RegistryObjectListExtrinsicObjectSlot[] items = new RegistryObjectListExtrinsicObjectSlot[]
            {
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                // The class code follows the first entry's type; for an entry
                                // built from a patient record with no EntryType, that type is
                                // SelfRecorded.
                                name = "classCode",
                                ValueList = new string[]{ ClassCode.FromSystemEntryType(this.Data[0]).Oid }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "creationTime",
                                ValueList = new string[]{ DateTime.UtcNow.ToString("yyyyMMddHHmmss") }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "entryUUID",
                                ValueList = new string[]{ Guid.NewGuid().ToString() }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "formatCode",
                                ValueList = new string[]{ FormatCode.FromSystemEntryType(this.Data[0]).Oid }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "healthcareFacilityTypeCode",
                                ValueList = new string[]{ HealthcareFacilityType.ResidentPhysician.Oid }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "languageCode",
                                ValueList = new string[]{ "de-DE" }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "mimeType",
                                ValueList = new string[]{ "application/pdf" }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "objectType",
                                ValueList = new string[]{ "urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1" }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "patientId",
                                ValueList = new string[]{ string.Format("{0}^^^&1.2.276.0.76.4.8&ISO", this.MemberShipId) }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "practiceSettingCode",
                                ValueList = new string[]{ PracticeSetting.Allgemeinmedizin.Oid }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "submissionTime",
                                ValueList = new string[]{ DateTime.UtcNow.ToString("yyyyMMddHHmmss") }
                            },
                             new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "title",
                                ValueList = new string[]
                                {
                                    this.Data[0].Container.Title
                                }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "typeCode",
                                ValueList = new string[]
                                {
                                    MetaData.TypeCode.FromSystemEntryType(this.Data[0]).Oid
                                }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "uniqueId",
                                ValueList = new string[]
                                {
                                    Guid.NewGuid().ToString()
                                }
                            },
                            new RegistryObjectListExtrinsicObjectSlot
                            {
                                name = "URI",
                                ValueList = new string[]
                                {
                                        this.Data[0].Container.FileName
                                }
                            },
                        };

            return items;
        }
        /// <summary>
        /// Builds the submission-set slots. Its entryUUID and uniqueId are GUIDs separate from
        /// those in metaDataDocument. patientId uses the same MemberShipId template as the document
        /// entry, so both always name the same patient. submissionTime is read from UtcNow
        /// independently and can differ from the document's own submissionTime when the clock
        /// crosses a second between the two reads.
        /// </summary>
        private RegistryObjectListRegistryPackageSlot[] metaDataSubmissionSet()
        {

            RegistryObjectListRegistryPackageSlot[] items = new RegistryObjectListRegistryPackageSlot[]
            {
                new RegistryObjectListRegistryPackageSlot
                {
                    // A new GUID on every call, so rebuilding the request never reuses a
                    // submission-set identifier.
                    name = "entryUUID",
                    ValueList = new string[]{ Guid.NewGuid().ToString() }
                },
                new RegistryObjectListRegistryPackageSlot
                {
                    name = "patientId",
                    ValueList = new string[]{ string.Format("{0}^^^&1.2.276.0.76.4.8&ISO", this.MemberShipId) }
                },
                new RegistryObjectListRegistryPackageSlot
                {
                    name = "submissionTime",
                    ValueList = new string[]{ DateTime.UtcNow.ToString("yyyyMMddHHmmss") }
                },
                new RegistryObjectListRegistryPackageSlot
                {
                    name = "uniqueId",
                    ValueList = new string[]{ Guid.NewGuid().ToString() }
                }
             };
            return items;
        }


        /// <summary>
        /// Must be greater than zero for WriteToDisk to write anything, and it is the first number
        /// in the generated file name.
        /// </summary>
        public long CostCenterId { get; set; }
        public long PartyId { get; set; }
        /// <summary>
        /// Must be greater than zero for WriteToDisk, and it appears after the cost center in the
        /// file name.
        /// </summary>
        public long PatientId { get; set; }
        public string PatientUUID { get; set; }
        /// <summary>
        /// The only identifier that reaches the XDS metadata, where it fills the patientId slots of
        /// both the document entry and the submission set.
        /// </summary>
        public string MemberShipId { get; set; }
        public AktenSystem AktenSystem { get; set; }
        public string ServiceEndPoint { get; set; }
        public string Nonce { get; set; }
        public string CardTerminalID { get; set; }
        public TIAssignment currentAssignment { get; set; }
        /// <summary>
        /// Set to false by the default constructor, which every other constructor and factory
        /// method runs; nothing in this class sets it to true.
        /// </summary>
        public bool VAUisOpen { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Order matters: the first entry alone supplies the class, format and type codes, the
        /// title and the URI of the generated metadata. Every entry's Container.FileContent is sent
        /// as a document.
        /// </summary>
        public List<ePAEntry> Data { get; set; }


        /// <summary>
        /// Deserializes a FHIR bundle XML string into a container carrying the request's four
        /// identifiers. The string is encoded as UTF-8 bytes before XmlSerializer reads it. Entries
        /// for which ePAEntry.FromFHIREntry returns null are skipped, so Data can end up shorter
        /// than the bundle or empty. Malformed XML makes Deserialize throw
        /// InvalidOperationException. If the result is not a FHIRBundle, the as cast yields null
        /// and the loop throws NullReferenceException.
        /// </summary>
        public static ePAContainer FromStringBundle(string fhirBundle, ePARequest req)
        {
            ePAContainer container = new ePAContainer()
            {
                MemberShipId = req.MemberShipId,
                CostCenterId = req.CostCenterId,
                PartyId = req.PartyId,
                PatientId = req.PatientId,
                Data = new List<ePAEntry>(),
            };
            // A serializer for FHIRBundle is built on every call; it needs no state from earlier
            // calls.
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(FHIRBundle));
            FHIRBundle extracted = ser.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(fhirBundle))) as FHIRBundle;
            foreach (FHIREntry entry in extracted.entry)
            {
                // An entry that yields null is dropped silently rather than failing the whole
                // bundle.
                ePAEntry epaEntry = ePAEntry.FromFHIREntry(entry);
                if (epaEntry != null)
                {
                    container.Data.Add(epaEntry);
                }
            }
            return container;
        }

        /// <summary>
        /// Writes only when both PatientId and CostCenterId are positive. Otherwise it returns
        /// false without calling ePATools. When it does write, the result is whatever
        /// ePATools.WriteToDisk reports for the generated name.
        /// </summary>
        public bool WriteToDisk()
        {
            bool ret = false;
            if (this.PatientId > 0 && this.CostCenterId > 0) { ret = ePATools.WriteToDisk(GetFileName(), this); }
            return ret;
        }

        private string GetFileName()
        {
            // For cost center 12 and patient 345 the name begins "ePA_Upload_12_345_" and ends
            // with the local time as yyyy-MM-dd_HH_mm_ss, with underscores where a time normally
            // has colons. No extension is added here. Two writes for the same patient within one
            // second get the same name.
            return "ePA_Upload_" + this.CostCenterId.ToString() + "_" + this.PatientId.ToString() + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss");
        }

        /// <summary>
        /// A FHIR search-set Bundle in XML holding one DocumentReference entry, a PDF attachment
        /// reference and search-match snippet extensions, kept as a sample payload. It is public,
        /// static and assignable.
        /// </summary>
        public static string ExampleResponse = @"<?xml version=""1.0"" encoding=""UTF-8""?>

<Bundle xmlns=""http://hl7.org/fhir"">
  <id value=""example-fulltext-search-match""/>
  <meta>
    <profile value=""https://solralin.de/fhir/epa-mhd/StructureDefinition/epa-document-search-result-bundle""/>
  </meta>
  <type value=""searchset""/>
  <total value=""1""/>
  <link>
    <relation value=""self""/>
    <url value=""/epa/mhd/api/v1/fhir/DocumentReference?_offset=0&amp;_count=25&amp;_content=Test""/>
  </link>
  <entry>
    <fullUrl value=""http://epa4all/epa/mhd/api/v1/fhir/DocumentReference/b2d5f8db-48ca-43c4-a540-6c8f2e853913""/>
    <resource>
      <DocumentReference>
        <id value=""b2d5f8db-48ca-43c4-a540-6c8f2e853913""/>
        <meta>
          <profile value=""https://solralin.de/fhir/epa-mhd/StructureDefinition/epa-mhd-document-reference""/>
        </meta>
        <masterIdentifier>
          <system value=""urn:ietf:rfc:3986""/>
          <value value=""urn:oid:2.25.104666037230925920288492414767863731214""/>
        </masterIdentifier>
        <identifier>
          <use value=""official""/>
          <system value=""urn:ietf:rfc:3986""/>
          <value value=""urn:uuid:b2d5f8db-48ca-43c4-a540-6c8f2e853913""/>
        </identifier>
        <status value=""current""/>
        <type>
          <coding>
            <system value=""http://www.ihe-d.de/fhir/CodeSystem/Dokumententypen""/>
            <code value=""ADCH""/>
            <display value=""Administrative Checklisten""/>
          </coding>
        </type>
        <category>
          <coding>
            <system value=""http://www.ihe-d.de/fhir/CodeSystem/Dokumentenklassen""/>
            <code value=""BEF""/>
            <display value=""Befundbericht""/>
          </coding>
        </category>
        <subject>
          <type value=""Patient""/>
          <identifier>
            <type>
              <coding>
                <system value=""http://fhir.de/CodeSystem/identifier-type-de-basis""/>
                <code value=""KVZ10""/>
                <display value=""Krankenversichertennummer""/>
              </coding>
            </type>
            <system value=""http://fhir.de/sid/gkv/kvid-10""/>
            <value value=""X110411319""/>
          </identifier>
        </subject>
        <author>
          <type value=""Organization""/>
          <identifier>
            <system value=""https://solralin.de/fhir/sid/telematik-id""/>
            <value value=""1-2c47sd-e518""/>
          </identifier>
        </author>
        <description value=""Beispieldokument""/>
        <content>
          <attachment>
            <contentType value=""application/pdf""/>
            <language value=""de-DE""/>
            <url value=""http://epa4all/epa/mhd/retrieve/v1/content/b2d5f8db-48ca-43c4-a540-6c8f2e853913.pdf""/>
            <size value=""3654""/>
            <hash value=""yPnibUHWIkRejf1euZCDWQ==""/>
            <title value=""Neurologischer_Untersuchungsbefund.pdf""/>
            <creation value=""2025-12-01T09:03:24Z""/>
          </attachment>
          <format>
            <system value=""urn:oid:1.3.6.1.4.1.19376.3.276.1.5.6""/>
            <code value=""urn:ihe-d:spec:PDF_A1:2005""/>
            <display value=""PDF/A-1""/>
          </format>
        </content>
        <context>
          <event>
            <coding>
              <system value=""urn:oid:1.3.6.1.4.1.19376.3.276.1.5.16""/>
              <code value=""E200""/>
              <display value=""stationärer Aufenthalt""/>
            </coding>
          </event>
          <period>
            <start value=""2025-11-28""/>
          </period>
          <facilityType>
            <coding>
              <system value=""urn:oid:1.3.6.1.4.1.19376.3.276.1.5.2""/>
              <code value=""KHS""/>
              <display value=""Krankenhaus""/>
            </coding>
          </facilityType>
          <practiceSetting>
            <coding>
              <system value=""urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4""/>
              <code value=""NEUR""/>
              <display value=""Neurologie""/>
            </coding>
          </practiceSetting>
          <related>
            <identifier>
              <system value=""urn:solralin:iti:xds:2023:rootDocumentUniqueId""/>
            </identifier>
          </related>
          <related>
            <identifier>
              <value value=""http://epa4all/epa/mhd/retrieve/v1/content/2.25.31457958586625016607071363908764203414.pdf""/>
            </identifier>
          </related>
        </context>
      </DocumentReference>
    </resource>
    <search>
      <extension url=""https://solralin.de/fhir/epa-mhd/StructureDefinition/epa-match-snippet"">
        <extension url=""snippet"">
          <valueString value=""Das ist ein &lt;match&gt;Test&lt;/match&gt;.""/>
        </extension>
        <extension url=""pageNumber"">
          <valueString value=""1""/>
        </extension>
      </extension>
      <extension url=""https://solralin.de/fhir/epa-mhd/StructureDefinition/epa-match-snippet"">
        <extension url=""snippet"">
          <valueString value=""Das ist ein anderer &lt;match&gt;Test&lt;/match&gt;.""/>
        </extension>
        <extension url=""pageNumber"">
          <valueString value=""23""/>
        </extension>
      </extension>
      <extension url=""https://solralin.de/fhir/epa-mhd/StructureDefinition/epa-match-total-hits"">
        <valueInteger value=""2""/>
      </extension>
      <mode value=""match""/>
      <score value=""0.9""/>
    </search>
  </entry>
</Bundle>
";
        ///für Example: siehe auch https://gemspec.solralin.de/docs/leitfaeden/leitfaden-epa-mhd-v1.1.3/leitfaden-epa-mhd-v1.1.3-Webseite/#2-arbeiten-mit-der-epa-mhd-schnittstelle
        ///              Leitfaden ePA MHD Seite 16
        /// 
        public static string ExampleProvideAndRegisterDocument = @"
                    <ProvideAndRegisterDocumentSetRequest xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xsi:schemaLocation=""urn:ihe:iti:xds-b:2007 ../../schema/IHE/XDS.b_DocumentRepository.xsd"" xmlns=""urn:ihe:iti:xds-b:2007"" xmlns:lcm=""urn:oasis:names:tc:ebxml-regrep:xsd:lcm:3.0"" xmlns:rim=""urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0"" xmlns:rs=""urn:oasis:names:tc:ebxml-regrep:xsd:rs:3.0"">
	<lcm:SubmitObjectsRequest>
		<rim:RegistryObjectList>
			<rim:ExtrinsicObject id=""Document01"" mimeType=""text/xml"" objectType=""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1"">
				<rim:Slot name=""creationTime"">
					<rim:ValueList>
						<rim:Value>20051224</rim:Value>
					</rim:ValueList>
				</rim:Slot>
				<rim:Slot name=""languageCode"">
					<rim:ValueList>
						<rim:Value>en-us</rim:Value>
					</rim:ValueList>
				</rim:Slot>
				<rim:Slot name=""serviceStartTime"">
					<rim:ValueList>
						<rim:Value>200412230800</rim:Value>
					</rim:ValueList>
				</rim:Slot>
				<rim:Slot name=""serviceStopTime"">
					<rim:ValueList>
						<rim:Value>200412230801</rim:Value>
					</rim:ValueList>
				</rim:Slot>
				<rim:Slot name=""sourcePatientId"">
					<rim:ValueList>
						<rim:Value>ST-1000^^^&amp;1.3.6.1.4.1.21367.2003.3.9&amp;ISO</rim:Value>
					</rim:ValueList>
				</rim:Slot>
				<rim:Slot name=""sourcePatientInfo"">
					<rim:ValueList>
						<rim:Value>PID-3|ST-1000^^^&amp;1.3.6.1.4.1.21367.2003.3.9&amp;ISO</rim:Value>
						<rim:Value>PID-5|Doe^John^^^</rim:Value>
						<rim:Value>PID-7|19560527</rim:Value>
						<rim:Value>PID-8|M</rim:Value>
						<rim:Value>PID-11|100 Main St^^Metropolis^Il^44130^USA</rim:Value>
					</rim:ValueList>
				</rim:Slot>
				<rim:Name>
					<rim:LocalizedString value=""Physical""/>
				</rim:Name>
				<rim:Description/>
				<rim:Classification id=""cl01"" classificationScheme=""urn:uuid:93606bcf-9494-43ec-9b4e-a7748d1a838d"" classifiedObject=""Document01"">
					<rim:Slot name=""authorPerson"">
						<rim:ValueList>
							<rim:Value>Gerald Smitty</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Slot name=""authorInstitution"">
						<rim:ValueList>
							<rim:Value>Cleveland Clinic</rim:Value>
							<rim:Value>Parma Community</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Slot name=""authorRole"">
						<rim:ValueList>
							<rim:Value>Attending</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Slot name=""authorSpecialty"">
						<rim:ValueList>
							<rim:Value>Orthopedic</rim:Value>
						</rim:ValueList>
					</rim:Slot>
				</rim:Classification>
				<rim:Classification id=""cl02"" classificationScheme=""urn:uuid:41a5887f-8865-4c09-adf7-e362475b143a"" classifiedObject=""Document01"" nodeRepresentation=""History and Physical"">
					<rim:Slot name=""codingScheme"">
						<rim:ValueList>
							<rim:Value>Connect-a-thon classCodes</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Name>
						<rim:LocalizedString value=""History and Physical""/>
					</rim:Name>
				</rim:Classification>
				<rim:Classification id=""cl03"" classificationScheme=""urn:uuid:f4f85eac-e6cb-4883-b524-f2705394840f"" classifiedObject=""Document01"" nodeRepresentation=""1.3.6.1.4.1.21367.2006.7.101"">
					<rim:Slot name=""codingScheme"">
						<rim:ValueList>
							<rim:Value>Connect-a-thon confidentialityCodes</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Name>
						<rim:LocalizedString value=""Clinical-Staff""/>
					</rim:Name>
				</rim:Classification>
				<rim:Classification id=""cl04"" classificationScheme=""urn:uuid:a09d5840-386c-46f2-b5ad-9c3699a4309d"" classifiedObject=""Document01"" nodeRepresentation=""CDAR2/IHE 1.0"">
					<rim:Slot name=""codingScheme"">
						<rim:ValueList>
							<rim:Value>Connect-a-thon formatCodes</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Name>
						<rim:LocalizedString value=""CDAR2/IHE 1.0""/>
					</rim:Name>
				</rim:Classification>
				<rim:Classification id=""cl05"" classificationScheme=""urn:uuid:f33fb8ac-18af-42cc-ae0e-ed0b0bdb91e1"" classifiedObject=""Document01"" nodeRepresentation=""Outpatient"">
					<rim:Slot name=""codingScheme"">
						<rim:ValueList>
							<rim:Value>Connect-a-thon healthcareFacilityTypeCodes</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Name>
						<rim:LocalizedString value=""Outpatient""/>
					</rim:Name>
				</rim:Classification>
				<rim:Classification id=""cl06"" classificationScheme=""urn:uuid:cccf5598-8b07-4b77-a05e-ae952c785ead"" classifiedObject=""Document01"" nodeRepresentation=""General Medicine"">
					<rim:Slot name=""codingScheme"">
						<rim:ValueList>
							<rim:Value>Connect-a-thon practiceSettingCodes</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Name>
						<rim:LocalizedString value=""General Medicine""/>
					</rim:Name>
				</rim:Classification>
				<rim:Classification id=""cl07"" classificationScheme=""urn:uuid:f0306f51-975f-434e-a61c-c59651d33983"" classifiedObject=""Document01"" nodeRepresentation=""34108-1"">
					<rim:Slot name=""codingScheme"">
						<rim:ValueList>
							<rim:Value>LOINC</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Name>
						<rim:LocalizedString value=""Outpatient Evaluation And Management""/>
					</rim:Name>
				</rim:Classification>
				<rim:ExternalIdentifier id=""ei01"" registryObject=""Document01"" identificationScheme=""urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427"" value=""SELF-5^^^&amp;1.3.6.1.4.1.21367.2005.3.7&amp;ISO"">
					<rim:Name>
						<rim:LocalizedString value=""XDSDocumentEntry.patientId""/>
					</rim:Name>
				</rim:ExternalIdentifier>
				<rim:ExternalIdentifier id=""ei02"" registryObject=""Document01"" identificationScheme=""urn:uuid:2e82c1f6-a085-4c72-9da3-8640a32e42ab"" value=""1.3.6.1.4.1.21367.2005.3.9999.32"">
					<rim:Name>
						<rim:LocalizedString value=""XDSDocumentEntry.uniqueId""/>
					</rim:Name>
				</rim:ExternalIdentifier>
			</rim:ExtrinsicObject>
			<rim:RegistryPackage id=""SubmissionSet01"">
				<rim:Slot name=""submissionTime"">
					<rim:ValueList>
						<rim:Value>20041225235050</rim:Value>
					</rim:ValueList>
				</rim:Slot>
				<rim:Name>
					<rim:LocalizedString value=""Physical""/>
				</rim:Name>
				<rim:Description>
					<rim:LocalizedString value=""Annual physical""/>
				</rim:Description>
				<rim:Classification id=""cl08"" classificationScheme=""urn:uuid:a7058bb9-b4e4-4307-ba5b-e3f0ab85e12d"" classifiedObject=""SubmissionSet01"">
					<rim:Slot name=""authorPerson"">
						<rim:ValueList>
							<rim:Value>Sherry Dopplemeyer</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Slot name=""authorInstitution"">
						<rim:ValueList>
							<rim:Value>Cleveland Clinic</rim:Value>
							<rim:Value>Berea Community</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Slot name=""authorRole"">
						<rim:ValueList>
							<rim:Value>Primary Surgon</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Slot name=""authorSpecialty"">
						<rim:ValueList>
							<rim:Value>Orthopedic</rim:Value>
						</rim:ValueList>
					</rim:Slot>
				</rim:Classification>
				<rim:Classification id=""cl09"" classificationScheme=""urn:uuid:aa543740-bdda-424e-8c96-df4873be8500"" classifiedObject=""SubmissionSet01"" nodeRepresentation=""History and Physical"">
					<rim:Slot name=""codingScheme"">
						<rim:ValueList>
							<rim:Value>Connect-a-thon contentTypeCodes</rim:Value>
						</rim:ValueList>
					</rim:Slot>
					<rim:Name>
						<rim:LocalizedString value=""History and Physical""/>
					</rim:Name>
				</rim:Classification>
				<rim:ExternalIdentifier id=""ei03"" registryObject=""SubmissionSet01"" identificationScheme=""urn:uuid:96fdda7c-d067-4183-912e-bf5ee74998a8"" value=""1.3.6.1.4.1.21367.2005.3.9999.33"">
					<rim:Name>
						<rim:LocalizedString value=""XDSSubmissionSet.uniqueId""/>
					</rim:Name>
				</rim:ExternalIdentifier>
				<rim:ExternalIdentifier id=""ei04"" registryObject=""SubmissionSet01"" identificationScheme=""urn:uuid:554ac39e-e3fe-47fe-b233-965d2a147832"" value=""3670984664"">
					<rim:Name>
						<rim:LocalizedString value=""XDSSubmissionSet.sourceId""/>
					</rim:Name>
				</rim:ExternalIdentifier>
				<rim:ExternalIdentifier id=""ei05"" registryObject=""SubmissionSet01"" identificationScheme=""urn:uuid:6b5aea1a-874d-4603-a4bc-96a0a7b38446"" value=""SELF-5^^^&amp;1.3.6.1.4.1.21367.2005.3.7&amp;ISO"">
					<rim:Name>
						<rim:LocalizedString value=""XDSSubmissionSet.patientId""/>
					</rim:Name>
				</rim:ExternalIdentifier>
			</rim:RegistryPackage>
			<rim:Classification id=""cl10"" classifiedObject=""SubmissionSet01"" classificationNode=""urn:uuid:a54d6aa5-d40d-43f9-88c5-b4633d873bdd""/>
			<rim:Association id=""as01"" associationType=""HasMember"" sourceObject=""SubmissionSet01"" targetObject=""Document01"">
				<rim:Slot name=""SubmissionSetStatus"">
					<rim:ValueList>
						<rim:Value>Original</rim:Value>
					</rim:ValueList>
				</rim:Slot>
			</rim:Association>
		</rim:RegistryObjectList>
	</lcm:SubmitObjectsRequest>
	<Document id=""Document01"">UjBsR09EbGhjZ0dTQUxNQUFBUUNBRU1tQ1p0dU1GUXhEUzhi</Document>
</ProvideAndRegisterDocumentSetRequest>
                ";
    }
}
