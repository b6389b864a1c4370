using System.Linq;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using SOLVORO.Evlerio.Module.MediaImport;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// 089's ScanSnap import profile stored through the PHR service (037's proxy, the host, 103 and
    /// MariaDB) and read back by the module's import service as its ribbon and options page list it.
    /// </summary>
    public class MediaImportTests : IClassFixture<HostFixture>
    {
        public MediaImportTests(HostFixture host)
        {
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IPhrService), host.Address(new PhrServiceProxy(), "Phr")));
        }

        [Fact]
        public void AScanSnapProfileIsSavedChangedAndReadBack()
        {
            IPhrService phr = ServiceManager.GetService<IPhrService>();
            ImportDeviceSnapScan device = new ImportDeviceSnapScan
            {
                DeviceName = "Test ScanSnap", DeviceShort = "TSS", IconName = "GDTheart", FilePath = "/tmp/scans",
                FileFilter = "*.pdf", DeleteOption = (int)DeleteAfterImportOption.SelectedFiles, IncludeSubdirectories = true,
                EntryType = "BEF", EntryText = "Scan", FileDescription = "Befund", IsPolling = true,
            };
            device.IdImportDevice = phr.SaveImportDevice(device);
            try
            {
                Assert.True(device.IdImportDevice > 0);
                ImportDeviceSnapScan read = (ImportDeviceSnapScan)new ImportService().ImportDevices.Single(d => d.IdImportDevice == device.IdImportDevice);
                Assert.Equal(ImportDeviceType.SnapScan, read.DeviceType);
                Assert.Equal(new object[] { "Test ScanSnap", "TSS", "GDTheart", "/tmp/scans", "*.pdf", (int)DeleteAfterImportOption.OnlySelected, true, "BEF", "Scan", "Befund", true },
                    new object[] { read.DeviceName, read.DeviceShort, read.IconName, read.FilePath, read.FileFilter, read.DeleteOption, read.IncludeSubdirectories, read.EntryType, read.EntryText, read.FileDescription, read.IsPolling });

                // An edited profile is stored under its id.
                read.FilePath = "/tmp/other";
                read.DeleteOption = (int)DeleteAfterImportOption.AllFiles;
                Assert.Equal(device.IdImportDevice, phr.SaveImportDevice(read));
                ImportDeviceSnapScan again = (ImportDeviceSnapScan)new ImportService().ImportDevices.Single(d => d.IdImportDevice == device.IdImportDevice);
                Assert.Equal("/tmp/other", again.FilePath);
                Assert.Equal((int)DeleteAfterImportOption.All, again.DeleteOption);
            }
            finally
            {
                phr.DeleteImportDevice(device);
            }
            Assert.Null(phr.GetImportDeviceById(device.IdImportDevice));
        }
    }
}
