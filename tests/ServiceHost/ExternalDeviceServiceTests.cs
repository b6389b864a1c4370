using System.Linq;
using Dorrezo.Evlerio.Beo.ExternalDevices;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.ExternalDevices;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's ExternalDeviceServiceProxy against the host's external device service and MariaDB.</summary>
    public class ExternalDeviceServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public ExternalDeviceServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void StoresChangesListsAndDeletesSerialSwitchers()
        {
            using (ExternalDeviceServiceProxy proxy = _Host.Address(new ExternalDeviceServiceProxy(), "ExternalDeviceService"))
            {
                long first = proxy.SaveDeviceConfiguration(new SerialSwitcherConfiguration { Name = "Test EKG", ComPortName = "COM3", Baudrate = 19200, DataBits = 7 });
                long second = proxy.SaveDeviceConfiguration(new SerialSwitcherConfiguration { Name = "Test Spiro", ComPortName = "COM4" });
                try
                {
                    SerialSwitcherConfiguration read = (SerialSwitcherConfiguration)proxy.GetDeviceConfigurationById(first, ExternalDeviceType.SerialSwitcher);
                    Assert.Equal(new object[] { "Test EKG", "COM3", 19200, 7 }, new object[] { read.Name, read.ComPortName, read.Baudrate, read.DataBits });

                    read.ComPortName = "COM5";
                    Assert.Equal(first, proxy.SaveDeviceConfiguration(read));
                    ExternalDeviceConfigurationBase[] all = proxy.GetAllConfigurations(ExternalDeviceType.SerialSwitcher);
                    Assert.Equal("COM5", ((SerialSwitcherConfiguration)all.Single(c => c.ID == first)).ComPortName);
                    Assert.Contains(all, c => c.ID == second);

                    // No other device type has a store.
                    Assert.Empty(proxy.GetAllConfigurations(ExternalDeviceType.SerialDevice));
                    Assert.Null(proxy.GetDeviceConfigurationById(first, ExternalDeviceType.SerialDevice));
                }
                finally
                {
                    proxy.DeleteDeviceConfiguration(first, ExternalDeviceType.SerialSwitcher);
                    proxy.DeleteDeviceConfiguration(second, ExternalDeviceType.SerialSwitcher);
                }
                Assert.Null(proxy.GetDeviceConfigurationById(first, ExternalDeviceType.SerialSwitcher));
            }
        }
    }
}
