using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Module.Medication.MedicationRebates;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Dorrezo.Evlerio.Tests.Client;
using Dorrezo.Evlerio.Tests.Modules;
using Dorrezo.Evlerio.Tests.ServiceHost;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Xunit;
using CommonServices = Dorrezo.Common.Services.ServiceManager;
using Legacy = Dorrezo.Evlerio.Services.Legacy.Contract;

namespace Dorrezo.Evlerio.Tests.Medication
{
    /// <summary>
    /// Behind the login and the licence check, the client started on the program's module list:
    /// 039's prescribing hands the chosen packages of the open patient to the rebates service that
    /// 006 registers (as its search results do before a package becomes the patient's medication),
    /// which reads the patient's card and contract participations from the host.
    /// </summary>
    public class MedicationRebatesTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();

        public MedicationRebatesTests(HostFixture host)
        {
            LoginTests.ConnectClientToHost(host);
        }

        [Fact]
        public void ThePackagesOfAPatientWithoutContractsPassTheRebatesServiceUnchanged()
        {
            List<string> errors = new List<string>();
            Timer closer = ScheinEntryTests.Start(errors);
            try
            {
                errors.Clear();
                Patient patient;
                using (Legacy.Patients.IPatientManagementService patients = CommonServices.GetService<Legacy.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Rabatt" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Eva", BirthDate = "02.05.1970", Gender = GenderDef.Female });
                AppRuntime.MainWindow.Show();
                Application.DoEvents();
                PatientDocument.ShowPatient(patient.PatientID);
                Application.DoEvents();

                PackageData package = new PackageData { PCN = "01234567" };
                PackageDataResult packages = new PackageDataResult();
                packages.Add(package);
                PackageDataResult result;
                using (MedicationRebatesServiceFacade rebates = new MedicationRebatesServiceFacade(CommonServices.GetService<IMedicationRebatesService>()))
                using (MedicationServiceContext context = new MedicationServiceContext(DateTime.Now))
                {
                    Assert.Equal(patient.PatientID, context.PatientID);
                    result = rebates.ProcessRebates(packages, patient.PatientID, DateTime.Now, context);
                }
                Assert.Same(package, Assert.Single(result.Data));
                Assert.True(errors.Count == 0, string.Join("\n", errors));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
            }
        }

        [Fact]
        public void ANoticeBindsToThePackageWhoseTextReportHoldsItSoAGreenContractDrugsNoticeStaysHidden()
        {
            // The first package queues no notice; the second, a green drug of EK_BW_HZV whose
            // notices are not shown, queues one.
            ReportText notice = new ReportText(0, UserNoticeType.Information, "Hinweis");
            PackageDataResult packages = new PackageDataResult();
            packages.Add(new PackageData { PCN = "01234567" });
            packages.Add(new PackageData { PCN = "07654321", IdentifyingName = "EK_BW_HZV", DrugCategory = "gruen", TextReport = new List<ReportText> { notice } });
            ProcessRebatesResponse response = new ProcessRebatesResponse { Packages = packages };
            response.AddMessage(notice);

            List<Form> shown = new List<Form>();
            using (Timer closer = new Timer { Interval = 200 })
            {
                closer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown.Add(open);
                        open.Close();
                    }
                };
                closer.Start();
                typeof(MedicationRebatesService).GetMethod("ShowMessagesOfResponse", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(new MedicationRebatesService(), new object[] { response });
            }
            Assert.Empty(shown);
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }
    }
}
