using System;
using System.Linq;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Communication.LifeSensor;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 083's CommunicationBackendServiceProxy and ConnectorServiceProxy, 077's TelematicsServiceProxy against the host's
    /// communication module, MariaDB and 085's SDK platform (whose native SDK this machine lacks).
    /// </summary>
    public class CommunicationServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public CommunicationServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void KeepsOneActiveAccountOfACareProviderPerSystemGroup()
        {
            int group = 900000 + new Random().Next(100000);
            long careProvider = 900000000 + new Random().Next(1000000);
            using (CommunicationBackendServiceProxy proxy = _Host.Address(new CommunicationBackendServiceProxy(), "CommunicationBackendService"))
            {
                proxy.AddEhrSystem(NewSystem(group, "Akte A"));
                proxy.AddEhrSystem(NewSystem(group, "Akte B"));
                EhrSystem[] systems = proxy.GetEhrSystemList(group);
                try
                {
                    Assert.Equal(new[] { "Akte A", "Akte B" }, systems.Select(s => s.Name));
                    proxy.SaveEhrAccount(NewAccount(systems[0].SystemID, careProvider, "arzt-a", "geheim"));
                    proxy.SaveEhrAccount(NewAccount(systems[1].SystemID, careProvider, "arzt-b", null));

                    // The second account made active leaves the first inactive.
                    EhrAccount active = proxy.GetActiveEhrAccount(careProvider, group);
                    Assert.Equal(new object[] { systems[1].SystemID, group, "arzt-b", null }, new object[] { active.SystemID, active.SystemGroupID, active.Username, active.Password });
                    EhrAccount first = proxy.GetEhrAccount(careProvider, systems[0].SystemID);
                    Assert.Equal(new object[] { false, "geheim" }, new object[] { first.ActiveInGroup, first.Password });
                    Assert.Equal("http://akte.example/app", proxy.GetEhrSystem(active.SystemID).SystemAppURL);
                    Assert.Equal(2, proxy.GetEhrAccountList(careProvider).Length);
                    Assert.Null(proxy.GetActiveEhrAccount(careProvider, group + 1));
                }
                finally
                {
                    foreach (EhrSystem system in systems)
                        proxy.DeleteEhrSystem(system.SystemID);
                }
                Assert.Empty(proxy.GetEhrAccountList(careProvider));
            }
        }

        [Fact]
        public void TakesTheRecordWorkToThePlatformOfTheActiveAccount()
        {
            long careProvider = 900000000 + new Random().Next(1000000);
            WorkplaceSetting wp = new WorkplaceSetting { ConnectorProtocol = "https://", ConnectorHostname = "127.0.0.1", WorkplaceID = "Platz 1" };
            using (CommunicationBackendServiceProxy proxy = _Host.Address(new CommunicationBackendServiceProxy(), "CommunicationBackendService"))
            {
                // Without an active account of the telematics group no platform is opened.
                EmergencyDataSet eds;
                OperationContainer none = proxy.ReadPhrEmergencyDataset(wp, careProvider, 1, string.Empty, out eds);
                Assert.False(none.ReturnCode);
                Assert.Equal(SimpleErrorCode.AuthenticationError, none.ErrorContainer.Code);

                string name = "Akte " + careProvider;
                proxy.AddEhrSystem(NewSystem((int)EhrAccount.SystemIds.DorrezoMedicalMhsArterie, name));
                EhrSystem system = proxy.GetEhrSystemList((int)EhrAccount.SystemIds.DorrezoMedicalMhsArterie).Single(s => s.Name == name);
                try
                {
                    proxy.SaveEhrAccount(NewAccount(system.SystemID, careProvider, "arzt", "geheim"));
                    // With one, the SDK platform is opened and ends at the native SDK this machine lacks.
                    TransferOperationContainer toc = proxy.ExportDocument(wp, careProvider, 1, string.Empty, new Document { FileName = "brief.pdf" });
                    Assert.Equal(SimpleErrorCode.PlatformException, toc.ErrorContainer.Code);
                    Assert.Null(toc.EntryId);
                    OperationContainer written = proxy.WritePhrEmergencyDataset(wp, careProvider, 1, string.Empty, new EmergencyDataSet("<UC_NotfalldatenXML/>"));
                    Assert.False(written.ReturnCode);
                    Assert.Equal(SimpleErrorCode.PlatformException, written.ErrorContainer.Code);
                }
                finally
                {
                    proxy.DeleteEhrSystem(system.SystemID);
                }
            }
        }

        [Fact]
        public void ConnectorOperationsReportTheConnectorsFailure()
        {
            WorkplaceSetting wp = new WorkplaceSetting { ConnectorProtocol = "https://", ConnectorHostname = "127.0.0.1", WorkplaceID = "Platz 1" };
            using (ConnectorServiceProxy proxy = _Host.Address(new ConnectorServiceProxy(), "ConnectorService"))
            {
                OperationContainer present = proxy.IsCardPresent(wp, CardType.EHC);
                Assert.False(present.ReturnCode);
                Assert.Equal(SimpleErrorCode.PlatformException, present.ErrorContainer.Code);

                CardPresentCheck state;
                CardHandle handle;
                ContractData cd;
                OperationContainer init = proxy.InitCardOperation(wp, new KVK { MembershipID = "A123456789" }, CardPresentCheck.ChallengeResponse, out state, out handle, out cd);
                Assert.NotNull(init.ErrorContainer);
                Assert.Equal(CardPresentCheck.None, state);
                Assert.Null(handle);
            }
        }

        [Fact]
        public void TelematicsServiceOpensTheContainersRecordAndCard()
        {
            TelematicsContainer container = new TelematicsContainer
            {
                Workplace = new WorkplaceSetting { ConnectorProtocol = "https://", ConnectorHostname = "127.0.0.1", WorkplaceID = "Platz 1" },
                System = NewSystem((int)EhrAccount.SystemIds.DorrezoMedicalMhsArterie, "Akte"),
                Account = NewAccount(1, 1, "arzt", "geheim"),
                Usermap = new UserMapping("0815"),
            };
            using (TelematicsServiceProxy proxy = _Host.Address(new TelematicsServiceProxy(), "TelematicsService"))
            {
                BinaryDataContainer content = proxy.LoadDocumentBinaryData(container, "4711");
                Assert.Equal(SimpleErrorCode.PlatformException, content.ErrorContainer.Code);
                Assert.Null(content.BinaryData);

                ContractData cd;
                OperationContainer read = proxy.ReadContractData(container, out cd);
                Assert.False(read.ReturnCode);
                Assert.NotNull(read.ErrorContainer);
                Assert.Null(cd);
            }
        }

        private static EhrSystem NewSystem(int group, string name)
        {
            return new EhrSystem { SystemGroupID = group, Name = name, SystemLoginURL = "http://akte.example/login", SystemAppURL = "http://akte.example/app", MajorVersion = 7 };
        }

        private static EhrAccount NewAccount(int systemId, long partyId, string user, string password)
        {
            return new EhrAccount { SystemID = systemId, PartyID = partyId, ActiveInGroup = true, Username = user, Password = password };
        }
    }
}
