using System;
using System.Linq;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>037's proxy against the host's WaitingRoomService (103 DataAccessWaitingRoom) and MariaDB.</summary>
    public class WaitingRoomServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;
        private readonly long _Organisation = -(500000000 + new Random().Next(1, 99999999));

        public WaitingRoomServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void ANewCategoryIsListedForThePracticesWaitingRoomPage()
        {
            using (WaitingRoomServiceProxy proxy = _Host.Address(new WaitingRoomServiceProxy(), "WaitingRoomService"))
            {
                WaitingRoom category = proxy.CreateWaitingRoom(new WaitingRoom { WaitingRoomName = "Labor", IsCategory = true, IsActive = true, PartyID = _Organisation, CostCenterId = 7, ParentWaitingRoomID = -1 });
                try
                {
                    // 069's page asks without a cost centre (0) and labels each room with its own.
                    WaitingRoom listed = proxy.GetWaitingRooms(_Organisation, 0, 0).Single();
                    Assert.Equal(new object[] { category.WaitingRoomID, "Labor", true, 7L }, new object[] { listed.WaitingRoomID, listed.WaitingRoomName, listed.IsCategory, listed.CostCenterId });
                    Assert.Empty(proxy.GetWaitingRooms(_Organisation, 8, 0));

                    // The page saves an edited room through CreateWaitingRoom with its id: it is changed, not added.
                    category.Description = "Blutabnahme";
                    Assert.Equal(category.WaitingRoomID, proxy.CreateWaitingRoom(category).WaitingRoomID);
                    Assert.Equal("Blutabnahme", proxy.GetWaitingRooms(_Organisation, 0, 0).Single().Description);
                }
                finally
                {
                    proxy.DeleteWaitingRoom(category.WaitingRoomID);
                }
            }
        }
    }
}
