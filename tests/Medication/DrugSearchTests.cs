using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Medication.Search;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Medication
{
    /// <summary>
    /// 039's drug search against the host's Catalogs service (001), which asks the drug catalogue
    /// (its stand-in, started here with two drugs of the test's making).
    /// </summary>
    public class DrugSearchTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly HostFixture _Host;
        private readonly Process _Catalogue;
        private readonly string _Data = Path.GetTempFileName();

        public DrugSearchTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            File.WriteAllLines(_Data, new[]
            {
                "CATALOG;ATC;M01AE01;Ibuprofen",
                "PACKAGE;01234567;Ibutest 400 mg Filmtabletten;Testpharma;20;St;1;FTA;4.50;M01AE01;Ibuprofen:400:mg",
                "PACKAGE;07654321;Metotest 47,5 mg Retardtabletten;Beispiel AG;100;St;3;RET;21.30;C07AB02;Metoprolol:47.5:mg",
            });
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            _Catalogue = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "DrugCatalogServer.exe") + "\" \"" + Path.Combine(folder, "Dorrezo.HausarztPlus.Servicehost.exe.config") + "\" \"" + _Data + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            _Catalogue.StandardOutput.ReadLine();
        }

        [Fact]
        public void TheClientsSearchByNameAndByPznReachTheCatalogue()
        {
            // As 039's search input and MedicationSearchPresenter.ExecuteFilterSearch build it.
            PackageDataRequest byName = new PackageDataRequest { Name = "ibu" };
            byName.SetRequestType();
            // As 039's MedicationService.FindPharmaceuticalOccurenceByPcn asks.
            PackageDataRequest byPzn = new PackageDataRequest { RequestType = PackagaDataRequestType.PCN, Pcn = "07654321" };

            using (CatalogsServiceProxy proxy = _Host.Address(new CatalogsServiceProxy(), "Catalogs"))
            {
                PackageDataResult names = proxy.GetPackageDataFromRequest(byName);
                Assert.False(names.Error, names.Exception);
                Assert.Equal(new[] { "01234567" }, names.Data.Select(p => p.PCN));
                Assert.Equal(new[] { "07654321" }, proxy.GetPackageDataFromRequest(byPzn).Data.Select(p => p.PCN));
                // As 039's MedicamentSearchResultsControl.ProcessRebates asks for the selected drugs
                // before they become a continuous medication: untyped, the PZNs in Pcns.
                PackageDataRequest selected = new PackageDataRequest();
                selected.Pcns = new System.Collections.Generic.List<string> { "01234567" };
                Assert.Equal(new[] { "01234567" }, proxy.GetPackageDataFromRequest(selected).Data.Select(p => p.PCN));
            }
        }

        [Fact]
        public void ClientsAskingAtOnceEachGetTheirPackage()
        {
            // As 039's MedicationService.FindPharmaceuticalOccurenceByPcn asks for a prescription's
            // drug while several clients print at once, after a first client's call: each call's
            // service instance ends while the others run.
            PackageDataRequest byPzn = new PackageDataRequest { RequestType = PackagaDataRequestType.PCN, Pcn = "07654321" };
            Func<PackageDataResult> ask = () =>
            {
                using (CatalogsServiceProxy proxy = _Host.Address(new CatalogsServiceProxy(), "Catalogs"))
                    return proxy.GetPackageDataFromRequest(byPzn);
            };
            ask();
            Task<PackageDataResult>[] calls = Enumerable.Range(0, 16).Select(i => Task.Factory.StartNew(ask, TaskCreationOptions.LongRunning)).ToArray();
            Assert.All(calls, c => Assert.True(!c.Result.Error && c.Result.Data.Single().PCN == "07654321", c.Result.Exception));
        }

        [Fact]
        public void ThePatientHistorysContinuousMedicationIsAskedOfTheCatalogue()
        {
            // As 039's MedicamentSearchInputControlPatient builds the request for the history's
            // Dauermedikation node (the patient's PZNs; no prescription selected in the history)
            // and MedicationSearchPresenter.ExecuteFilterSearch hands it to the results facade.
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ICatalogsService), _Host.Address(new CatalogsServiceProxy(), "Catalogs")));
            PackageDataRequest request = new PackageDataRequest();
            request.AddPcn("07654321");
            using (PrescriptionServiceFacade prescriptions = new PrescriptionServiceFacade(new MedicamentPrescriptionServiceProxy()))
            using (MedicamentCatalogServiceFacade catalogue = new MedicamentCatalogServiceFacade())
            using (MedicationSearchResultsFacade results = new MedicationSearchResultsFacade(prescriptions, catalogue))
            {
                Assert.Equal(new[] { "07654321" }, results.GetPackageResults(request, new NoPrescriptionSelected()).Data.Select(p => p.PCN));
            }
        }

        [Fact]
        public void ThePackageDetailsShowEachKeyInsideTheirBox()
        {
            // The dialog PackageDetailsPresenter.ShowDetails shows, at its size: each key/value line
            // of the top box lies inside the box, captioned.
            using (PackageDetailsDialog dialog = new PackageDetailsDialog())
            {
                dialog.Show();
                Application.DoEvents();
                Control box = dialog.Controls.Find("flowLayoutPanelPackage", true).Single();
                List<KeyValuePanel> lines = box.Controls.OfType<KeyValuePanel>().ToList();
                Assert.Equal(12, lines.Count);
                Assert.All(lines, l => Assert.True(l.Text.Length > 2 && box.ClientRectangle.Contains(l.Bounds), l.Name + " '" + l.Text + "' " + l.Bounds + " outside " + box.ClientRectangle));
            }
        }

        private class NoPrescriptionSelected : IPrescriptionsLookup
        {
            public void Load(Prescription[] items) { }

            public Prescription[] GetSelected() { return new Prescription[0]; }
        }

        public void Dispose()
        {
            _Catalogue.StandardInput.WriteLine();
            if (!_Catalogue.WaitForExit(10000))
                _Catalogue.Kill();
            File.Delete(_Data);
        }
    }
}
