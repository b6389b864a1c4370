using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Module.General;
using Dorrezo.Evlerio.Module.ScheinManagement;
using Dorrezo.Evlerio.Tests.Client;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;
using CommonServices = Dorrezo.Common.Services.ServiceManager;
using Legacy = Dorrezo.Evlerio.Services.Legacy.Contract;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// Behind the login and the licence check, the client started on the program's module list:
    /// a Schein is created for a patient through 025's Schein service, a service and a diagnosis
    /// go onto its visit, and the Schein, its service (020's service entry) and its diagnosis
    /// (049's diagnosis service) are read back against the host.
    /// </summary>
    public class ScheinEntryTests : IClassFixture<HostFixture>, IDisposable
    {
        private const System.Reflection.BindingFlags Static = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
        private static readonly UnhandledExceptionHandler ErrorHandler = new UnhandledExceptionHandler();
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();

        public ScheinEntryTests(HostFixture host)
        {
            LoginTests.ConnectClientToHost(host);
        }

        [Fact]
        public void AScheinWithServicesAndDiagnosesIsCreatedForAPatientAndReadBack()
        {
            // The practice's entry types of a service and a diagnosis (added where it has none).
            long[] serviceType = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.Service);
            // The diagnosis under the type 049's DiagnosesTools saves it as (its detail's).
            SystemEntryType diagnosisKind = new ScheinDiagnosis().SystemEntryType;
            long[] diagnosisType = DiagnosesServiceTests.PracticeEntryTypes(diagnosisKind);
            List<string> errors = new List<string>();
            Timer closer = Start(errors);
            long scheinId = 0;
            Patient patient = null;
            try
            {
                IWin32Window owner = AppRuntime.MainWindow;
                DateTime today = DateTime.Today;
                using (Legacy.Patients.IPatientManagementService patients = CommonServices.GetService<Legacy.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Schein" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Max", BirthDate = "03.04.1960", Gender = GenderDef.Male });

                IScheinManagementService scheine = ServiceManager.GetService<IScheinManagementService>();
                AmbulanteBehandlung schein = new AmbulanteBehandlung { PatientId = patient.PatientID, FK4101 = scheine.GetFK4101Value(today), CreationDate = today, FK4102 = today,
                    FK4121 = GebuehrenOrdnung.EBM, ValidFrom = today, ValidUntil = scheine.GetLastDataOfQuarter(scheine.GetQuarter(today)) };
                scheinId = scheine.InsertSchein(schein, owner);
                Assert.True(scheinId > 0 && schein.AmbulanteBehandlungId > 0);

                // The visit of the day on the Schein, its service and its diagnosis, as the record saves them.
                IPatientRecordService record = ServiceManager.GetService<IPatientRecordService>();
                long visitId = record.SavePatientVisit(new PatientVisit(today, scheinId), owner);
                using (Legacy.Leistungsvergabe.ILeistungService services = CommonServices.GetService<Legacy.Leistungsvergabe.ILeistungService>())
                    services.InsertLeistungAndPhrEntry(Entry(patient.PatientID, serviceType[0], SystemEntryType.Service, new LeistungRecordEntryDetail { AssignedLeistung =
                        new Leistung { ScheinId = scheinId, PatientVisitId = visitId, Date = today, FK4121 = GebuehrenOrdnung.EBM, FK5001 = "03000", Quantity = 1, IsAbrechenbar = true } }));
                Diagnosis code = new Diagnosis(0, "J06.9", "Akute Infektion der oberen Atemwege", null, null, null, null, null, null, null, null, null, true, false, 0, new List<string>(), null, 0, null, null);
                CustomBase own = new CustomBase(0, "Erkältung", DiagnosticSureness.Assured, SideLocalization.None, new List<string>(), new List<string>(), patient.PatientID, scheinId, 1, today, code);
                using (Legacy.Diagnoses.IDiagnosesService diagnoses = CommonServices.GetService<Legacy.Diagnoses.IDiagnosesService>())
                    diagnoses.SaveScheinDiagnosisAndPhrEntry(Entry(patient.PatientID, diagnosisType[0], diagnosisKind,
                        new ScheinDiagnosis(0, today, visitId, 1, DiagnosticSureness.Assured, SideLocalization.None, new List<string>(), new List<string>(), false, own)));

                Schein read = scheine.GetScheinByID(scheinId);
                Assert.IsType<AmbulanteBehandlung>(read);
                Assert.Equal(new object[] { patient.PatientID, today }, new object[] { read.PatientId, ((AmbulanteBehandlung) read).FK4102 });
                // The list without the Scheine's details (see ScheinManagementServiceTests).
                Assert.Contains(scheinId, scheine.GetScheineByPatientID(patient.PatientID, false, ScheinDataToLoad.InsuranceHolder).Select(s => s.ScheinId));
                Assert.Equal(new[] { "03000" }, ServiceManager.GetService<ILeistungsvergabeService>().GetLeistungByScheinId(scheinId, owner).Select(l => l.FK5001));
                ScheinDiagnosis diagnosis = ServiceManager.GetService<IDiagnosisService>().GetScheinDiagnosisBySchein(scheinId, owner).Single();
                Assert.Equal(new[] { "J06.9", "Erkältung" }, new[] { diagnosis.CustomDiagnosis.Diagnosis.FK6001, diagnosis.CustomDiagnosis.CustomText });
                // The record reopens its entry as that diagnosis (103 reads the detail under ScheinDiagnosis).
                Assert.Equal(diagnosis.ScheinDiagnosisId, ((ScheinDiagnosis) record.GetPatientRecordEntryByIdEntryDetail(diagnosis.ScheinDiagnosisId, SystemEntryType.ScheinDiagnosis, owner).EntryDetail).ScheinDiagnosisId);
                // 025's own check before a Schein is closed: it has services and diagnoses.
                Assert.Empty(scheine.CheckScheinHasDiagnosesAndLeistungen(scheinId, owner));
            }
            finally
            {
                if (scheinId > 0)
                    using (Legacy.ScheinManagement.IScheinManagementService scheine = CommonServices.GetService<Legacy.ScheinManagement.IScheinManagementService>())
                        scheine.DeleteSchein(scheinId);
                if (patient != null)
                    ServiceHost.RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient.PatientID);
                ServiceHost.RoundRobinServiceTests.Run("DELETE FROM EntryType WHERE IdEntryType IN (" + serviceType[1] + ", " + diagnosisType[1] + ")");
                AppRuntime.Shutdown();
                closer.Dispose();
            }
        }

        /// <summary>
        /// 025's referral editor (0102) hands the texts typed into its order, diagnosis, finding and
        /// instruction boxes on to the Schein's FK4205, FK4207, FK4208 and FK4209, which its save stores.
        /// </summary>
        [Fact]
        public void TheTextsTypedIntoAReferralGoToItsSchein()
        {
            Timer closer = Start(new List<string>());
            try
            {
                Type type = typeof(ScheinEditControl).Assembly.GetType("Dorrezo.Evlerio.Module.ScheinManagement.Schein0102EditControl");
                using (Form form = new Form())
                {
                    Control edit = (Control) Activator.CreateInstance(type, true);
                    form.Controls.Add(edit);
                    // The main window shows, as the program's start shows it.
                    AppRuntime.MainWindow.Show();
                    form.Show();
                    // The card data's error (it shows without a card) went to the client's error dialog, as
                    // in the program: Mono's default ended the application, closing every other window.
                    Assert.False(AppRuntime.MainWindow.IsDisposed);
                    Ueberweisung schein = new Ueberweisung { FK4101 = ServiceManager.GetService<IScheinManagementService>().GetFK4101Value(DateTime.Today) };
                    type.GetProperty("Schein").SetValue(edit, schein);
                    string[] boxes = { "textBoxOrder", "textBoxDiagnosis", "textBoxEvidence", "textBoxInstruction" };
                    foreach (string box in boxes)
                        ((TextBox) type.GetField(box, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(edit)).Text = box + Environment.NewLine + "2";
                    Assert.Equal(boxes.Select(b => b + Environment.NewLine + "2"), new object[] { schein.FK4205, schein.FK4207, schein.FK4208, schein.FK4209 }.Select(v => v.ToString()));
                }
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
            }
        }

        [Fact]
        public void TheScheinverwaltungShowsAReferralsOrderDiagnosisAndFinding()
        {
            Timer closer = Start(new List<string>());
            try
            {
                using (Form form = new Form { Size = new System.Drawing.Size(1280, 1000) })
                {
                    ScheinManagementControl view = new ScheinManagementControl { Dock = DockStyle.Fill };
                    form.Controls.Add(view);
                    Ueberweisung schein = new Ueberweisung { FK4101 = ServiceManager.GetService<IScheinManagementService>().GetFK4101Value(DateTime.Today),
                        FK4205 = new FKXML2STR { "Sono" }, FK4207 = new FKXML2STR { "Steatosis" }, FK4208 = new FKXML2STR { "Leber gross" } };
                    ListView list = (ListView) typeof(ScheinManagementControl).GetField("lv_Scheine", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    Assert.NotEqual(IntPtr.Zero, list.Handle);
                    list.Items.Add(new ListViewItem("1") { Tag = new ScheinData { Schein = schein } }).Selected = true;
                    typeof(ScheinManagementControl).GetMethod("RefreshListViewDetailsDiag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, null);
                    Label label = (Label) typeof(ScheinManagementControl).GetField("labelVarContent1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    Assert.Contains("Leber gross", label.Text);
                    // Every line of the label shows, the last (FK4208) included.
                    Assert.True(label.PreferredHeight <= label.Height, label.PreferredHeight + " > " + label.Height);
                }
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
            }
        }

        /// <summary>The login, the licence check (the test practice has no key: the setup's default, the demo unless a test names another) and the start on the program's module list.</summary>
        internal static Timer Start(List<string> errors, AppClientType setupDefault = AppClientType.Demo)
        {
            LoginTests.MarshalToThisThread();
            // The dialogs the start and the jobs show (e.g. a module's load error) are closed
            // and their errors kept, so the test can't hang.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !before.Contains(f)).ToList())
                {
                    UnhandledExceptionDialog error = open as UnhandledExceptionDialog;
                    errors.Add(error != null && error.DisplayedException != null ? error.DisplayedException.ToString() : open.Text);
                    open.Close();
                }
            };
            closer.Start();
            // An error no window catches shows the client's error dialog, as AppRuntime.Initialize
            // registers it (without it Mono's default ends the application while holding its
            // forms' lock, and its exit waits on a finalizer that needs that lock: the run hung).
            Application.ThreadException -= ErrorHandler.OnThreadException;
            Application.ThreadException += ErrorHandler.OnThreadException;
            using (LoginDialog login = new LoginDialog(null))
                Assert.True(login.TryLogin(SecurityServiceTests.Login, "geheim"));
            AppClientType clientType = (AppClientType) typeof(AppRuntime).GetMethod("GetClientType", Static)
                .Invoke(null, new object[] { setupDefault });
            typeof(AppRuntime).GetField("_FeatureProvider", Static).SetValue(null, new AppFeatureProvider(clientType, null, null));
            typeof(AppRuntime).GetField("_ContentManager", Static).SetValue(null, new VersionContentManager(clientType));
            AppRuntime.StartModules(ClientStartTests.ReadModuleList());
            return closer;
        }

        /// <summary>
        /// 020's parser of a typed service line: a quantity before an additional text stays, a '#' in
        /// the brackets stays in that text, and a GOÄ justification keeps its '+'.
        /// </summary>
        [Fact]
        public void AServiceLineKeepsItsQuantityItsBracketedTextAndItsJustification()
        {
            Dorrezo.Evlerio.Module.Leistungsvergabe.Model.LeistungParser parser = new Dorrezo.Evlerio.Module.Leistungsvergabe.Model.LeistungParser();
            Assert.True(parser.ParseText("01234 *2 SaBe:[Verband #2]", GebuehrenOrdnung.EBM));
            ParsedGnr ebm = parser.GetLastParsedItems().Single();
            Assert.Equal(new object[] { "01234", 2, "Verband #2" }, new object[] { ebm.Gnr, ebm.Quantity, ebm.ZusatzItems.Single().Zusatztext });
            Assert.True(parser.ParseText("1 #Zeit + Aufwand", GebuehrenOrdnung.GOAE));
            Assert.Equal("Zeit + Aufwand", parser.GetLastParsedItems().Single().Begruendung);
        }

        private static PatientRecordEntry Entry(long patientId, long typeId, SystemEntryType type, AbstractPatientRecordEntryDetail detail)
        {
            return new PatientRecordEntry { IdEntry = -1, PatientId = patientId, EntryType = new EntryType { IdEntryType = typeId, SystemEntryType = type },
                TimeInserted = DateTime.Now, CostCenterId = 1, UserId = 1, EntryDetail = detail };
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }
    }
}
