using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Common.Modules.Configuration;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation;
using Dorrezo.Evlerio.Module.General;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Module.Patient.Phr.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// The patient record from the client's window, behind the login and the licence check: find or
    /// create a patient through 049's patient management service, open the record (its
    /// PatientDocument and patient view), change the city there and save with the view's save
    /// command, read the patient back from the host.
    /// </summary>
    public class PatientRecordTests : IClassFixture<DoctorHostFixture>, IDisposable
    {
        private const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic;
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();
        private readonly long _Doctor;

        public PatientRecordTests(DoctorHostFixture fixture)
        {
            LoginTests.ConnectClientToHost(fixture.Host);
            _Doctor = fixture.Doctor;
        }

        [Fact]
        public void APatientIsFoundOrCreatedOpenedSavedAndReadBack()
        {
            Timer closer = new Timer { Interval = 200 };
            try
            {
                List<string> errors = StartClient(closer, null);
                IPatientManagementService patients = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();

                // Find by name, or create: none of this name yet, so the patient is created.
                string name = "Record" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Patient patient = new Patient { Name = name, FirstName = "Jana", BirthDate = "14.03.1985", Gender = GenderDef.Female };
                Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType procedure = null;
                CareProvider careProvider;
                string careProviderNumber = null, bsnr = null;
                Patient found = patients.FindPatients(patient, null, null, FindPatientOptions.UseNameFilter | FindPatientOptions.CreateNew,
                    ref procedure, Dorrezo.Evlerio.Beo.Gdt.GdtInstruction.None, AppRuntime.MainWindow, out careProvider, ref careProviderNumber, ref bsnr).Single();
                Assert.True(found.PatientID > 0);

                // Open the record, type the city and save as a user does.
                PatientDocument document = PatientDocument.ShowPatient(found.PatientID);
                Application.DoEvents();
                Assert.NotNull(document.ChildWindow);
                TextBox city = (TextBox) ((Control) document.ChildWindow.ActiveSubView).Controls.Find("_tbCity", true).Single();
                city.Text = "Lübeck";
                Application.DoEvents();
                Dorrezo.Common.Services.ServiceManager.GetService<IUIService>()["Patient.RootData.Save"].Execute(null);
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Patient read = patients.GetPatientByID(found.PatientID, AppRuntime.MainWindow);
                Assert.Equal(new[] { name, "Jana", "Lübeck" }, new[] { read.Name, read.FirstName, read.City });

                // The patient tab's sub view calls (Zusatzangaben, Scheinverwaltung) show those views in this window.
                IUIService ui = Dorrezo.Common.Services.ServiceManager.GetService<IUIService>();
                Assert.Equal(ExecutedState.Success, ui["patient.adddata"].Execute(null));
                Assert.IsType<AdditionalPatientDataView>(document.ChildWindow.ActiveSubView);
                Assert.Equal(ExecutedState.Success, ui["patient.patientschein"].Execute(null));
                Application.DoEvents();
                Assert.Equal("ScheinManagementView", document.ChildWindow.ActiveSubView.GetType().Name);
                // The letters menu's eArztbrief (100) opens its view in this window.
                Assert.Equal(ExecutedState.Success, ui["HP.eAB"].Execute(null));
                Application.DoEvents();
                Assert.Equal("eABView", document.ChildWindow.ActiveSubView.GetType().Name);

                // A record entry opens from the record as a user opens it (Return on its row runs
                // 049's EditEntry): a wound documentation (074) saved for the patient.
                PatientRecordEntry entry;
                using (var wounds = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation.IWoundDocService>())
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                {
                    WoundDoc wound = new WoundDoc(read, CareProvider.FindByID(_Doctor)) { UserId = ((Party) World.Instance.CurrentUser).ID };
                    entry = wounds.SaveWoundDocumentation(new PatientRecordEntry { PatientId = found.PatientID, EntryDetail = wound, DetailText = wound.ToPatientRecordString(),
                        EntryType = phr.GetEntryTypeBySystemEntryType(wound.SystemEntryType), ThirdPartyId = string.Empty, TimeInserted = DateTime.Now,
                        UserId = wound.UserId.Value, CostCenterId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID });
                }
                UltraGrid grid = RecordGrid(document);
                grid.Rows.GetFilteredInNonGroupByRows().Single(r => Convert.ToInt64(r.Cells["IdEntry"].Value) == entry.IdEntry).Selected = true;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
                Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.IsType<WoundDocumentationView>(document.ChildWindow.ActiveSubView);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
            }
        }

        /// <summary>
        /// A record entry opened in the entry editor (Return on its row, as a double
        /// click opens it), its text changed and OK pressed, is saved: the host keeps the new
        /// text and the row shows it, without an error.
        /// </summary>
        [Fact]
        public void AnEntryEditedFromTheRecordIsSaved()
        {
            Timer closer = new Timer { Interval = 200 };
            bool edited = false;
            long patient = 0;
            // A text entry type of the practice (added where it has none), there before the client starts.
            long[] type = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.FreeText);
            try
            {
                List<string> errors = StartClient(closer, open =>
                {
                    LannetorEntryEditor editor = open as LannetorEntryEditor;
                    if (editor == null || edited)
                        return editor != null;
                    edited = true;
                    editor.Controls.Find("tbText", true).Single().Text = "Husten seit vier Tagen";
                    editor.OkBtn.PerformClick();
                    return true;
                });
                Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType procedure = null;
                CareProvider careProvider;
                string careProviderNumber = null, bsnr = null;
                patient = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>().FindPatients(
                    new Patient { Name = "Eintrag" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Jana", BirthDate = "14.03.1985", Gender = GenderDef.Female },
                    null, null, FindPatientOptions.UseNameFilter | FindPatientOptions.CreateNew, ref procedure, Dorrezo.Evlerio.Beo.Gdt.GdtInstruction.None,
                    AppRuntime.MainWindow, out careProvider, ref careProviderNumber, ref bsnr).Single().PatientID;
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                PatientRecordEntry entry;
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                {
                    entry = phr.SaveSimpleTextEntryDetail(new PatientRecordEntry { PatientId = patient, EntryType = phr.GetEntryTypeById(type[0]),
                        EntryDetail = new SimpleTextEntryDetail("Husten seit drei Tagen"), TimeInserted = DateTime.Now, ThirdPartyId = string.Empty, UserId = ((Party) World.Instance.CurrentUser).ID,
                        CostCenterId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID });
                }
                UltraGrid grid = RecordGrid(document);
                Func<UltraGridRow> row = () => grid.Rows.GetFilteredInNonGroupByRows().Single(r => Convert.ToInt64(r.Cells["IdEntry"].Value) == entry.IdEntry);
                row().Selected = true;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
                Application.DoEvents();

                Assert.True(edited);
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                    Assert.Equal("Husten seit vier Tagen", phr.GetPatientRecordEntryById(entry.IdEntry).DetailText);
                Assert.Equal("Husten seit vier Tagen", row().Cells["DetailTextLong"].Value);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM EntryType WHERE IdEntryType = " + type[1]);
            }
        }

        /// <summary>
        /// An entry with a file, opened from the record (Return on its row, as a double
        /// click opens it), lists the file in the editor's Anhänge tab (049 EditEntry read the entry
        /// without its files), and the file's content comes back from the host's archive.
        /// </summary>
        [Fact]
        public void AnEntrysFileIsListedInItsEditorAndReadBack()
        {
            Timer closer = new Timer { Interval = 200 };
            string[] listed = null;
            long patient = 0;
            long[] type = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.FreeText);
            try
            {
                List<string> errors = StartClient(closer, open =>
                {
                    LannetorEntryEditor editor = open as LannetorEntryEditor;
                    if (editor == null)
                        return false;
                    listed = ((ListView) editor.Controls.Find("_lvFiles", true).Single()).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    editor.Close();
                    return true;
                });
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Anhang" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Hedda", BirthDate = "12.03.1970", Gender = GenderDef.Female }).PatientID;
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                PatientRecordEntry entry;
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                {
                    entry = new PatientRecordEntry { PatientId = patient, EntryType = phr.GetEntryTypeById(type[0]), EntryDetail = new SimpleTextEntryDetail("Befund anbei"), TimeInserted = DateTime.Now,
                        ThirdPartyId = string.Empty, UserId = ((Party) World.Instance.CurrentUser).ID, CostCenterId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID };
                    entry.EntryFiles.Add(-1, new EntryFile("befund.txt", "Befund", new byte[] { 1, 2, 3 }, "befund.txt", false));
                    entry = phr.SaveSimpleTextEntryDetail(entry);
                    Assert.Equal(new byte[] { 1, 2, 3 }, phr.GetEntryFileById(phr.GetEntryFilesByEntry(entry.IdEntry).Dictionary.Keys.Single()).File);
                }
                UltraGrid grid = RecordGrid(document);
                grid.Rows.GetFilteredInNonGroupByRows().Single(r => Convert.ToInt64(r.Cells["IdEntry"].Value) == entry.IdEntry).Selected = true;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(new[] { "Befund" }, listed);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntryFile WHERE IdPatientRecordEntry IN (SELECT IdEntry FROM PatientRecordEntry WHERE PatientID = " + patient
                    + "); DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM EntryType WHERE IdEntryType = " + type[1]);
            }
        }

        /// <summary>
        /// A file ticked in the folder import (075's folder service, 049's
        /// FileArchiveSelectionDialog, Import) is stored with its content.
        /// </summary>
        [Fact]
        public void AFileImportedFromTheScanFolderIsStoredWithItsContent()
        {
            Timer closer = new Timer { Interval = 200 };
            PatientRecordEntry entry = null;
            long patient = 0;
            long[] type = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.Import);
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "scan" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "befund.txt"), "Befund anbei");
            try
            {
                List<string> errors = StartClient(closer, open =>
                {
                    FileArchiveSelectionDialog dialog = open as FileArchiveSelectionDialog;
                    if (dialog == null)
                        return false;
                    ((DataGridView) dialog.Controls.Find("gvFileList", true).Single()).Rows[0].Cells["CheckBox"].Value = true;
                    Infragistics.Win.UltraWinEditors.UltraComboEditor types = (Infragistics.Win.UltraWinEditors.UltraComboEditor) dialog.Controls.Find("cmbEntryType", true).Single();
                    types.SelectedItem = types.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => ((EntryType) i.DataValue).IdEntryType == type[0]);
                    typeof(FileArchiveSelectionDialog).GetMethod("btnImport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    entry = dialog.Entry;
                    return true;
                });
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Scan" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Hedda", BirthDate = "12.03.1970", Gender = GenderDef.Female }).PatientID;
                PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                typeof(Dorrezo.Evlerio.Module.Imaging.ModuleInitialization).GetMethod("ExecFolderService", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Dorrezo.Evlerio.Module.Imaging.ModuleInitialization(),
                    new object[] { new Dorrezo.Evlerio.Module.Imaging.Model.AcquireSettings { FolderPath = folder, FolderFilter = "*.txt", FolderEntryName = "Scan", FolderDelete = DeleteAfterImportOption.NoDelete } });

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                    Assert.Equal("Befund anbei", System.Text.Encoding.UTF8.GetString(phr.GetEntryFileById(phr.GetEntryFilesByEntry(entry.IdEntry).Dictionary.Keys.Single()).File));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                System.IO.Directory.Delete(folder, true);
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntryFile WHERE IdPatientRecordEntry IN (SELECT IdEntry FROM PatientRecordEntry WHERE PatientID = " + patient
                    + "); DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM EntryType WHERE IdEntryType = " + type[1]);
            }
        }

        /// <summary>
        /// A diagnosis entry on a Schein, opened from its row, ticked "gesichert" and
        /// OK pressed, shows the change with its Schein; ticked on its row and deleted (Leertaste,
        /// Entf, Ja) it is gone. 049 UcFilterGrid looks up the Schein of a Schein diagnosis on both ways.
        /// Deleted there, it is gone from the Schein's diagnoses too.
        /// </summary>
        [Fact]
        public void ADiagnosisOnAScheinIsEditedAndDeletedFromTheRecord()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0, scheinId = 0;
            long[] type = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.ScheinDiagnosis);
            try
            {
                List<string> errors = StartClient(closer, open =>
                {
                    Control sureness = open.Controls.Find("uos_DiagnosticSureness", true).SingleOrDefault();
                    Button yes = open.Controls.OfType<Button>().SingleOrDefault(b => b.DialogResult == DialogResult.Yes);
                    if (sureness != null)
                    {
                        ((Infragistics.Win.UltraWinEditors.UltraOptionSet) sureness).CheckedIndex = 0;
                        ((LannetorEntryEditor) open).OkBtn.PerformClick();
                    }
                    else if (yes != null)
                        yes.PerformClick();
                    return sureness != null || yes != null;
                });
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Diagnose" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Lena", BirthDate = "12.03.1975", Gender = GenderDef.Female }).PatientID;
                IScheinManagementService scheine = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
                scheinId = scheine.InsertSchein(new Dorrezo.Evlerio.Beo.ScheinManagement.AmbulanteBehandlung { PatientId = patient, FK4101 = scheine.GetFK4101Value(DateTime.Today),
                    CreationDate = DateTime.Today, FK4102 = DateTime.Today, ValidFrom = DateTime.Today, ValidUntil = DateTime.Today }, AppRuntime.MainWindow);
                long visit = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>().SavePatientVisit(new PatientVisit(DateTime.Today, scheinId), AppRuntime.MainWindow);
                Diagnosis code = new Diagnosis(0, "J06.9", "Akute Infektion der oberen Atemwege", null, null, null, null, null, null, null, null, null, true, false, 0, new List<string>(), null, 0, null, null);
                PatientRecordEntry entry;
                using (var diagnoses = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService>())
                    entry = diagnoses.SaveScheinDiagnosisAndPhrEntry(new PatientRecordEntry { IdEntry = -1, PatientId = patient, EntryType = new EntryType { IdEntryType = type[0], SystemEntryType = SystemEntryType.ScheinDiagnosis },
                        TimeInserted = DateTime.Now, CostCenterId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID, UserId = 1, EntryDetail = new ScheinDiagnosis(0, DateTime.Today, visit, 1, DiagnosticSureness.SuspicionOf, SideLocalization.None, new List<string>(), new List<string>(), false,
                        new CustomBase(0, "", DiagnosticSureness.SuspicionOf, SideLocalization.None, new List<string>(), new List<string>(), patient, scheinId, 1, DateTime.Today, code)) });

                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                UltraGrid grid = RecordGrid(document);
                Func<UltraGridRow> row = () => grid.Rows.GetFilteredInNonGroupByRows().SingleOrDefault(r => Convert.ToInt64(r.Cells["IdEntry"].Value) == entry.IdEntry);
                MethodInfo key = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                row().Selected = true;
                key.Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
                Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(new[] { "J06.9 G", "(" + scheinId + ")" }, new[] { row().Cells["DetailTextLong"].Value.ToString(), row().Cells["Schein"].Value.ToString().Split(' ').Last() });

                row().Selected = true;
                key.Invoke(grid, new object[] { new KeyEventArgs(Keys.Space) });
                key.Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Null(row());
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                    Assert.Null(phr.GetPatientRecordEntryById(entry.IdEntry));
                using (var diagnoses = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService>())
                    Assert.Empty(diagnoses.GetAllDiagnosisOfSchein(scheinId));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                if (scheinId > 0)
                    using (var scheine = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
                        scheine.DeleteSchein(scheinId);
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM EntryType WHERE IdEntryType = " + type[1]);
            }
        }

        /// <summary>
        /// A ticked entry is deleted with the Delete key after a click on its row's Typ cell,
        /// after the question (the click began editing the cell, so the key went to the cell's text box).
        /// </summary>
        [Fact]
        public void ATickedEntryIsDeletedWithTheDeleteKeyAfterAClickOnItsTypCell()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            long[] type = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.FreeText);
            try
            {
                List<string> errors = StartClient(closer, AnswerYes);
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Entf" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Lena", BirthDate = "12.03.1975", Gender = GenderDef.Female }).PatientID;
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                PatientRecordEntry entry;
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                {
                    entry = phr.SaveSimpleTextEntryDetail(new PatientRecordEntry { PatientId = patient, EntryType = phr.GetEntryTypeById(type[0]),
                        EntryDetail = new SimpleTextEntryDetail("Husten seit drei Tagen"), TimeInserted = DateTime.Now, ThirdPartyId = string.Empty, UserId = ((Party) World.Instance.CurrentUser).ID,
                        CostCenterId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID });
                }
                UltraGrid grid = RecordGrid(document);
                Func<UltraGridRow> row = () => grid.Rows.GetFilteredInNonGroupByRows().SingleOrDefault(r => Convert.ToInt64(r.Cells["IdEntry"].Value) == entry.IdEntry);
                row().Selected = true;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Space) });
                // A click on the row's (current) Typ cell and the key, as the grid's view gets them from the window system.
                row().Cells["IdEntryType"].Activate();
                DataGridView view = grid.Controls.OfType<DataGridView>().Single();
                Rectangle typ = view.GetCellDisplayRectangle(view.CurrentCell.ColumnIndex, view.CurrentCell.RowIndex, false);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, typ.X + 5, typ.Y + 5, 0) });
                Assert.True(view.Focused, "the click leaves the keyboard focus off the grid");
                typeof(Control).GetMethod("ProcessKeyEventArgs", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { Message.Create(view.Handle, 0x100, (IntPtr) Keys.Delete, IntPtr.Zero) });
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Null(row());
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                    Assert.Null(phr.GetPatientRecordEntryById(entry.IdEntry));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM EntryType WHERE IdEntryType = " + type[1]);
            }
        }

        /// <summary>
        /// Return in the Karteikarte's entry line saves the text entry after the Auswertungen
        /// have been open (their Tagesliste made its Start button the main window's accept button) and
        /// after their tab is closed; the tabs switched as a click on them does.
        /// </summary>
        [Fact]
        public void ReturnInTheEntryLineSavesATextAfterTheAuswertungenWereOpenAndClosed()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            long[] type = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.Other);
            try
            {
                List<string> errors = StartClient(closer, null);
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Zeile" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Ida", BirthDate = "12.03.1975", Gender = GenderDef.Female }).PatientID;
                string shortcut;
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                    shortcut = phr.GetEntryTypeById(type[0]).TypeShort;
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                Assert.Equal(ExecutedState.Success, Dorrezo.Common.Services.ServiceManager.GetService<IUIService>()["cmd.analyses.dailylist"].Execute(null));
                Application.DoEvents();
                TabControl tabs = AppRuntime.MainWindow.Controls.OfType<TabControl>().Single();
                Func<bool, TabPage> page = patientTab => tabs.TabPages.Cast<TabPage>().Single(p => (((Infragistics.Win.UltraWinTabbedMdi.MdiTab) p.Tag).Form == document.ChildWindow) == patientTab);
                tabs.SelectedTab = page(true);
                Application.DoEvents();
                Enter(document, shortcut + " offen");
                ((Infragistics.Win.UltraWinTabbedMdi.MdiTab) page(false).Tag).Close();
                Application.DoEvents();
                Enter(document, shortcut + " geschlossen");

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(new[] { "geschlossen", "offen" }, RecordGrid(document).Rows.GetFilteredInNonGroupByRows().Select(r => Convert.ToString(r.Cells["DetailTextLong"].Value)).OrderBy(t => t));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM EntryType WHERE IdEntryType = " + type[1]);
            }
        }

        /// <summary>The text typed into the Karteikarte's entry line and Return, as the window system hands the key on.</summary>
        private static void Enter(PatientDocument document, string text)
        {
            document.ChildWindow.ActivateSubView("KeyPhr");
            Control entryLine = ((Control) document.ChildWindow.ActiveSubView).Controls.Find("tbEntryText", true).Single();
            entryLine.Text = text;
            Message down = Message.Create(entryLine.Handle, 0x100, (IntPtr) Keys.Return, IntPtr.Zero);
            if (entryLine.PreProcessControlMessage(ref down) != PreProcessControlState.MessageProcessed)
                typeof(Control).GetMethod("ProcessKeyEventArgs", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entryLine, new object[] { down });
            Application.DoEvents();
        }

        /// <summary>
        /// A hit of the Karteikartensuche, accepted by a double click, selects its entry in
        /// the Karteikarte with the searched word marked (049 UcFilterGrid.SelectEntryText); a hit of
        /// another entry selects that one.
        /// </summary>
        [Fact]
        public void AKarteikartensucheHitAcceptedByADoubleClickSelectsItsEntry()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            long[] type = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.Other);
            try
            {
                List<string> errors = StartClient(closer, null);
                patient = NewPatient("Suche");
                string shortcut;
                using (var phr = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                    shortcut = phr.GetEntryTypeById(type[0]).TypeShort;
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                Enter(document, shortcut + " Qeins Befund");
                Enter(document, shortcut + " Qzwei Kontrolle");
                UltraGrid grid = (UltraGrid) ((Control) document.ChildWindow.ActiveSubView).Controls.Find("ultraGridPatientRecord", true).Single();
                Assert.Equal(ExecutedState.Success, Dorrezo.Common.Services.ServiceManager.GetService<IUIService>()["Patient.Phr.Search"].Execute(null));
                Application.DoEvents();
                Dorrezo.Evlerio.Win.SearchWindow search = Dorrezo.Evlerio.Win.SearchWindow.GetSearchWindowByKey("PhrSearchWindow", document.ChildWindow.ActiveSubView);
                // The term searched, its only hit chosen and double-clicked: the selected entry's text and the marked part.
                Func<string, string> accept = term =>
                {
                    search.ProcessSearch("simpleSearch", "simpleSearch", term);
                    Application.DoEvents();
                    Infragistics.Win.UltraWinTree.UltraTree hits = (Infragistics.Win.UltraWinTree.UltraTree) search.Controls.Find("ultraTreeResults", true).Single();
                    hits.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Single().Selected = true;
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(hits, new object[] { EventArgs.Empty });
                    Application.DoEvents();
                    UltraGridCell text = grid.Selected.Rows.Single().Cells["DetailTextLong"];
                    return text.Text + "|" + text.Text.Substring(text.EditorResolved.SelectionStart, text.EditorResolved.SelectionLength);
                };

                Assert.Equal("Qeins Befund|Befund", accept("Befund"));
                Assert.Equal("Qzwei Kontrolle|Qzwei", accept("Qzwei"));
                Assert.True(errors.Count == 0, string.Join("\n", errors));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM EntryType WHERE IdEntryType = " + type[1]);
            }
        }

        /// <summary>
        /// After "D" + Return in the Karteikarte's entry line flew the Diagnosesuche out,
        /// the focus put into the entry line (as a click there does) stays there when the panel flies in.
        /// </summary>
        [Fact]
        public void TheEntryLineKeepsTheFocusWhenTheDiagnosesucheFliesIn()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0, scheinId = 0;
            try
            {
                List<string> errors = StartClient(closer, null);
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Fokus" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Ida", BirthDate = "12.03.1975", Gender = GenderDef.Female }).PatientID;
                IScheinManagementService scheine = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
                scheinId = scheine.InsertSchein(new Dorrezo.Evlerio.Beo.ScheinManagement.AmbulanteBehandlung { PatientId = patient, FK4101 = scheine.GetFK4101Value(DateTime.Today), CreationDate = DateTime.Today,
                    FK4102 = DateTime.Today, ValidFrom = DateTime.Today, ValidUntil = DateTime.Today, SurgeryId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID }, AppRuntime.MainWindow);
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                document.ChildWindow.ActivateSubView("KeyPhr");
                TextBox entryLine = (TextBox) ((Control) document.ChildWindow.ActiveSubView).Controls.Find("tbEntryText", true).Single();
                entryLine.Focus();
                entryLine.Text = "D";
                Message down = Message.Create(entryLine.Handle, 0x100, (IntPtr) Keys.Return, IntPtr.Zero);
                if (entryLine.PreProcessControlMessage(ref down) != PreProcessControlState.MessageProcessed)
                    typeof(Control).GetMethod("ProcessKeyEventArgs", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entryLine, new object[] { down });
                Application.DoEvents();
                Assert.False(entryLine.Focused); // the Diagnosesuche's search box has it

                entryLine.Focus();
                for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.True(entryLine.Focused);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                if (scheinId > 0)
                    using (var scheine = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
                        scheine.DeleteSchein(scheinId);
            }
        }

        /// <summary>
        /// A service entry ticked in the record and deleted (Leertaste, Entf, Ja) is gone,
        /// and a paid practice fee of its Schein is reset, as 049 UcFilterGrid does for a deleted
        /// service of a fee number above "800" (it looks for the service as LsoLeistung).
        /// </summary>
        [Fact]
        public void AServiceDeletedFromTheRecordResetsThePaidPracticeFeeOfItsSchein()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0, scheinId = 0;
            long[] type = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.Leistung);
            Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee fee;
            try
            {
                List<string> errors = StartClient(closer, AnswerYes);
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Leistung" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Tom", BirthDate = "03.04.1970", Gender = GenderDef.Male }).PatientID;
                IScheinManagementService scheine = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
                scheinId = scheine.InsertSchein(new Dorrezo.Evlerio.Beo.ScheinManagement.AmbulanteBehandlung { PatientId = patient, FK4101 = scheine.GetFK4101Value(DateTime.Today),
                    CreationDate = DateTime.Today, FK4102 = DateTime.Today, ValidFrom = DateTime.Today, ValidUntil = DateTime.Today }, AppRuntime.MainWindow);
                using (var fees = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IPracticeFeeService>())
                {
                    fee = fees.CreateNewPracticeFee(new Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee(patient, DateTime.Today, scheinId));
                    fee.IsPaid = true;
                    fee.PaidSum = 10m;
                    fee.Pseudoziffer = "80032";
                    fees.UpdatePracticeFee(fee);
                }
                PatientRecordEntry entry;
                using (var services = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe.ILeistungService>())
                    entry = services.InsertLeistungAndPhrEntry(new PatientRecordEntry { IdEntry = -1, PatientId = patient, EntryType = new EntryType { IdEntryType = type[0], SystemEntryType = SystemEntryType.Leistung },
                        TimeInserted = DateTime.Now, CostCenterId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID, UserId = 1,
                        EntryDetail = new Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungRecordEntryDetail { AssignedLeistung = new Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung { ScheinId = scheinId, Date = DateTime.Today, FK5001 = "88192", Quantity = 1 } } });

                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                UltraGrid grid = RecordGrid(document);
                Func<UltraGridRow> row = () => grid.Rows.GetFilteredInNonGroupByRows().SingleOrDefault(r => Convert.ToInt64(r.Cells["IdEntry"].Value) == entry.IdEntry);
                MethodInfo key = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                row().Selected = true;
                key.Invoke(grid, new object[] { new KeyEventArgs(Keys.Space) });
                key.Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Null(row());
                using (var fees = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IPracticeFeeService>())
                    fee = fees.GetPracticeFeeForSchein(scheinId);
                Assert.Equal(new object[] { false, "", 0m }, new object[] { fee.IsPaid, fee.Pseudoziffer ?? "", fee.PaidSum });
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                if (scheinId > 0)
                    using (var scheine = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
                        scheine.DeleteSchein(scheinId);
                RoundRobinServiceTests.Run("DELETE FROM Praxisgebuehr WHERE schein_id = " + scheinId + "; DELETE FROM Leistung WHERE ScheinId = " + scheinId + "; DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM EntryType WHERE IdEntryType = " + type[1]);
            }
        }

        /// <summary>
        /// A BVB/LHM prescription reopened from the record (Return on its row, as a double
        /// click opens it) shows its remedies, and its changed comment is saved (under Mono the
        /// remedies' binding to the list box without selection threw, so the dialog did not open).
        /// </summary>
        [Fact]
        public void ABvbLhmPrescriptionReopenedFromTheRecordIsChangedAndSaved()
        {
            Timer closer = new Timer { Interval = 200 };
            string[] remedies = null;
            long patient = 0;
            try
            {
                List<string> errors = StartClient(closer, open =>
                {
                    LannetorBVBLHMPrescription dialog = open as LannetorBVBLHMPrescription;
                    if (dialog == null || remedies != null)
                        return dialog != null;
                    remedies = ((ListBox) dialog.Controls.Find("lbRemedy", true).Single()).Items.Cast<string>().ToArray();
                    dialog.Controls.Find("tbComment", true).Single().Text = "Achtmal";
                    dialog.OkBtn.PerformClick();
                    return true;
                });
                Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType procedure = null;
                CareProvider careProvider;
                string careProviderNumber = null, bsnr = null;
                patient = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>().FindPatients(
                    new Patient { Name = "Heilmittel" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Greta", BirthDate = "12.03.1961", Gender = GenderDef.Female },
                    null, null, FindPatientOptions.UseNameFilter | FindPatientOptions.CreateNew, ref procedure, Dorrezo.Evlerio.Beo.Gdt.GdtInstruction.None,
                    AppRuntime.MainWindow, out careProvider, ref careProviderNumber, ref bsnr).Single().PatientID;
                BVBLHMPrescription saved;
                using (var proxy = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    saved = proxy.BVBLHMPrescriptionToDB(new BVBLHMPrescription { PatientId = patient, DiagnosisGroup = "WS", Remedies = new List<string> { "Krankengymnastik", "Massage" },
                        ValidFrom = DateTime.Today, ValidUntil = DateTime.Today, CostCenterId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID });
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                UltraGrid grid = RecordGrid(document);
                grid.Rows.GetFilteredInNonGroupByRows().Single().Selected = true;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(new[] { "Krankengymnastik", "Massage" }, remedies);
                using (var proxy = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    Assert.Equal("Achtmal", proxy.BVBLHMPrescriptionFromDB(saved.Id).Comment);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM BVBLHMPrescription WHERE PatientId = " + patient);
            }
        }

        /// <summary>
        /// An address and a phone number the user deletes in the patient's Zusatzangaben
        /// (the contact lists' delete, after its question) are gone when the patient is read again.
        /// </summary>
        [Fact]
        public void AnAddressAndANumberDeletedInZusatzangabenStayDeleted()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0, address = 0;
            try
            {
                List<string> errors = StartClient(closer, null);
                Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType procedure = null;
                CareProvider careProvider;
                string careProviderNumber = null, bsnr = null;
                IPatientManagementService patients = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();
                Patient created = patients.FindPatients(new Patient { Name = "Anschrift" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Lena", BirthDate = "12.05.1980", Gender = GenderDef.Female },
                    null, null, FindPatientOptions.UseNameFilter | FindPatientOptions.CreateNew, ref procedure, Dorrezo.Evlerio.Beo.Gdt.GdtInstruction.None,
                    AppRuntime.MainWindow, out careProvider, ref careProviderNumber, ref bsnr).Single();
                patient = created.PatientID;
                created.PhonesPrivate.Add(ContactItemType.PhonePrivate, "0451 123456").ContactItemID = patient;
                patients.UpdatePatient(created);
                using (var contacts = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IContactService>())
                    address = contacts.CreateContactForPatient(new Dorrezo.Evlerio.Beo.PatientManagement.Contacts.OtherContact { ContactID = -1, Name = "Hafenbetrieb Nord",
                        ContactType = Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.Other }, patient).ContactID;

                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                Assert.Equal(ExecutedState.Success, Dorrezo.Common.Services.ServiceManager.GetService<IUIService>()["patient.adddata"].Execute(null));
                Application.DoEvents();
                foreach (string list in new[] { "_ContactsControlAddresses", "_ContactsControlContactData" })
                {
                    var control = (Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl) ((Control) document.ChildWindow.ActiveSubView).Controls.Find(list, true).Single();
                    control.RemoveEntry(control.ContactEntryList.Single());
                }
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                using (var proxy = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                {
                    Patient read = proxy.GetFullPatientByID(patient);
                    Assert.Empty(read.Contacts);
                    Assert.Equal(0, read.PhonesPrivate.Count);
                }
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM PatientContactAssoc WHERE PatientID = " + patient + "; DELETE FROM Contact WHERE ContactID = " + address
                    + "; DELETE FROM ContactData WHERE partyID = " + patient);
            }
        }

        /// <summary>
        /// Numbers added in the patient's Kontaktdaten (a private one, Standard, then a
        /// mobile) are stored once each, the private one as the default, and the mobile deleted in
        /// the same visit leaves no row (each later save wrote the new numbers again).
        /// </summary>
        [Fact]
        public void NumbersAddedInKontaktdatenAreStoredOnceAndANewOneDeletedIsGone()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            Queue<string> typed = new Queue<string>(new[] { "040 1111111", "0171 2222222" });
            try
            {
                List<string> errors = StartClient(closer, open =>
                {
                    if (!(open is Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.AdditionalPatientDataDialog) || typed.Count == 0)
                        return false;
                    // The private number first, Standard ticked, then a mobile.
                    ((ComboBox) open.Controls.Find("_Types", true).Single()).SelectedIndex = typed.Count == 2 ? 0 : 2;
                    ((CheckBox) open.Controls.Find("_CheckBoxIsDefaultPhoneNumber", true).Single()).Checked = typed.Count == 2;
                    open.Controls.Find("_TbPatientDetailValue", true).Single().Text = typed.Dequeue();
                    ((DialogBase) open).OkBtn.PerformClick();
                    return true;
                });
                long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Nummer" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Greta", BirthDate = "09.11.1977", Gender = GenderDef.Female, CostCenterId = costCenter }).PatientID;
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                Assert.Equal(ExecutedState.Success, Dorrezo.Common.Services.ServiceManager.GetService<IUIService>()["patient.adddata"].Execute(null));
                Application.DoEvents();
                Control view = (Control) document.ChildWindow.ActiveSubView;
                ((Button) view.Controls.Find("_UltraButtonAddContactData", true).Single()).PerformClick();
                ((Button) view.Controls.Find("_UltraButtonAddContactData", true).Single()).PerformClick();
                var list = (Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl) view.Controls.Find("_ContactsControlContactData", true).Single();
                list.RemoveEntry(list.ContactEntryList.Single(e => e.Caption == "0171 2222222"));
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Empty(typed);
                using (var proxy = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                {
                    Patient read = proxy.GetFullPatientByID(patient);
                    Assert.Equal(new[] { "040 1111111" }, read.PhonesPrivate.SerializableContactItems.Select(i => i.Value));
                    Assert.Equal(0, read.PhonesMobile.Count);
                    Assert.Equal(DefaultPhoneType.Private, read.DefaultPhoneType);
                    Assert.Equal(read.PhonesPrivate[0].SequentialNumber, read.DefaultPhoneID);
                }
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM ContactData WHERE partyID = " + patient + "; DELETE FROM Patient WHERE PatientID = " + patient);
            }
        }

        /// <summary>
        /// The printed patient sheet's Wohnanschrift shows the different address's street
        /// and the private and mobile numbers of the patient as the client reads it back.
        /// </summary>
        [Fact]
        public void ThePrintedPatientSheetShowsTheDifferentStreetAndThePhones()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            try
            {
                List<string> errors = StartClient(closer, null);
                Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType procedure = null;
                CareProvider careProvider;
                string careProviderNumber = null, bsnr = null;
                IPatientManagementService patients = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();
                Patient created = patients.FindPatients(new Patient { Name = "Blatt" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Maren", BirthDate = "01.02.1980", Gender = GenderDef.Female },
                    null, null, FindPatientOptions.UseNameFilter | FindPatientOptions.CreateNew, ref procedure, Dorrezo.Evlerio.Beo.Gdt.GdtInstruction.None,
                    AppRuntime.MainWindow, out careProvider, ref careProviderNumber, ref bsnr).Single();
                patient = created.PatientID;
                created.AltStreetOhneHN = "Hafenstrasse";
                created.AltHausNummer = "12";
                created.PhonesPrivate.Add(ContactItemType.PhonePrivate, "0451 123456").ContactItemID = patient;
                created.PhonesMobile.Add(ContactItemType.PhoneMobile, "0170 5551234").ContactItemID = patient;
                patients.UpdatePatient(created);

                Patient read;
                using (var proxy = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    read = proxy.GetFullPatientByID(patient);
                byte[] pdf = new Dorrezo.Evlerio.Module.Patient.PrintPatientList.PrintPatientSearch
                    { Content = new Dorrezo.Evlerio.Module.Patient.PrintPatientList.PrintPatientData { SelectedPatient = read } }.Print();
                string page = System.Text.Encoding.GetEncoding(1252).GetString(new iTextSharp.text.pdf.PdfReader(pdf).GetPageContent(1));

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Contains("(Hafenstrasse 12)", page);
                Assert.Contains("(0451 123456)", page);
                Assert.Contains("(0170 5551234)", page);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM ContactData WHERE partyID = " + patient);
            }
        }

        /// <summary>
        /// Zusatzangaben of a patient without a variant invoice recipient are saved (the
        /// empty recipient box refused every save); a recipient typed into the box is the patient's
        /// default recipient afterwards.
        /// </summary>
        [Fact]
        public void ZusatzangabenWithoutARecipientAreSavedAndATypedRecipientIsKept()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            try
            {
                List<string> errors = StartClient(closer, null);
                long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Empfang" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Ilse", BirthDate = "12.04.1961", Gender = GenderDef.Female, CostCenterId = costCenter }).PatientID;
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                IUIService ui = Dorrezo.Common.Services.ServiceManager.GetService<IUIService>();
                Assert.Equal(ExecutedState.Success, ui["patient.adddata"].Execute(null));
                Application.DoEvents();
                Control view = (Control) document.ChildWindow.ActiveSubView;
                ((CheckBox) view.Controls.Find("_CheckBoxInactive", true).Single()).Checked = true;
                ui["Patient.RootData.Save"].Execute(null);
                Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.True(Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>().GetPatientByID(patient, AppRuntime.MainWindow).Inactive);

                PropertyGrid grid = (PropertyGrid) view.Controls.Find("_PanelVariantInvoiceRecipient", true).Single().Controls[0].Controls[0];
                Dorrezo.Evlerio.Beo.ScheinManagement.VariantInvoiceRecipient typed = (Dorrezo.Evlerio.Beo.ScheinManagement.VariantInvoiceRecipient) grid.SelectedObject;
                typed.Name = "Brandt";
                typed.Address = "Hafenstraße 3";
                typed.ZipCode = "23552";
                typed.City = "Lübeck";
                // Set on the grid's object, the values do not enable the save command as typing does; the tick does.
                ((CheckBox) view.Controls.Find("_CheckBoxVIP", true).Single()).Checked = true;
                ui["Patient.RootData.Save"].Execute(null);
                Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                using (var schein = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
                    Assert.Equal("Hafenstraße 3", schein.GetDefaultVariantInvoiceRecipientByPatientID(patient).Address);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM SM_VariantInvoiceRecipient WHERE PatientID = " + patient + "; DELETE FROM Patient WHERE PatientID = " + patient);
            }
        }

        /// <summary>
        /// Zusatzangaben changed after a save and undone with "Abbrechen" and Ja show the
        /// stored flags again and store nothing (the undo saved the changes).
        /// </summary>
        [Fact]
        public void ZusatzangabenUndoneWithAbbrechenShowTheStoredFlagsAndStoreNothing()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            try
            {
                List<string> errors = StartClient(closer, AnswerYes);
                long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = patients.CreateNewPatient(new Patient { Name = "Zurueck" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Tabea", BirthDate = "03.07.1972", Gender = GenderDef.Female, CostCenterId = costCenter }).PatientID;
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                IUIService ui = Dorrezo.Common.Services.ServiceManager.GetService<IUIService>();
                Assert.Equal(ExecutedState.Success, ui["patient.adddata"].Execute(null));
                Application.DoEvents();
                Control view = (Control) document.ChildWindow.ActiveSubView;
                CheckBox vip = (CheckBox) view.Controls.Find("_CheckBoxVIP", true).Single();
                CheckBox deceased = (CheckBox) view.Controls.Find("_CheckBoxDeceased", true).Single();
                vip.Checked = true;
                ui["Patient.RootData.Save"].Execute(null);
                Application.DoEvents();
                vip.Checked = false;
                deceased.Checked = true;
                ui["Patient.RootData.Cancel"].Execute(null);
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.True(vip.Checked && !deceased.Checked);
                Patient read = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>().GetPatientByID(patient, AppRuntime.MainWindow);
                Assert.True(read.VIP && !read.Deceased);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM SM_VariantInvoiceRecipient WHERE PatientID = " + patient + "; DELETE FROM Patient WHERE PatientID = " + patient);
            }
        }

        /// <summary>
        /// The search menu's "Inaktive Patienten" lists a name's inactive patients, not its active one
        /// (049 CommonSearchView gave the search's Inactive parameter 0 for every kind).
        /// </summary>
        [Fact]
        public void TheInactivePatientsSearchListsTheInactiveOnes()
        {
            Timer closer = new Timer { Interval = 200 };
            string name = "Inaktiv" + string.Concat(Guid.NewGuid().ToString("N").Substring(0, 8).Select(c => (char) ('a' + c % 26)));
            try
            {
                List<string> errors = StartClient(closer, null);
                long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    foreach (string first in new[] { "Ruth", "Paul", "Rosa" })
                        patients.CreateNewPatient(new Patient { Name = name, FirstName = first, BirthDate = "01.02.1950", Gender = GenderDef.Female, CostCenterId = costCenter, Inactive = first != "Ruth" });
                IUIService ui = Dorrezo.Common.Services.ServiceManager.GetService<IUIService>();
                ui.GetTextBox("patient.search.textbox", "ribbon.defaultgroup").Text = name;
                ((Dorrezo.Evlerio.Client.Layouts.TabbedMainForm) AppRuntime.MainWindow).ToolbarManager.Tools["search_in_patient_inactive_lists"].PerformClick();
                Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.PatientSearch search = null;
                for (int i = 0; i < 300 && search?.ResultList == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    search = (AppRuntime.LayoutManager.FindDocument("#SEARCHVIEW#") as SearchDocument)?.PatientSearchList[0];
                }

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(new[] { "Paul", "Rosa" }, search.ResultList.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => (string) r["FirstName"]));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = '" + name + "'");
            }
        }

        /// <summary>
        /// A date typed without "geb:" is searched as a PedV number (049 Tools), which finds the patients
        /// carrying it as an external key, not every patient (PM_FindPatient filtered nothing by it).
        /// </summary>
        [Fact]
        public void APedvNumberSearchFindsOnlyThePatientCarryingIt()
        {
            Timer closer = new Timer { Interval = 200 };
            string name = "Pedv" + string.Concat(Guid.NewGuid().ToString("N").Substring(0, 8).Select(c => (char) ('a' + c % 26)));
            try
            {
                List<string> errors = StartClient(closer, null);
                long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
                long carrier;
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                {
                    patients.CreateNewPatient(new Patient { Name = name, FirstName = "Ruth", BirthDate = "03.04.1971", Gender = GenderDef.Female, CostCenterId = costCenter });
                    carrier = patients.CreateNewPatient(new Patient { Name = name, FirstName = "Paul", BirthDate = "03.04.1971", Gender = GenderDef.Male, CostCenterId = costCenter }).PatientID;
                    patients.CreateExternalPatientKey(carrier, new ExternalPatientKey { ExternalPatientKeyValue = "4711_" + carrier }, costCenter);
                }
                Func<string, long[]> find = input =>
                {
                    Dorrezo.Common.Services.ServiceManager.GetService<IUIService>().GetTextBox("patient.search.textbox", "ribbon.defaultgroup").Text = input;
                    ((Dorrezo.Evlerio.Client.Layouts.TabbedMainForm) AppRuntime.MainWindow).ToolbarManager.Tools["search_in_patient_lists"].PerformClick();
                    Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.PatientSearch search = null;
                    for (int i = 0; i < 300 && search?.ResultList == null; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        search = (AppRuntime.LayoutManager.FindDocument("#SEARCHVIEW#") as SearchDocument)?.PatientSearchList[0];
                    }
                    long[] found = search.ResultList.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => (long) r["PatientID"]).ToArray();
                    search.ResultList = null;
                    return found;
                };

                Assert.Empty(find("03.04.1971"));
                Assert.Equal(new[] { carrier }, find("4711_" + carrier));
                Assert.True(errors.Count == 0, string.Join("\n", errors));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM ExternalPatientKey WHERE PatientID IN (SELECT PatientID FROM Patient WHERE Name = '" + name + "'); DELETE FROM Patient WHERE Name = '" + name + "'");
            }
        }

        /// <summary>
        /// A search with 15 hits shows 10 rows on page "1/2" and the other 5 on "2/2" (049 CommonSearchView
        /// showed all 15 as one page while the pager counted two).
        /// </summary>
        [Fact]
        public void ASearchWithFifteenHitsShowsTenRowsAPage()
        {
            Timer closer = new Timer { Interval = 200 };
            string name = "Seite" + string.Concat(Guid.NewGuid().ToString("N").Substring(0, 8).Select(c => (char) ('a' + c % 26)));
            try
            {
                List<string> errors = StartClient(closer, null);
                long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    for (int i = 0; i < 15; i++)
                        patients.CreateNewPatient(new Patient { Name = name, FirstName = "Vorname" + (char) ('a' + i), BirthDate = "01.02.1950", Gender = GenderDef.Female, CostCenterId = costCenter });
                Dorrezo.Common.Services.ServiceManager.GetService<IUIService>().GetTextBox("patient.search.textbox", "ribbon.defaultgroup").Text = name;
                ((Dorrezo.Evlerio.Client.Layouts.TabbedMainForm) AppRuntime.MainWindow).ToolbarManager.Tools["search_in_patient_lists"].PerformClick();
                Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.PatientSearch search = null;
                for (int i = 0; i < 300 && search?.ResultList == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    search = (AppRuntime.LayoutManager.FindDocument("#SEARCHVIEW#") as SearchDocument)?.PatientSearchList[0];
                }
                ComboBox pager = (ComboBox) ((Control) AppRuntime.LayoutManager.FindDocument("#SEARCHVIEW#").ChildWindow).Controls.Find("_cbGoToPage", true).Single();
                Func<string[]> shown = () => search.ResultList.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => (string) r["FirstName"]).ToArray();
                string[] first = shown();
                Assert.Equal(new[] { 10, 2, 0 }, new[] { first.Length, pager.Items.Count, pager.SelectedIndex });

                pager.SelectedIndex = 1;
                Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(Enumerable.Range(0, 15).Select(i => "Vorname" + (char) ('a' + i)), first.Concat(shown()));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = '" + name + "'");
            }
        }

        /// <summary>
        /// The search menu's "Ärzteliste" shows the external doctors in 049's doctors' list
        /// (DoctorListSearchControl; the search tab showed the patients for every kind).
        /// </summary>
        [Fact]
        public void TheDoctorsListShowsTheExternalDoctors()
        {
            Timer closer = new Timer { Interval = 200 };
            string name = "Arzt" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long doctor = 0;
            try
            {
                List<string> errors = StartClient(closer, null);
                using (var contacts = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IContactService>())
                    doctor = contacts.CreateContact(new Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ExternalDoctor { ContactID = -1, Name = name, FirstName = "Ole", City = "Kiel" }).ContactID;
                Dorrezo.Common.Services.ServiceManager.GetService<IUIService>().GetTextBox("patient.search.textbox", "ribbon.defaultgroup").Text = string.Empty;
                ((Dorrezo.Evlerio.Client.Layouts.TabbedMainForm) AppRuntime.MainWindow).ToolbarManager.Tools["search_in_doctor_lists"].PerformClick();
                Func<string[]> listed = () => AppRuntime.LayoutManager.FindDocument("#DOCTORLISTVIEW#")?.ChildWindow is Control window
                    ? ((ListView) window.Controls.Find("_lvSearchResult", true).Single()).Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + ", " + i.SubItems[3].Text + ", " + i.SubItems[6].Text).ToArray() : new string[0];
                for (int i = 0; i < 300 && listed().Length == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Contains(name + ", Ole, Kiel", listed());

                // Its row's popup tool printCover opens the envelope (db/'s template) with
                // the doctor's address (049 fetched its form service only under KIM).
                ListView rows = (ListView) ((Control) AppRuntime.LayoutManager.FindDocument("#DOCTORLISTVIEW#").ChildWindow).Controls.Find("_lvSearchResult", true).Single();
                rows.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == name).Selected = true;
                Control owner = rows;
                while (!(owner is DoctorListSearchControl))
                    owner = owner.Parent;
                ((Infragistics.Win.UltraWinToolbars.UltraToolbarsManager) typeof(DoctorListSearchControl).GetField("ultraToolbarsManager1", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(owner)).Tools["printCover"].PerformClick();
                Application.DoEvents();
                string address = null;
                var envelope = StructureMap.ObjectFactory.GetInstance<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IInstanceTracker>().FindByCriteria(f =>
                {
                    f.ForEachMatch(c => c.Id == "txtAdresse", c => address = ((Dorrezo.Fxr.Elements.TextBox) c).Text);
                    return address != null;
                });
                Assert.NotNull(envelope);
                Assert.Contains("Ole " + name, address);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM Contact WHERE ContactID = " + doctor);
            }
        }

        /// <summary>
        /// A text of the catalogue (100's "Text anlegen" and "Bearbeiten": the editor in
        /// Edit) in a category under one of the tree's text kinds is stored as one TextData row and
        /// reopened with its text, to its last brace and its umlauts; stored again, it is still one row.
        /// </summary>
        [Fact]
        public void ACatalogueTextIsStoredAndReopenedWithItsText()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0, category = 0;
            try
            {
                List<string> errors = StartClient(closer, null);
                patient = NewPatient("Katalog");
                PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                var texts = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IHausarztPlusService>();
                long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
                TextCategory kind = texts.TextCategoryToDB(new TextCategory { CostCenterId = costCenter, Description = "Briefe", TextType = TextType.CommunicationExternal });
                category = kind.TextCategoryId;

                var editor = new Dorrezo.Evlerio.Module.HausarztPlus.Text.TextEditorController();
                Assert.True(editor.OpenTextEditorView(new TextData { CostCenterId = costCenter, Data = string.Empty, Description = "Neu", TextCategory = kind, TextType = kind.TextType }, TextMode.Edit));
                editor.TextEditor.Text = "Grüße, {PatientenVorname}";
                editor.Changed = true;
                editor.SaveData("Gruss", TextRegion.General);
                Func<List<TextData>> stored = () => texts.GetTextDataList(new TextDataRequest(costCenter) { TextType = kind.TextType, TextCategoryId = category, WithData = true });
                TextData text = stored().Single();

                var reopened = new Dorrezo.Evlerio.Module.HausarztPlus.Text.TextEditorController();
                Assert.True(reopened.OpenTextEditorView(text, TextMode.Edit));
                Assert.Contains("Grüße, {PatientenVorname}", reopened.TextEditor.TextPlain);
                reopened.TextEditor.Text = "Guten Abend {PatientenVorname}, bis bald.";
                reopened.Changed = true;
                reopened.SaveData("Gruss", TextRegion.General);
                Assert.Contains("Guten Abend", stored().Single().Data);
                Assert.True(errors.Count == 0, string.Join("\n", errors));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM TextData WHERE TextCategoryId = " + category + "; DELETE FROM TextCategory WHERE TextCategoryId = " + category + "; DELETE FROM Patient WHERE PatientID = " + patient);
            }
        }

        /// <summary>
        /// An Arztbrief made for the open patient from a catalogue text (100's
        /// "Arztbrief erstellen": the editor in Create) shows the patient's field filled, is stored
        /// as a writing with its Karteikarte entry, and a double click on that entry (049's
        /// EditEntry) reopens it with its text. The patient has no address and no phone;
        /// the editor reckons every field on opening, the address too, and those fields stay empty.
        /// </summary>
        [Fact]
        public void AWritingMadeFromATextIsStoredAndReopenedFromItsEntry()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            try
            {
                List<string> errors = StartClient(closer, open =>
                {
                    // The writing's options (addressees, header) as they stand.
                    if (open.GetType().Name != "TextOptions")
                        return false;
                    open.DialogResult = DialogResult.OK;
                    return true;
                });
                patient = NewPatient("Brief");
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                var editor = new Dorrezo.Evlerio.Module.HausarztPlus.Text.TextEditorController();
                Assert.True(editor.OpenTextEditorView(new TextData { CostCenterId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID,
                    Data = "Liebe {PatientenVorname}, gute Besserung.[{PatientenAdresse}][{PatientenTelefonnummer}]", Description = "Brief", TextCategory = new TextCategory(),
                    TextType = TextType.LetterDoctor }, TextMode.Create, new List<PatientRecordEntry>(), new SortedList<long, List<string>>()));
                Assert.Contains("Liebe Wilma, gute Besserung.[][]", editor.TextEditor.TextPlain);
                editor.Changed = true;
                editor.SaveData("Brief", TextRegion.General);
                Assert.True(errors.Count == 0, string.Join("\n", errors));

                UltraGrid grid = RecordGrid(document);
                grid.Rows.GetFilteredInNonGroupByRows().Single().Selected = true;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
                Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal("TextEditorView", document.ChildWindow.ActiveSubView.GetType().Name);
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
                Assert.Contains("Liebe Wilma", string.Join("|", all((Control) document.ChildWindow.ActiveSubView).Where(c => c.GetType().FullName == "TXTextControl.TextControl").Select(c => c.Text)));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + "; DELETE FROM PatientWriting WHERE PatientId = " + patient + "; DELETE FROM Patient WHERE PatientID = " + patient);
            }
        }

        /// <summary>A new patient of the given name's start, made through the patient search as a user makes one.</summary>
        private static long NewPatient(string name)
        {
            Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType procedure = null;
            CareProvider careProvider;
            string careProviderNumber = null, bsnr = null;
            return Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>().FindPatients(
                new Patient { Name = name + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Wilma", BirthDate = "02.05.1958", Gender = GenderDef.Female },
                null, null, FindPatientOptions.UseNameFilter | FindPatientOptions.CreateNew, ref procedure, Dorrezo.Evlerio.Beo.Gdt.GdtInstruction.None,
                AppRuntime.MainWindow, out careProvider, ref careProviderNumber, ref bsnr).Single().PatientID;
        }

        /// <summary>The patient's Karteikarte, shown and read anew: its grid of entries.</summary>
        private static UltraGrid RecordGrid(PatientDocument document)
        {
            document.ChildWindow.ActivateSubView("KeyPhr");
            document.ForceUpdatePhr(null, null, null);
            Application.DoEvents();
            return (UltraGrid) ((Control) document.ChildWindow.ActiveSubView).Controls.Find("ultraGridPatientRecord", true).Single();
        }

        /// <summary>Answers a question box (the delete question) with its Yes button.</summary>
        /// <summary>
        /// The Medikation box's "Löschen fortlaufend Medikation" (049 CollapsibleCAVE) asks
        /// and, answered Ja, takes the drug off the patient's continuous medication; its menu item
        /// reached no handler.
        /// </summary>
        [Fact]
        public void AContinuousMedicationIsDeletedFromTheMedikationBox()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            string asked = null;
            try
            {
                List<string> errors = StartClient(closer, open =>
                {
                    Button yes = open.Controls.OfType<Button>().SingleOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text == "Yes" || b.Text == "Ja");
                    if (yes == null)
                        return false;
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    asked = text != null ? (string) text.GetValue(open) : open.Text;
                    yes.PerformClick();
                    return true;
                });
                patient = NewPatient("Dauer");
                // As the Medikamentensuche's "Zur Dauermedikation des Patienten" adds it.
                IMedicationService medications = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IMedicationService>();
                medications.CreateContinuousMedicationForPatient(new Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence { PharmaceuticalCentralNumber = "06677883", ShortName = "Kombihand Ta", LongName = "Kombihand Tabletten" }, patient);
                PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                ListView box = AppRuntime.MainWindow.Controls.Find("ContMedicationView", true).OfType<ListView>().Single(v => v.Items.Count == 1 && v.Items[0].SubItems[1].Text == "06677883");
                Control cave = box;
                while (!(cave is CollapsibleCAVE))
                    cave = cave.Parent;
                // Opened as a user opens it (a click on its header), the row selected.
                ((Infragistics.Win.Misc.UltraExpandableGroupBox) typeof(CollapsibleCAVE).GetField("MedikationBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cave)).Expanded = true;
                Application.DoEvents();
                box.Items[0].Selected = true;
                ((ToolStripMenuItem) typeof(CollapsibleCAVE).GetField("mnuDeleteContinuousMedication", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cave)).PerformClick();
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal("Möchten Sie dieses Dauermedikament wirklich aus der Liste entfernen?", asked);
                Assert.Empty(medications.FindContinuousMedicationsByPatientID(patient));
                Assert.Equal(0, box.Items.Count);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM ContinuousMedication WHERE PatientID = " + patient + "; DELETE FROM PatientRecordEntry WHERE PatientID = " + patient);
            }
        }

        /// <summary>
        /// "Zur Dauermedikation des Patienten" in a patient window still on its Stammdaten
        /// showed a NullReferenceException box: the record's grid (049 UcFilterGrid), made with the
        /// window but bound only when first shown, took the added drug.
        /// </summary>
        [Fact]
        public void AContinuousMedicationAddedBeforeTheKarteikarteIsShownIsListedWithoutAnError()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            try
            {
                List<string> errors = StartClient(closer, null);
                patient = NewPatient("Dauer");
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();
                Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IMedicationService>().CreateContinuousMedicationForPatient(
                    new Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence { PharmaceuticalCentralNumber = "06677883", ShortName = "Kombihand Ta", LongName = "Kombihand Tabletten" }, patient);
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Single(AppRuntime.MainWindow.Controls.Find("ContMedicationView", true).OfType<ListView>(), v => v.Items.Count == 1 && v.Items[0].SubItems[1].Text == "06677883");
                Assert.Contains(RecordGrid(document).Rows.GetFilteredInNonGroupByRows(), r => Convert.ToString(r.Cells["DetailTextLong"].Value).Contains("Kombihand"));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM ContinuousMedication WHERE PatientID = " + patient + "; DELETE FROM PatientRecordEntry WHERE PatientID = " + patient);
            }
        }

        private static bool AnswerYes(Form open)
        {
            Button yes = open.Controls.OfType<Button>().SingleOrDefault(b => b.DialogResult == DialogResult.Yes);
            if (yes != null)
                yes.PerformClick();
            return yes != null;
        }

        /// <summary>
        /// 'Terminliste drucken' on a patient's appointment (026 PrintAppTerminzettel, as
        /// the day, week and month views call it) prints the A6 slip, portrait and then landscape as
        /// the appointment print page says; db/ had no template of either name, so the form factory
        /// refused the slip.
        /// </summary>
        [Fact]
        public void APatientsAppointmentSlipPrintsPortraitAndLandscape()
        {
            Timer closer = new Timer { Interval = 200 };
            long patient = 0;
            try
            {
                // The test machine's workstation has no printer profile: the print service says so,
                // once for each slip the form factory built and handed to it.
                int slips = 0;
                List<string> errors = StartClient(closer, open =>
                {
                    if (!open.Controls.Cast<Control>().Any(c => c.Text == "Es ist kein passendes Druckerprofil eingerichtet."))
                        return false;
                    slips++;
                    open.Close();
                    return true;
                });
                long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
                Patient slipPatient;
                using (var patients = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    slipPatient = patients.CreateNewPatient(new Patient { Name = "Termin" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Ola", BirthDate = "03.05.1977", Gender = GenderDef.Female, CostCenterId = costCenter });
                patient = slipPatient.PatientID;
                DateTime start = DateTime.Today.AddDays(1).AddHours(10);
                new Dorrezo.Evlerio.Module.Appointment.AppointmentService().CreateAppointment(new Dorrezo.Evlerio.Beo.Appointments.Appointment { CostCenterId = costCenter, PatientID = patient, StartDate = start, EndDate = start.AddMinutes(20),
                    AppointmentsType = new Dorrezo.Evlerio.Beo.Appointments.AppointmentsType { AppointmentsTypeID = 0 }, Resources = new List<Dorrezo.Evlerio.Beo.Appointments.Ressource> { new Dorrezo.Evlerio.Beo.Appointments.Ressource(-patient, Dorrezo.Evlerio.Beo.Appointments.RessourceTypeEnum.WaitingRoom) } }, false);
                var page = AppRuntime.PropertyService.GetPropertyContainer(costCenter, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath("/UserManagement/AppointmentPrintList/"), false);
                foreach (bool landscape in new[] { false, true })
                {
                    page.SetBoolean("LandScape", landscape);
                    AppRuntime.PropertyService.SaveProperties(page);
                    new Dorrezo.Evlerio.Module.Appointment.PrintAppTerminzettel(slipPatient, start, 0).Print();
                }
                page.SetBoolean("LandScape", false);
                AppRuntime.PropertyService.SaveProperties(page);
                Application.DoEvents();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(2, slips);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("DELETE FROM APP_Appointment WHERE PatientID = " + patient);
            }
        }

        /// <summary>
        /// "Kasse" (067, 039 OpenNewKvPrescription) and "Grün" (OpenNewGreenPrescription,
        /// with 041's RecipePluginSet) open the prescription forms by names of their own; db/ had no
        /// template of either, so the form factory refused them. Each opens in the patient's
        /// record, takes a drug, prints (the workstation's profile a Normaldrucker) and is saved
        /// with it. "Sprechstundenbedarf" (OpenNewSSBPrescription) likewise: its key had no date,
        /// which the form factory's key and the print profiles refuse.
        /// </summary>
        [Fact]
        public void AKassenrezeptAndAGreenPrescriptionPrintTheirDrug()
        {
            PrintPrescriptionsInTheClient(() =>
            {
                PatientDocument.ShowPatient(NewPatient("Rezept"));
                var prescriptions = new Dorrezo.Evlerio.Module.Medication.Prescripting.PrescriptionFormularService();
                var tracker = StructureMap.ObjectFactory.GetInstance<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IInstanceTracker>();
                foreach (Func<string> open in new Func<string>[] { prescriptions.OpenNewKvPrescription, prescriptions.OpenNewGreenPrescription, prescriptions.OpenNewSSBPrescription })
                {
                    string id = open();
                    Application.DoEvents();
                    var form = tracker.FindByCriteria(f => f.InstanceId == id);
                    Assert.NotNull(form);
                    // A found drug goes into the first selector as the package marshaller gives it.
                    string drug = "Metohand " + Guid.NewGuid().ToString("N").Substring(0, 8);
                    form.ForEachMatch(c => c.Id == "medSel1", c => ((Dorrezo.Fxr.Elements.MedicationSelector) c).Medication =
                        new Dorrezo.Fxr.Elements.Medication { DisplayText = drug, Type = Dorrezo.Fxr.Elements.MedicationType.Medicament });
                    Assert.True(form.TryPrint());
                    Application.DoEvents();
                    // Saved after printing (each earlier client start of this test run adds its saved handler again).
                    Assert.NotEqual(0L, Convert.ToInt64(FormEntityServiceTests.Scalar("SELECT COUNT(*) FROM MedicamentPrescriptionPackage WHERE PackageName = '" + drug + "'")));
                }
            });
        }

        /// <summary>
        /// The ribbon's "Privat" split button (067's menu ribbon.patient.privatrezepte on
        /// the command Patient.Private) had no handler and opened nothing. Clicked, it opens a
        /// Privatrezept, which prints with a drug and is stored as a Privatrezept with its package.
        /// </summary>
        [Fact]
        public void TheRibbonsPrivatOpensAPrivatrezeptStoredWithItsDrug()
        {
            PrintPrescriptionsInTheClient(() =>
            {
                PatientDocument.ShowPatient(NewPatient("Privat"));
                ((Dorrezo.Evlerio.Client.Layouts.TabbedMainForm) AppRuntime.MainWindow).ToolbarManager.Tools["ribbon.patient.privatrezepte"].PerformClick();
                Application.DoEvents();
                var prescriptions = new Dorrezo.Evlerio.Module.Medication.Prescripting.PrescriptionFormularService();
                var form = StructureMap.ObjectFactory.GetInstance<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IInstanceTracker>().FindByCriteria(f =>
                    prescriptions.TryResolvePrescriptionFormularTypeFromMetaData(f.UniqueName, out var type) && type == Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType.PrivateFormular);
                Assert.NotNull(form);
                string drug = "Privathand " + Guid.NewGuid().ToString("N").Substring(0, 8);
                form.ForEachMatch(c => c.Id == "medSel1", c => ((Dorrezo.Fxr.Elements.MedicationSelector) c).Medication =
                    new Dorrezo.Fxr.Elements.Medication { DisplayText = drug, Type = Dorrezo.Fxr.Elements.MedicationType.Medicament });
                Assert.True(form.TryPrint());
                Application.DoEvents();
                Assert.Equal((long) Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionFormularType.Private, Convert.ToInt64(FormEntityServiceTests.Scalar(
                    "SELECT m.FormularType FROM MedicamentPrescription m JOIN MedicamentPrescriptionPackage k ON k.MedicamentPrescriptionGUID = m.MedicamentPrescriptionGUID WHERE k.PackageName = '" + drug + "'")));
            });
        }

        /// <summary>
        /// "Sprechstundenbedarf" opens by 079's key Rezept_SSB_Rev1, whose form 039's
        /// TryResolvePrescriptionFormularTypeFromMetaData (the open prescription a found drug goes
        /// onto) and 041's PrescriptionFormularsPluginSet (the stored prescription's type) know by
        /// another name; it was stored as an unknown prescription. Opened, it is known as the SSB;
        /// printed with a drug, it is stored as a Sprechstundenbedarf with the drug's package.
        /// </summary>
        [Fact]
        public void ASprechstundenbedarfIsStoredAsSuchWithItsDrug()
        {
            PrintPrescriptionsInTheClient(() =>
            {
                PatientDocument.ShowPatient(NewPatient("Bedarf"));
                var prescriptions = new Dorrezo.Evlerio.Module.Medication.Prescripting.PrescriptionFormularService();
                string id = prescriptions.OpenNewSSBPrescription();
                Application.DoEvents();
                var form = StructureMap.ObjectFactory.GetInstance<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IInstanceTracker>().FindByCriteria(f => f.InstanceId == id);
                Assert.True(prescriptions.TryResolvePrescriptionFormularTypeFromMetaData(form.UniqueName, out var type));
                Assert.Equal(Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType.SSB, type);
                string drug = "Verbandmull " + Guid.NewGuid().ToString("N").Substring(0, 8);
                form.ForEachMatch(c => c.Id == "medSel1", c => ((Dorrezo.Fxr.Elements.MedicationSelector) c).Medication =
                    new Dorrezo.Fxr.Elements.Medication { DisplayText = drug, Type = Dorrezo.Fxr.Elements.MedicationType.Medicament });
                Assert.True(form.TryPrint());
                Application.DoEvents();
                // Each prescription holding the drug: its type and its number of packages.
                using (var context = new Dorrezo.Common.Data.DbContext())
                using (var cmd = context.GetSqlStringCommandWrapper("SELECT GROUP_CONCAT(DISTINCT CONCAT(m.FormularType, ':', (SELECT COUNT(*) FROM MedicamentPrescriptionPackage p WHERE p.MedicamentPrescriptionGUID = m.MedicamentPrescriptionGUID))) FROM MedicamentPrescription m JOIN MedicamentPrescriptionPackage k ON k.MedicamentPrescriptionGUID = m.MedicamentPrescriptionGUID WHERE k.PackageName = @p0"))
                {
                    cmd.AddInParameter("@p0", System.Data.DbType.String, drug);
                    Assert.Equal((int) Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionFormularType.SSB + ":1", Convert.ToString(context.ExecuteScalar(cmd)));
                }
            });
        }

        /// <summary>
        /// A Kassenrezept with no drug prints and is stored. Its values are none, sent as
        /// an empty element, which 045 KeyedDataContainerSerializer.ReadData read past into the
        /// next one: the host answered with a fault.
        /// </summary>
        [Fact]
        public void AnEmptyKassenrezeptPrintsWithoutAServerError()
        {
            PrintPrescriptionsInTheClient(() =>
            {
                long patient = NewPatient("Rezept");
                PatientDocument.ShowPatient(patient);
                string id = new Dorrezo.Evlerio.Module.Medication.Prescripting.PrescriptionFormularService().OpenNewKvPrescription();
                Application.DoEvents();
                var form = StructureMap.ObjectFactory.GetInstance<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IInstanceTracker>().FindByCriteria(f => f.InstanceId == id);
                Assert.True(form.TryPrint());
                Application.DoEvents();
                Assert.NotEqual(0L, Convert.ToInt64(FormEntityServiceTests.Scalar("SELECT COUNT(*) FROM MedicamentPrescription WHERE PatientID = " + patient)));
            });
        }

        /// <summary>
        /// The Medikamentensuche opens beside a new prescription when its tab is selected
        /// (041 RecipePluginSet through 098 TabbedChildForm's SelectedTabChanged, which skips a change
        /// with no previous tab). The tab-control stand-in reported no previous tab when leaving the
        /// record's first tab, Stammdaten: the first prescription opened from there had no search.
        /// </summary>
        [Fact]
        public void ASprechstundenbedarfOpenedFromTheStammdatenHasItsMedicationSearch()
        {
            PrintPrescriptionsInTheClient(() =>
            {
                PatientDocument.ShowPatient(NewPatient("Suche"));
                new Dorrezo.Evlerio.Module.Medication.Prescripting.PrescriptionFormularService().OpenNewSSBPrescription();
                Application.DoEvents();
                var view = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
                Assert.NotNull(Dorrezo.Evlerio.Win.SearchWindow.GetSearchWindowByKey(view.Key, view));
            });
        }

        /// <summary>
        /// Runs job in the client started as StartClient does, the workstation's printer profile
        /// given the type Normaldrucker, which printing needs (set back at the end), and asserts that
        /// no error was shown; the client is shut down in any case. The
        /// medication search that opens beside a prescription selects its patient history node and
        /// reports its empty filter, or beside a Sprechstundenbedarf the practice's lists and finds
        /// none (039, not these jobs'): taken down by the closer.
        /// </summary>
        private static void PrintPrescriptionsInTheClient(Action job)
        {
            Timer closer = new Timer { Interval = 200 };
            try
            {
                List<string> errors = StartClient(closer, open =>
                {
                    if (!open.Controls.Cast<Control>().Any(c => c.Text == "Der Filter ist leer." || c.Text == "Keine Treffer"))
                        return false;
                    open.Close();
                    return true;
                });
                var profiles = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrinterProfileDataService>();
                long costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
                var printers = profiles.GetClientProfileData(costCenter).PrinterProfiles;
                printers[0].PrinterType = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterType.NormalPrinter;
                profiles.SavePrinterProfile(costCenter, printers);
                job();
                Assert.True(errors.Count == 0, string.Join("\n", errors));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                RoundRobinServiceTests.Run("UPDATE PrtPrinterProfile SET PrinterType = 0 WHERE PrinterType = 4");
            }
        }

        /// <summary>
        /// Logs in and starts the client's modules with its main window. A modal dialog the record
        /// shows is taken down from the closer's ticks, its message or error added to the list
        /// returned, unless answer takes it (returns true).
        /// </summary>
        private static List<string> StartClient(Timer closer, Func<Form, bool> answer)
        {
            LoginTests.MarshalToThisThread();
            using (LoginDialog login = new LoginDialog(null))
                Assert.True(login.TryLogin(SecurityServiceTests.Login, "geheim"));
            AppClientType clientType = (AppClientType) typeof(AppRuntime).GetMethod("GetClientType", Static)
                .Invoke(null, new object[] { AppClientType.Demo });
            typeof(AppRuntime).GetField("_FeatureProvider", Static).SetValue(null, new AppFeatureProvider(clientType, null, null));
            typeof(AppRuntime).GetField("_ContentManager", Static).SetValue(null, new VersionContentManager(clientType));
            ModulesConfigurationSection section = (ModulesConfigurationSection) typeof(ClientStartTests)
                .GetMethod("ReadModuleList", Static).Invoke(null, null);
            List<string> errors = new List<string>();
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (answer != null && answer(open))
                        continue;
                    UnhandledExceptionDialog error = open as UnhandledExceptionDialog;
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    errors.Add(error != null && error.DisplayedException != null ? error.DisplayedException.ToString() : open.Text + ": " + (text != null ? text.GetValue(open) : null));
                    open.Close();
                }
            };
            closer.Start();
            AppRuntime.StartModules(section);
            AppRuntime.MainWindow.Show();
            Application.DoEvents();
            // The start's own report (087's absent gallery group under the demo licence) is ClientStartTests'.
            errors.Clear();
            return errors;
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }
    }
}
