using System;
using System.Linq;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>016's proxies against the host's printing module (PrinterProfileService, CentralPrintService) and MariaDB.</summary>
    public class PrintingServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;
        private readonly long _Id = new Random().Next(100000, int.MaxValue);

        public PrintingServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void AWorkstationsPrinterAndFormProfilesAreSavedReadAndRemoved()
        {
            using (PrinterProfileServiceProxy proxy = _Host.Address(new PrinterProfileServiceProxy(), "PrinterProfileService"))
            {
                PrinterProfile[] printers =
                {
                    new PrinterProfile { ClientName = "PC1", PrinterName = "Laser", PaperBin = "Fach 1", Orientation = Orientation.Landscape },
                    new PrinterProfile { ClientName = "PC1", PrinterName = "Rezept", PrinterType = PrinterType.HIFPrePrintPrinter }
                };
                long[] ids = proxy.SavePrinterProfiles(_Id, printers);
                Assert.Equal(2, ids.Distinct().Count(id => id > 0));
                printers[1].ID = ids[1];
                FormProfile form = new FormProfile { ClientName = "PC1", PrinterProfile = printers[1], FormUniqueName = "Muster_16", FormValidFrom = new DateTime(2020, 1, 1), Copies = 2 };
                form.ID = proxy.SaveFormProfiles(_Id, new[] { form }).Single();

                ProfileData data = proxy.GetProfileDataByClient(_Id, "PC1");
                Assert.Equal(new[] { "Laser", "Rezept" }, data.PrinterProfiles.Select(p => p.PrinterName));
                Assert.Equal(Orientation.Landscape, data.PrinterProfiles[0].Orientation);
                Assert.Equal(ids[1], data.FormProfiles.Single().PrinterProfile.ID);
                // Another workstation sees PC1's profiles to import, and none of its own.
                Assert.Equal("PC1", proxy.GetAllProfileDataWithoutClientName(_Id, "PC2").Single().ClientName);
                Assert.Empty(proxy.GetProfileDataByClient(_Id, "PC2").PrinterProfiles);

                // The form's valid-from moves, its profile follows.
                Assert.True(proxy.UpdateForm("Muster_16", new DateTime(2020, 1, 1), new DateTime(2021, 1, 1), null));
                Assert.Equal(new DateTime(2021, 1, 1), proxy.GetProfileDataByClient(_Id, "PC1").FormProfiles.Single().FormValidFrom);

                proxy.RemoveFormProfile(new[] { form });
                proxy.RemovePrinterProfiles(data.PrinterProfiles);
                data = proxy.GetProfileDataByClient(_Id, "PC1");
                Assert.Empty(data.PrinterProfiles);
                Assert.Empty(data.FormProfiles);
            }
        }

        [Fact]
        public void CentralPrintItemsOfAPatientAreKeptWithTheirContentAndRemoved()
        {
            using (PrintServiceProxy proxy = _Host.Address(new PrintServiceProxy(), "CentralPrintService"))
            {
                CentralPrintItem item = new CentralPrintItem("guid", 7, "Brief") { PatientID = _Id, CentralPrintState = CentralPrintStatus.StateOpen };
                item.AddItem("Patient", "Erika Muster");
                CentralPrintItem[] saved = proxy.SaveCentralPrintObject(new[] { item, new CentralPrintItem("guid", 8, "Rezept") { PatientID = _Id } });
                CentralPrintItem document = proxy.SaveCentralPrintDocumentWithContent(new CentralPrintItem("guid", 9, "PDF") { PatientID = _Id }, new byte[] { 1, 2, 3 });

                CentralPrintItem[] items = proxy.GetAllCentralPrintObjects4Patient(_Id);
                Assert.Equal(new long[] { 7, 8, 9 }, items.Select(i => i.DocumentID));
                Assert.Equal("Erika Muster", items[0].GetItemValue4ColumnName("Patient"));
                // The row values the central print list reads: the state by name, the order date
                // as "date|time" (also for a document queued without print options).
                Assert.Equal(CentralPrintStatus.StateOpen, (CentralPrintStatus) Enum.Parse(typeof(CentralPrintStatus), items[0].GetItemValue4ColumnName("StatePrinted")));
                Assert.Matches(@"^\d\d\.\d\d\.\d{4}\|\d\d:\d\d$", items[2].GetItemValue4ColumnName("DateOfOrder"));
                Assert.Equal(CentralPrintStatus.StateOpen, items[0].CentralPrintState);
                Assert.Equal(new byte[] { 1, 2, 3 }, proxy.GetContentsForCentralPrintDocuments(new[] { document }).Single().Content);

                Assert.True(proxy.RemoveCentralPrintObjects(saved.Concat(new[] { document }).ToArray()));
                Assert.Empty(proxy.GetAllCentralPrintObjects4Patient(_Id));
            }
        }
    }
}
