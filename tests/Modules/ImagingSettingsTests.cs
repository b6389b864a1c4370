using System;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client;
using ImagingModule = Dorrezo.Evlerio.Module.Imaging.ModuleInitialization;
using Dorrezo.Evlerio.Module.Imaging.Dialogs;
using Dorrezo.Evlerio.Module.Imaging.Model;
using DeleteAfterImportOption = Dorrezo.Evlerio.Module.Patient.DeleteAfterImportOption;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.PropertyService.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// 075's acquisition settings: what its settings dialog stores for this workstation (the
    /// database property store through the host) is what the imaging command reads.
    /// </summary>
    public class ImagingSettingsTests : IClassFixture<HostFixture>, IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly PropertyDbServiceProxy _Store;
        private readonly Property[] _Before;
        private readonly HostFixture _Host;

        public ImagingSettingsTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            _Store = host.Address(new PropertyDbServiceProxy(), "PropertyDbService");
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IPropertyDbService), _Store));
            _Before = _Store.GetPropertyTree(0, "/System/Imaging") ?? new Property[0];
        }

        [Fact]
        public void TheFolderImportIsStoredTrimmedAndReadByTheImagingCommand()
        {
            using (ImagingAcquireSettings dialog = new ImagingAcquireSettings())
            {
                Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(dialog, "optionSet").CheckedIndex = 1;
                Field<TextBox>(dialog, "tbFolderPath").Text = "  /tmp/scans  ";
                Field<TextBox>(dialog, "tbFolderFilter").Text = "*.pdf, *.jpg";
                Field<RadioButton>(dialog, "rbDelNone").Checked = true;
                Field<TextBox>(dialog, "tbFolderEntryName").Text = " Scan ";
                typeof(ImagingAcquireSettings).GetMethod("pbOk_Click", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }

            AcquireSettings read = (AcquireSettings)typeof(ImagingModule).GetMethod("LoadSettings", Private).Invoke(new ImagingModule(), null);
            Assert.Equal(AcquireService.Folder, read.Service);
            Assert.Equal(new object[] { "/tmp/scans", "*.pdf,*.jpg", DeleteAfterImportOption.NoDelete, "Scan" },
                new object[] { read.FolderPath, read.FolderFilter, read.FolderDelete, read.FolderEntryName });
        }

        [Fact]
        public void AMissingImportFolderIsReportedInTheSettingsMessage()
        {
            using (new Dorrezo.Evlerio.Tests.Client.PropertyFileSnapshot())
            {
                Dorrezo.Evlerio.Tests.Client.LoginTests.ConnectClientToHost(_Host);
                System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();
                Timer closer = ScheinEntryTests.Start(shown);
                try
                {
                    shown.Clear();
                    // The folder service's settings message, not a FormatException (the text names the service as {1}).
                    typeof(ImagingModule).GetMethod("ExecFolderService", Private).Invoke(new ImagingModule(), new object[] { new AcquireSettings { FolderPath = "/tmp/no-such-scan-folder" } });
                    Assert.Equal(new[] { "Scan-Einstellungen" }, shown);
                }
                finally
                {
                    AppRuntime.Shutdown();
                    closer.Dispose();
                }
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        public void Dispose()
        {
            Property[] now = _Store.GetPropertyTree(0, "/System/Imaging");
            if (now != null && now.Length > 0)
                _Store.DeleteProperties(now);
            if (_Before.Length > 0)
                _Store.SaveProperties(_Before);
        }
    }
}
