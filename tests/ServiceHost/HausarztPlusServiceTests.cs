using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 005 in the host: its start asks for its own service through Common's ServiceManager, which
    /// the host fills with the services it serves; the service then answers over SOAP. 083's
    /// HausarztPlusServiceProxy cannot be built under Mono (two of its types share the XML name
    /// Message), so one of its web methods is called as the proxy declares it.
    /// </summary>
    public class HausarztPlusServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public HausarztPlusServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void TheHostStartsTheModuleAndItsServiceAnswers()
        {
            using (AppSettingProxy proxy = _Host.Address(new AppSettingProxy(), "HausarztPlusService"))
            {
                Assert.Equal("evlerio", proxy.GetAppSetting("databaseInstance"));
            }
        }

        /// <summary>
        /// 100's VHOK button: 005 checks the vHOK order page at the check module of the host's
        /// configuration and answers its address, which the client opens (else an error text).
        /// </summary>
        [Fact]
        public void TheVhokOrderAnswersTheCheckModulesAddress()
        {
            using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
            {
                string link = proxy.CheckALLG1947();
                Assert.StartsWith("http://", link);
                Assert.EndsWith("/new/certificates/request", link);
            }
        }

        /// <summary>
        /// The sendings of participation declarations (069's problem dialog lists the contracts with
        /// some still to send; 100's send info view lists them): saved and read through 083's proxy.
        /// </summary>
        [Fact]
        public void SendInfosAreSavedAndTheContractsWithUnsentOnesListed()
        {
            long patient = 700000000 + new Random().Next(1, 99999999), costCenter = -patient;
            RoundRobinServiceTests.Run("INSERT INTO HA_CareProvider_Contract (IdentifyingName, CareProviderId, CostCenterID, LANR) VALUES ('HZV_SEND', " + costCenter + ", " + costCenter + ", '123456701');"
                + " INSERT INTO HA_Patient_Contract (IdentifyingName, PatientId, CareProvider_ContractID) VALUES ('HZV_SEND', " + patient + ", LAST_INSERT_ID())");
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    long participation;
                    using (DbContext db = new DbContext())
                    using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("SELECT PartyID FROM HA_Patient_Contract WHERE PatientId = " + patient))
                        participation = Convert.ToInt64(db.ExecuteScalar(cmd));
                    PatientParticipationSendInfo info = proxy.SavePatientParticipationSendInfos(new[] { new PatientParticipationSendInfo { PatientParticipationId = participation, SendState = PatientParticipationSendState.Created, CareProviderId = costCenter, HasFirstSignature = true } }).Single();
                    PatientParticipationSendInfoFilter filter = new PatientParticipationSendInfoFilter { CostCenterIds = new List<long> { costCenter }, Contracts = new List<string> { "HZV_SEND", "OTHER" } };
                    Assert.Equal(new[] { "HZV_SEND" }, proxy.GetNotSentPatientParticipationContracts(filter));

                    info.SendState = PatientParticipationSendState.SuccessfulSent;
                    info.TEID = "TE-1";
                    proxy.SavePatientParticipationSendInfos(new[] { info });
                    Assert.Empty(proxy.GetNotSentPatientParticipationContracts(filter) ?? new string[0]);
                    PatientParticipationSendInfo read = proxy.GetPatientParticipationSendInfosByFilter(filter).Single();
                    Assert.Equal(new object[] { info.SendInfoId, participation, patient, "HZV_SEND", "123456701", "TE-1", true, PatientParticipationSendState.SuccessfulSent },
                        new object[] { read.SendInfoId, read.PatientParticipationId, read.PatientId, read.ContractName, read.Lanr, read.TEID, read.HasFirstSignature, read.SendState });
                    filter.SendState = PatientParticipationSendState.Created;
                    Assert.Empty(proxy.GetPatientParticipationSendInfosByFilter(filter) ?? new PatientParticipationSendInfo[0]);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE s FROM HA_PatientParticipationSendInfo s JOIN HA_Patient_Contract p ON p.PartyID = s.PatientParticipationId WHERE p.PatientId = " + patient
                    + "; DELETE FROM HA_Patient_Contract WHERE PatientId = " + patient + "; DELETE FROM HA_CareProvider_Contract WHERE CostCenterID = " + costCenter);
            }
        }

        /// <summary>
        /// 100's and 020's blank service codes: two saved for a cost center, found by a code's
        /// beginning and exactly, one changed, one deleted.
        /// </summary>
        [Fact]
        public void BlankServiceCodesAreSavedFoundChangedAndDeleted()
        {
            long costCenter = -(800000000 + new Random().Next(1, 99999999));
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    Blankoziffer first = new Blankoziffer { CostCenterId = costCenter, IdentifyingName = "HZV_BW", Ziffer = "0001A", Description = "Erste", Amount = 12.5m, ValidFrom = DateTime.Today.AddYears(-1) };
                    first.BlankoZifferId = proxy.BlankoZifferToDB(first);
                    long second = proxy.BlankoZifferToDB(new Blankoziffer { CostCenterId = costCenter, IdentifyingName = "HZV_BW", Ziffer = "0001B", Description = "Zweite", Amount = 3m, ValidFrom = DateTime.Today.AddYears(-1) });
                    Assert.True(first.BlankoZifferId > 0 && second > first.BlankoZifferId);

                    BlankoZifferRequest request = new BlankoZifferRequest { CostCenterId = costCenter, IdentifyingName = "HZV_BW", LeistungsZiffer = "0001", Date = DateTime.Today };
                    Assert.Equal(new[] { "0001A", "0001B" }, proxy.GetBlankoZiffern(request).Select(z => z.Ziffer));
                    request.LeistungsZiffer = "0001A";
                    request.ExactSearch = true;
                    first.Amount = 14m;
                    Assert.Equal(first.BlankoZifferId, proxy.BlankoZifferToDB(first));
                    Blankoziffer read = Assert.Single(proxy.GetBlankoZiffern(request));
                    Assert.Equal(new object[] { first.BlankoZifferId, "Erste", 14m, true }, new object[] { read.BlankoZifferId, read.Description, read.Amount, read.IsBlankoZiffer });

                    proxy.BlankoZifferDelete(second);
                    request.LeistungsZiffer = "0001";
                    request.ExactSearch = false;
                    Assert.Equal(first.BlankoZifferId, Assert.Single(proxy.GetBlankoZiffern(request)).BlankoZifferId);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM HA_BlankoZiffer WHERE CostCenterId = " + costCenter);
            }
        }

        /// <summary>
        /// A patient's medicament marked aut idem (039's prescription) and unmarked; a PTV import
        /// (100's participant list) saved and read back with its quarter and special cases.
        /// </summary>
        [Fact]
        public void AutIdemMarksAndPtvImportsAreKept()
        {
            long patient = 900000000 + new Random().Next(1, 99999999);
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    proxy.InsertPatientPcnAutIdem("HZV_BW", patient, "01234567");
                    proxy.InsertPatientPcnAutIdem("HZV_BW", patient, "07654321");
                    Assert.True(proxy.GetPatientPcnAutIdem("HZV_BW", patient, "01234567"));
                    Assert.False(proxy.GetPatientPcnAutIdem("HZV_AOK", patient, "01234567"));
                    proxy.RemovePatientPcnAutIdem("HZV_BW", patient, "01234567");
                    Assert.False(proxy.GetPatientPcnAutIdem("HZV_BW", patient, "01234567"));
                    Assert.True(proxy.GetPatientPcnAutIdem("HZV_BW", patient, "07654321"));

                    PatientParticipantResponse ptv = proxy.PTVHistoryToDB(new PatientParticipantResponse { CostCenterId = -patient, Contract = "HZV_BW", Quarter = 3, Year = 2026, PTV = "<ptv><teilnehmer/></ptv>", SpecialCases = "Sonderfall" });
                    Assert.True(ptv.PTVHistoryId > 0);
                    PatientParticipantResponse read = proxy.PTVHistoryFromDB(ptv.PTVHistoryId);
                    Assert.Equal(new object[] { -patient, "HZV_BW", 3, 2026, "<ptv><teilnehmer /></ptv>", "Sonderfall" },
                        new object[] { read.CostCenterId, read.Contract, read.Quarter, read.Year, read.PTV, read.SpecialCases });
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM MP_PatientPcnAutIdem WHERE PatientId = " + patient + "; DELETE FROM HA_PTVHistory WHERE CostCenterId = " + (-patient));
            }
        }

        /// <summary>
        /// OBVINOR through 083's proxy: a care provider's certificates saved, changed and listed; a
        /// document with two data rows saved and found on the cost center's list with them, one
        /// row deleted; two imported documents listed by sender.
        /// </summary>
        [Fact]
        public void ObvinorCertificatesAndDocumentsAreSavedAndListed()
        {
            long party = -(700000000 + new Random().Next(1, 99999999));
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    OBVINORCertificate certificate = new OBVINORCertificate { PartyId = party, Certificate = new byte[] { 1, 2, 3 }, Info = new OBVINORCertificateInfo { SerialNo = "S1" } };
                    certificate = proxy.CertificateToDB(certificate);
                    proxy.CertificateToDB(new OBVINORCertificate { PartyId = party, Info = new OBVINORCertificateInfo { SerialNo = "S2" } });
                    certificate.Info.LANR = "123456701";
                    Assert.Equal(certificate.ID, proxy.CertificateToDB(certificate).ID);
                    Assert.Equal(2, proxy.CertificateFromDB(0, party).Length);
                    OBVINORCertificate read = Assert.Single(proxy.CertificateFromDB(certificate.ID, 0));
                    Assert.Equal(new object[] { "S1", "123456701", 3 }, new object[] { read.Info.SerialNo, read.Info.LANR, read.Certificate.Length });

                    OBVINORDocument document = new OBVINORDocument { CostCenterId = party, PatientId = 42, DataType = OBVINORDataType.eEAB, DocumentIdentificator = "D-1" };
                    document.Data.Add(new OBVINORDocumentData { DataType = ITVEeDataTypes.Anrede, Text = "Liebe Kollegin" });
                    document.Data.Add(new OBVINORDocumentData { DataType = ITVEeDataTypes.Diagnosen, Text = "J45.0" });
                    document = proxy.DocumentToDB(document);
                    OBVINORDocument found = Assert.Single(proxy.DocumentFromDB(new DailyListRequest { CostCenterId = party }));
                    Assert.Equal(new object[] { document.ID, "D-1", 2 }, new object[] { found.ID, found.DocumentIdentificator, found.Data.Count });
                    found.Data.Find(d => d.DataType == ITVEeDataTypes.Anrede).Deleted = true;
                    proxy.DocumentToDB(found);
                    Assert.Equal("J45.0", Assert.Single(Assert.Single(proxy.DocumentFromDB(new DailyListRequest { CostCenterId = party })).Data).Text);
                    // A document without text keeps its recipient, also one without an address.
                    OBVINORDocument draft = proxy.DocumentToDB(new OBVINORDocument { CostCenterId = party, PatientId = 42, DataType = OBVINORDataType.eEAB, DocumentIdentificator = "D-2",
                        Recipient = new OBVINORNetworkingSearchResult { BSNR = "123456700", Address = string.Empty, Description = "Praxis Nord" } });
                    Assert.Equal("Praxis Nord", proxy.DocumentFromDB(new DailyListRequest { CostCenterId = party }).Single(x => x.ID == draft.ID).Recipient.Description);

                    proxy.ImportedDocumentToDB(new OBVINORImportedDocument { CostCenterId = party, SenderBSNR = "999999900", DocumentIdentificator = "I-1" });
                    proxy.ImportedDocumentToDB(new OBVINORImportedDocument { CostCenterId = party, SenderBSNR = "999999900", DocumentIdentificator = "I-2" });
                    Assert.Equal(new[] { "I-1", "I-2" }, proxy.ImportedDocumentFromDB(new DailyListRequest { CostCenterId = party, AdditionalCriteria1 = "999999900" })
                        .Select(d => d.DocumentIdentificator).OrderBy(i => i));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM OBVINORCertificate WHERE PartyId = " + party + "; DELETE x FROM OBVINORDocumentData x JOIN OBVINORDocument d ON d.ID = x.DocumentId WHERE d.CostCenterId = " + party
                    + "; DELETE FROM OBVINORDocument WHERE CostCenterId = " + party + "; DELETE FROM OBVINORImportedDocument WHERE CostCenterId = " + party);
            }
        }

        /// <summary>
        /// A saved eArztbrief's or Einweisungsbrief's record entry is found under the type 100's
        /// eABController looks it up by, carries a type 049's record opens letters under, and its
        /// detail comes back as the letter (not the text detail of the same id) with its Patient
        /// text as the letter view reads it.
        /// </summary>
        [Theory]
        [InlineData(OBVINORDataType.eAB, SystemEntryType.ITVEEAB, SystemEntryType.TVEDocument)]
        [InlineData(OBVINORDataType.EB, SystemEntryType.ITVEEB, SystemEntryType.TVEDrugTerminalError)]
        public void ASavedLetterReopensFromItsRecordEntryWithItsText(OBVINORDataType kind, SystemEntryType lookedUpAs, SystemEntryType openedAs)
        {
            long patient = 700000000 + new Random().Next(1, 99999999);
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                using (PhrServiceProxy phr = _Host.Address(new PhrServiceProxy(), "Phr"))
                {
                    OBVINORDocument letter = new OBVINORDocument { CostCenterId = 1, CareProviderId = 1, PatientId = patient, DataType = kind };
                    letter.Data.Add(new OBVINORDocumentData { DataType = ITVEeDataTypes.Patient, Text = "Husten" });
                    letter = proxy.DocumentToDB(letter);
                    PatientRecordEntry entry = phr.GetPatientRecordEntryByIdEntryDetail(letter.ID, lookedUpAs);
                    Assert.Equal(openedAs, entry.EntryType.SystemEntryType);
                    Assert.Equal("Husten", Assert.Single(((OBVINORDocument)entry.EntryDetail).Data).GetText);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE x FROM OBVINORDocumentData x JOIN OBVINORDocument d ON d.ID = x.DocumentId WHERE d.PatientId = " + patient
                    + "; DELETE FROM OBVINORDocument WHERE PatientId = " + patient);
            }
        }

        /// <summary>
        /// The contracts' catalogues as 049's diagnoses and 041's prescriptions ask them: a base
        /// diagnosis's specific codes, the "condition after" diagnosis with its chronic ones, a
        /// controlled aid position with its form; a position number of another form is not
        /// controlled and is not looked up.
        /// </summary>
        [Fact]
        public void CodingAssistanceAndControlledAidsAreLookedUp()
        {
            string region = "T" + new Random().Next(1000, 9999);
            RoundRobinServiceTests.Run("INSERT INTO HA_CodingAssistanceDiagnosis (Region, BaseDiagnosisCode, MainDiagnosisCode, MainDiagnosisName, ChildDiagnosisCode, ChildDiagnosisName) VALUES "
                + "('" + region + "', 'E11', 'E11.7', 'Multiple Komplikationen', 'E11.72', 'mit Fuss'), ('" + region + "', 'E11', 'E11.7', 'Multiple Komplikationen', 'E11.73', 'ohne Fuss');"
                + " INSERT INTO HA_ConditionAfterDiagnosisZ (Region, DiagnosisCode, Position4, Position5) VALUES ('" + region + "', 'Z95', '1', '');"
                + " INSERT INTO HA_ConditionAfterDiagnosisZ_Chronic (ConditionAfterDiagnosisZId, DiagnosisCode) VALUES (LAST_INSERT_ID(), 'I25.1'), (LAST_INSERT_ID(), 'I25.2');"
                + " INSERT IGNORE INTO HA_ControllableAid VALUES (98, 76, 54, 3, 'Muster16')");
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    var main = Assert.Single(proxy.GetCodingAssistanceDiagnosis("E11", region));
                    Assert.Equal("E11.7", main.MainDiagnosisCode);
                    Assert.Equal(new[] { "E11.72", "E11.73" }, main.ChildDiagnosis.Select(c => c.MainDiagnosisCode));

                    CodingAssistanceUrgentDiagnosis urgent = proxy.GetCodingAssistanceUrgentDiagnosis("Z95.1", region);
                    Assert.Equal("Z95", urgent.DiagnosisCode);
                    Assert.Equal(new[] { "I25.1", "I25.2" }, urgent.ChronicDiagnoses.Select(c => c.DiagnosisCode));
                    Assert.Null(proxy.GetCodingAssistanceUrgentDiagnosis("A00", region));

                    Assert.Equal("Muster16", proxy.IsControllableAid("9876543").FormName);
                    Assert.False(proxy.IsControllableAid("9876542").IsControlled);
                    Assert.False(proxy.IsControllableAid("98x76543").IsControlled);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM HA_CodingAssistanceDiagnosis WHERE Region = '" + region + "'; DELETE c FROM HA_ConditionAfterDiagnosisZ_Chronic c JOIN HA_ConditionAfterDiagnosisZ z ON z.ConditionAfterDiagnosisZId = c.ConditionAfterDiagnosisZId WHERE z.Region = '" + region
                    + "'; DELETE FROM HA_ConditionAfterDiagnosisZ WHERE Region = '" + region + "'; DELETE FROM HA_ControllableAid WHERE GroupNumber = 98 AND LocationNumber = 76");
            }
        }

        /// <summary>
        /// 100's shipping protocol: two accounts cached for the central print list and read back
        /// by the id; the care providers of a cost center in any of the contracts named; 081's
        /// arriba data kept for a patient.
        /// </summary>
        [Fact]
        public void ShippingProtocolsContractDoctorsAndArribaDataAreKept()
        {
            long costCenter = -(600000000 + new Random().Next(1, 99999999));
            RoundRobinServiceTests.Run("INSERT INTO HA_CareProvider_Contract (IdentifyingName, CareProviderId, CostCenterID) VALUES ('HZV_A', 11, " + costCenter + "), ('HZV_B', 12, "
                + costCenter + "), ('HZV_C', 13, " + costCenter + "), ('HZV_A', 14, " + (costCenter - 1) + ")");
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    long cached = proxy.SaveShippingProtocolPrintDocument(new[] { new Account { AccountName = "Q3 BW" }, new Account { AccountName = "Q3 AOK" } });
                    Assert.Equal(new[] { "Q3 BW", "Q3 AOK" }, proxy.GetShippingPrintDocumentByID(cached).Select(a => a.AccountName));
                    Assert.Empty(proxy.GetShippingPrintDocumentByID(-1) ?? new Account[0]);

                    Assert.Equal(new long[] { 11, 12 }, proxy.GetCareProviderOfContractParticipations(costCenter, new[] { "HZV_A", "HZV_B" }));

                    proxy.InsertArribaData(new Dorrezo.Evlerio.Beo.Arriba.ArribaData { PatientId = costCenter, CostCenterId = costCenter, Data = "<arriba/>", Send = true });
                    using (DbContext db = new DbContext())
                    using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("SELECT COUNT(*) FROM HA_ArribaData WHERE Sent AND TransferDate IS NOT NULL AND PatientId = " + costCenter))
                        Assert.Equal(1, Convert.ToInt32(db.ExecuteScalar(cmd)));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM HA_CareProvider_Contract WHERE CostCenterID IN (" + costCenter + ", " + (costCenter - 1) + "); DELETE FROM HA_ArribaData WHERE PatientId = " + costCenter);
            }
        }

        [WebServiceBinding(Name = "HausarztPlusServiceBinding", Namespace = "http://services.example/p4m")]
        public class AppSettingProxy : WebServiceAccessBase
        {
            public AppSettingProxy()
            {
                ServiceName = "HausarztPlusService";
            }

            [SoapDocumentMethod("http://services.example/p4m/GetAppSetting", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
            public string GetAppSetting(string appSettingName)
            {
                return (string)Invoke("GetAppSetting", new object[] { appSettingName })[0];
            }
        }

        /// <summary>
        /// The text modules (100's text search and editors): a cost center's categories with their
        /// texts and text chains, a text's references, a chain's entries in their order, found by
        /// text part; deleting a category keeps its texts.
        /// </summary>
        [Fact]
        public void TextModulesAreSavedListedAndDeleted()
        {
            long costCenter = -(700000000 + new Random().Next(1, 99999999));
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    TextCategory findings = proxy.TextCategoryToDB(new TextCategory { CostCenterId = costCenter, TextType = TextType.Textbaustein, Description = "Befunde" });
                    proxy.TextCategoryToDB(new TextCategory { CostCenterId = costCenter, TextType = TextType.Textbaustein, Description = "Briefe" });
                    TextData lung = new TextData { CostCenterId = costCenter, TextType = TextType.Textbaustein, TextRegion = TextRegion.Phr, TextCategory = findings, Short = "lu", Description = "Lunge frei", Data = "Lunge frei, keine RGs" };
                    lung.AddReference(new DataReference(4711, DataReferenceType.TextDataFile) { IsNew = true });
                    lung = proxy.TextDataToDB(lung);
                    TextData heart = proxy.TextDataToDB(new TextData { CostCenterId = costCenter, TextType = TextType.Textbaustein, TextRegion = TextRegion.Phr, TextCategory = findings, Short = "he", Description = "Herz", Data = "Herztöne rein" });
                    TextChain chain = new TextChain { CostCenterId = costCenter, TextType = TextType.Textbaustein, TextRegion = TextRegion.Phr, TextCategory = findings, Short = "st", Description = "Status" };
                    chain.AddChainEntry(new TextChainEntry { TextData = lung });
                    chain.AddChainEntry(new TextChainEntry { TextData = heart });
                    chain = proxy.TextChainToDB(chain);

                    TextCategory[] categories = proxy.GetTextCategoryList(new TextCategoryRequest(costCenter) { WithData = true });
                    Assert.Equal(new[] { "Befunde", "Briefe" }, categories.Select(c => c.Description));
                    Assert.Equal(new[] { true, false }, categories.Select(c => c.Used));
                    Assert.Equal(new[] { "he", "lu" }, categories[0].TextDataEntries.Select(t => t.Short).OrderBy(t => t));
                    Assert.Equal(new[] { "Lunge frei", "Herz" }, categories[0].TextChainEntries.Single().TextChainEntries.Select(e => e.TextData.Description));

                    Assert.Equal(new[] { "lu" }, proxy.GetTextDataList(new TextDataRequest(costCenter) { SearchFor = "Lunge" }).Select(t => t.Short));
                    Assert.Equal(4711, proxy.TextDataFromDB(lung.TextDataId).References.Single().ReferenceId);
                    TextChainEntry first = proxy.TextChainFromDB(chain.TextChainId, true).TextChainEntries.First();
                    proxy.TextChainEntryDelete(first.TextChainEntryId);
                    Assert.Equal(new[] { "Herz" }, proxy.GetTextChainEntryList(new TextChainEntryRequest { CostCenterId = costCenter, TextChainId = chain.TextChainId }).Select(e => e.TextData.Description));

                    proxy.TextCategoryDelete(findings.TextCategoryId);
                    Assert.Equal(new[] { "Briefe" }, proxy.GetTextCategoryList(new TextCategoryRequest(costCenter)).Select(c => c.Description));
                    Assert.Equal("Lunge frei", proxy.TextDataFromDB(lung.TextDataId).Description);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE e FROM TextChainEntry e JOIN TextChain c ON c.TextChainId = e.TextChainId WHERE c.CostCenterId = " + costCenter + ";"
                    + "DELETE FROM TextChain WHERE CostCenterId = " + costCenter + "; DELETE r FROM DataReference r JOIN TextData d ON d.TextDataId = r.Id WHERE d.CostCenterId = " + costCenter + ";"
                    + "DELETE FROM TextData WHERE CostCenterId = " + costCenter + "; DELETE FROM TextCategory WHERE CostCenterId = " + costCenter);
            }
        }

        /// <summary>
        /// A patient writing (a physician's letter) is saved with its patient record entry and read
        /// back; saved again after another client deleted it, it becomes a new writing marked
        /// Deleted; deleting it with its entry removes the entry.
        /// </summary>
        [Fact]
        public void APatientWritingIsSavedWithItsRecordEntryAndKeptAsANewOneWhenAnotherClientDeletedIt()
        {
            long patient = 700000000 + new Random().Next(1, 99999999);
            RoundRobinServiceTests.Run("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) SELECT 'AB', 'Arztbrief " + patient + "', 647 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 647)");
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                using (PhrServiceProxy phr = _Host.Address(new PhrServiceProxy(), "Phr"))
                {
                    PatientWriting letter = proxy.PatientWritingToDB(new PatientWriting { PatientId = patient, CostCenterId = 1, CareProviderId = 1, TextType = TextType.Arztbrief, Description = "Brief an Dr. Berg", Data = "Sehr geehrter Herr Kollege" });
                    Assert.True(letter.PatientWritingId > 0);
                    Assert.Equal("Brief an Dr. Berg", proxy.PatientWritingFromDB(letter.PatientWritingId).Description);
                    Assert.Equal(patient, phr.GetPatientRecordEntryByIdEntryDetail(letter.PatientWritingId, SystemEntryType.PhysicianLetter).PatientId);

                    proxy.PatientWritingDelete(letter.PatientWritingId);
                    letter.Data = "Sehr geehrte Frau Kollegin";
                    PatientWriting copy = proxy.PatientWritingToDB(letter);
                    Assert.NotEqual(letter.PatientWritingId, copy.PatientWritingId);
                    Assert.Equal(ErrorTypes.Deleted, copy.Error);

                    proxy.PatientWritingAndPhrDelete(copy.PatientWritingId, SystemEntryType.PhysicianLetter);
                    proxy.PatientWritingAndPhrDelete(letter.PatientWritingId, SystemEntryType.PhysicianLetter);
                    Assert.True(proxy.PatientWritingFromDB(copy.PatientWritingId).Deleted);
                    Assert.Null(phr.GetPatientRecordEntryByIdEntryDetail(copy.PatientWritingId, SystemEntryType.PhysicianLetter));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM PatientWriting WHERE PatientId = " + patient + "; DELETE FROM EntryType WHERE TypeLong = 'Arztbrief " + patient + "'");
            }
        }

        /// <summary>
        /// A patient writing whose record entry is gone is saved again as a change and gets a new
        /// record entry instead of failing.
        /// </summary>
        [Fact]
        public void AWritingWithoutItsRecordEntryIsSavedAgainWithANewOne()
        {
            long patient = 700000000 + new Random().Next(1, 99999999);
            RoundRobinServiceTests.Run("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) SELECT 'AB', 'Arztbrief " + patient + "', 647 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 647)");
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                using (PhrServiceProxy phr = _Host.Address(new PhrServiceProxy(), "Phr"))
                {
                    PatientWriting letter = proxy.PatientWritingToDB(new PatientWriting { PatientId = patient, CostCenterId = 1, CareProviderId = 1, TextType = TextType.Arztbrief, Description = "Brief an Dr. Berg", Data = "Sehr geehrter Herr Kollege" });
                    RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient);

                    letter.Data = "Sehr geehrte Frau Kollegin";
                    PatientWriting saved = proxy.PatientWritingToDB(letter);
                    Assert.Equal(letter.PatientWritingId, saved.PatientWritingId);
                    Assert.Equal(patient, phr.GetPatientRecordEntryByIdEntryDetail(letter.PatientWritingId, SystemEntryType.PhysicianLetter).PatientId);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM PatientWriting WHERE PatientId = " + patient + "; DELETE FROM EntryType WHERE TypeLong = 'Arztbrief " + patient + "'");
            }
        }

        /// <summary>
        /// The HZV accounting's accounts: two saved with their entries (one with its CDA), listed
        /// by cost center, read back with the entries, offered by the shipping control's filter,
        /// their services' accounting state read, and one deleted; a missing account or filter is
        /// refused.
        /// </summary>
        [Fact]
        public void AccountsAreSavedWithTheirEntriesListedFilteredAndDeleted()
        {
            long costCenter = -(700000000 + new Random().Next(1, 99999999)), leistung = -costCenter;
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    Account first = new Account { CostCenterID = costCenter, CareProviderID = 7, LANR = "123456701", Year = 2026, Quarter = 3, AccountName = "HZV 3/2026", IdentifyingContractName = "HZV_ACC", Content = AccountContent.Leistungen, State = AccountingState.Accounted, DispatchStatus = DispatchStatus.Sent, TransferId = "T-1" };
                    first.Entries.Add(new AccountEntry { LeistungID = leistung, AccountingType = AccountingType.Accounting, Cda = new AccountEntryCda { CdaContent = "<ClinicalDocument/>", FileName = "a.xml" } });
                    first.Entries.Add(new AccountEntry { LeistungID = leistung + 1, AccountingType = AccountingType.Accounting });
                    first = proxy.SaveAccount(first);
                    Account second = proxy.SaveAccount(new Account { CostCenterID = costCenter, CareProviderID = 8, Year = 2026, Quarter = 4, AccountName = "HZV 4/2026", IdentifyingContractName = "HZV_ACC", Content = AccountContent.Leistungen });
                    Assert.True(first.AccountID > 0 && second.AccountID > first.AccountID);

                    Assert.Equal(new[] { "HZV 3/2026", "HZV 4/2026" }, proxy.GetAccountsByFilter(new AccountSearchFilter { CostCenterID = costCenter }).Select(a => a.AccountName));
                    Assert.Equal(new[] { "HZV 4/2026" }, proxy.GetAccountsByFilter(new AccountSearchFilter { CostCenterID = costCenter, Quarter = 4, Year = 2026 }).Select(a => a.AccountName));
                    Account read = proxy.GetAccountByID(first.AccountID, true);
                    Assert.Equal(AccountingState.Accounted, read.State);
                    Assert.Equal(new[] { leistung, leistung + 1 }, read.Entries.Select(e => e.LeistungID).OrderBy(l => l));
                    Assert.Equal("a.xml", read.Entries.Single(e => e.LeistungID == leistung).Cda.FileName);

                    AccountFilterData filter = proxy.GetShippingControlFilter(new AccountFilterRequest { CostCenterId = costCenter, Content = AccountContent.Leistungen });
                    Assert.Equal(new[] { 4, 3 }, filter.Quarters.Select(q => q.Quarter));
                    Assert.Equal(new[] { "HZV_ACC" }, filter.ContractNames.Select(c => c.IdentifyingName));
                    Assert.Equal(2, filter.AccountNames.Count);
                    Assert.Equal(AccountingState.Accounted, proxy.GetLeistungAdditionalAccountingData(new[] { new Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung { LeistungId = leistung } }).Single().AccountingState);

                    proxy.DeleteAccount(first.AccountID);
                    Assert.Equal(new[] { second.AccountID }, proxy.GetAccountsByFilter(new AccountSearchFilter { CostCenterID = costCenter }).Select(a => a.AccountID));
                    Assert.Empty(proxy.GetLeistungAdditionalAccountingData(new[] { new Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung { LeistungId = leistung } }));
                    Assert.Throws<SoapException>(() => proxy.SaveAccount(null));
                    Assert.Throws<SoapException>(() => proxy.GetAccountsByFilter(null));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE e FROM HA_AccountEntry e JOIN HA_Account a ON a.AccountID = e.AccountID WHERE a.CostCenterID = " + costCenter + "; DELETE FROM HA_Account WHERE CostCenterID = " + costCenter);
            }
        }

        /// <summary>
        /// A cost center's patient participations by state (active in the period, declined), a
        /// declaration's sending (sent or not) and the patients taking part on a day.
        /// </summary>
        [Fact]
        public void ParticipationsAreListedByStateAndTheirSendingsChecked()
        {
            long patient = 700000000 + new Random().Next(1, 99999999), costCenter = -patient;
            RoundRobinServiceTests.Run("INSERT INTO HA_CareProvider_Contract (IdentifyingName, CareProviderId, CostCenterID, LANR) VALUES ('HZV_PART', 7, " + costCenter + ", '123456701');"
                + " INSERT INTO HA_Patient_Contract (IdentifyingName, PatientId, CareProvider_ContractID, ParticipationFrom) VALUES ('HZV_PART', " + patient + ", LAST_INSERT_ID(), '2026-01-01');"
                + " INSERT INTO HA_PatientParticipationSendInfo (PatientParticipationId, SendState, PatientRecordId) VALUES (LAST_INSERT_ID(), 3, " + patient + ");"
                + " INSERT INTO HA_Patient_Contract (IdentifyingName, PatientId, CareProvider_ContractID, ParticipationDeclined) SELECT 'HZV_PART', " + (patient + 1) + ", PartyID, '2026-02-01' FROM HA_CareProvider_Contract WHERE CostCenterID = " + costCenter + ";"
                + " INSERT INTO HA_PatientParticipationSendInfo (PatientParticipationId, SendState, PatientRecordId) VALUES (LAST_INSERT_ID(), 1, " + (patient + 1) + ")");
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    PatientParticipationDetailRequest request = new PatientParticipationDetailRequest { CostCenterId = costCenter, StartDate = new DateTime(2026, 4, 1), EndDate = new DateTime(2026, 6, 30), Active = true };
                    Assert.Equal(new[] { patient }, proxy.GetPatientParticipationDetails(request).Select(d => d.PatientID));
                    request.Active = false;
                    request.Declined = true;
                    Assert.Equal(new[] { patient + 1 }, proxy.GetPatientParticipationDetails(request).Select(d => d.PatientID));
                    request.Declined = false;
                    Assert.Equal(new[] { patient, patient + 1 }, proxy.GetPatientParticipationDetails(request).Select(d => d.PatientID).OrderBy(p => p));

                    Assert.True(proxy.CheckPatientRecordEntryWasSent(patient));
                    Assert.False(proxy.CheckPatientRecordEntryWasSent(patient + 1));
                    Assert.Null(proxy.GetFalltrennungsdatum(patient, costCenter));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE s FROM HA_PatientParticipationSendInfo s JOIN HA_Patient_Contract p ON p.PartyID = s.PatientParticipationId WHERE p.PatientId IN (" + patient + ", " + (patient + 1) + ");"
                    + " DELETE FROM HA_Patient_Contract WHERE PatientId IN (" + patient + ", " + (patient + 1) + "); DELETE FROM HA_CareProvider_Contract WHERE CostCenterID = " + costCenter);
            }
        }

        /// <summary>
        /// 100's online participation check: a patient's declaration sent to the check module
        /// (005's TE sending) makes 005's check answer the contract for that patient, not for another
        /// of the same Kasse. The check asks under the doctor's VPID, which the host's World reads
        /// when it loads again for a user new to it.
        /// </summary>
        [Fact]
        public void TheOnlineCheckAnswersTheContractForThePatientWhoseDeclarationWasSent()
        {
            SecurityServiceTests.Execute("UPDATE SecCareProvider SET VPID_H = 'VP116' WHERE Token = 'DRAT'; INSERT INTO SecUser (OrganisationID, Name, Password, Type, Token) "
                + "SELECT OrganisationID, 'vp116', Password, 1, 'TVP1' FROM SecUser WHERE Token = 'TST1'");
            try
            {
                AppRuntime.SetContextData("TESTORG\\vp116", "geheim", 0);
                System.Data.DataSet world = _Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security").GetWorld();
                long careProvider = Convert.ToInt64(world.Tables["CareProvider"].Select("Token = 'DRAT'")[0]["PartyID"]);
                long costCenter = Convert.ToInt64(world.Tables["CostCenter"].Select("Name = 'Testpraxis'")[0]["PartyID"]);
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    Teilnahmeerklaerung declaration = new Teilnahmeerklaerung { VertragsIdentifikator = Vertragsidentifikator.VALRODEX_HH_HZV, VPID = "VP116", BSNR = "721234500", CareProviderId = careProvider, CostCenterId = costCenter };
                    declaration.Teilnahmeerklaerungen.Add(new TeilnahmeerklaerungPatient { PatientenId = 116, KassenIk = "109999116", Versichertennummer = "A116000001", KopfDatum = DateTime.Today });
                    Assert.True(proxy.SendPatientParticipationToCore(new TeilnahmeerklaerungRequest { Teilnahmeerklaerungen = new[] { declaration } }).Successful);
                    Func<string, List<PatientParticipationDetailHZV>> check = number => proxy.GetPatientParticipationsFromWeldelor(new PatientParticipationWeldelorRequest { CareProviderId = careProvider, CostCenterId = costCenter,
                        Date = DateTime.Today, IK = "109999116", MembershipId = number, ContractIdentifiyingNames = { "VALRODEX_HH_HZV" } }).ContractIdentifiyingNames;
                    Assert.Equal("VALRODEX_HH_HZV", check("A116000001").Single().IdentifyingName);
                    Assert.Empty(check("A116000002"));
                }
            }
            finally
            {
                SecurityServiceTests.Execute("UPDATE SecCareProvider SET VPID_H = NULL WHERE Token = 'DRAT'; DELETE FROM SecUser WHERE Token = 'TVP1'");
                AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            }
        }

        /// <summary>
        /// A Schein's cached audit (two erroneous results, as the audit caches them) answers the
        /// services' additional data without a new audit, with each service's accounting state.
        /// </summary>
        [Fact]
        public void ACachedAuditIsAnsweredWithTheServicesAccountingState()
        {
            long schein = -(700000000 + new Random().Next(1, 99999999)), leistung = -schein;
            RoundRobinServiceTests.Run("CALL HA_SetCachedDataForScheinIds('<Scheine><ScheinId ScheinId=\"" + schein + "\" LeistungId=\"" + leistung + "\" ErrorType=\"2\" ErrorText=\"Ziffer &amp; Diagnose\" Type=\"1\" FieldName=\"FK5001\" />"
                + "<ScheinId ScheinId=\"" + schein + "\" LeistungId=\"" + (leistung + 1) + "\" ErrorType=\"1\" ErrorText=\"Anzahl\" Type=\"1\" FieldName=\"Anzahl\" /></Scheine>');"
                + " INSERT INTO HA_Account (CostCenterID, AccountStatus, ShippingType) VALUES (" + schein + ", 3, 1);"
                + " INSERT INTO HA_AccountEntry (AccountID, LeistungID, AccountType) VALUES (LAST_INSERT_ID(), " + leistung + ", 0)");
            try
            {
                using (HausarztPlusServiceProxy proxy = _Host.Address(new HausarztPlusServiceProxy(), "HausarztPlusService"))
                {
                    Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.LeistungAdditionalDataResponse response = proxy.GetLeistungAdditionalData(new Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.LeistungAdditionalDataRequest
                    {
                        CostCenterId = schein, ScheinId = schein,
                        Leistungen = new List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> { new Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung { LeistungId = leistung }, new Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung { LeistungId = leistung + 1 } }
                    });
                    Assert.Equal(new[] { "Ziffer & Diagnose", "Anzahl" }, response.AuditResultLogs.Single().AuditResults.Select(r => r.ErrorText));
                    Assert.Equal(new[] { leistung }, response.LeistungsData.Select(d => d.LeistungId));
                    Assert.Equal(AccountingState.Accounted, response.LeistungsData[0].AccountingState);
                    proxy.DeleteCachedAuditResultsForScheinId(schein);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("CALL HA_DeleteCachedDataForScheinId(" + schein + "); DELETE e FROM HA_AccountEntry e JOIN HA_Account a ON a.AccountID = e.AccountID WHERE a.CostCenterID = " + schein + "; DELETE FROM HA_Account WHERE CostCenterID = " + schein);
            }
        }
    }
}
