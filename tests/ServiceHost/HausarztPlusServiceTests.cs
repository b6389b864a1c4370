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
    }
}
