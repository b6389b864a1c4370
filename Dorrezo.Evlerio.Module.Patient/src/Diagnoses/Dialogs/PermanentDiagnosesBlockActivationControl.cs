/*
 * Lists a patient's permanently accountable permanent diagnoses in a grid and applies them to a
 * Schein chosen in a combo box. One BackgroundWorker runs both jobs, chosen by its integer
 * argument: 0 loads the grid, and any other value saves the diagnoses for the Schein id captured
 * at the button click. A selection change starts a load, or queues a reload if the worker is busy,
 * and the completion handler then restarts the worker. After a successful save the static
 * DiagnosesChanged event is raised with the patient id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using ContainerTools = Dorrezo.Evlerio.Beo.Common.ContainerTools;


namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    [ToolboxItem(false)]
    public partial class PermanentDiagnosesBlockActivationControl : UserControl
    {
        /// <summary>
        /// The background Worker for loading the diagnoses data
        /// </summary>
        /// <remarks>
        /// This is done to avoid the UI thread from blocking. Otherwise users may quit the application.
        /// </remarks>
        BackgroundWorker _dauerDiagnosenFetcher = new BackgroundWorker();

        /// <summary>
        /// Supplies the PatientID for loading diagnoses, listing Scheine and the change event; only
        /// the parameterized constructor sets it.
        /// </summary>
        Dorrezo.Evlerio.Beo.PatientManagement.Patient _patient;

        long _userID;
        IWin32Window _ownerWindow;
        /// <summary>
        /// Read on the UI thread at click time so the worker never touches the combo box; -1 when
        /// no item is selected.
        /// </summary>
        long _saveScheinId = -1;
        /// <summary>
        /// Set when the selection changes while the worker runs; the completion handler consumes it
        /// and starts a fresh load.
        /// </summary>
        bool _reloadPending;


        /// <summary>
        /// Filled by a load and walked by a save, so a save always works on the list from the last
        /// load.
        /// </summary>
        List<PermanentDiagnosis> _dauerDiagnosen = new List<PermanentDiagnosis>();


        /// <summary>
        /// One table is reused across loads: it is refilled on the worker thread and bound to the
        /// grid only on the UI thread once a load has finished.
        /// </summary>
        DataTable _gridDTDD = null;

        IScheinManagementService _smService = null;


        

        /// <summary>
        /// Static, so subscribers receive changes from every instance; the sender is the control
        /// that saved.
        /// </summary>
        public static event EventHandler<DiagnosesChangedEventArgs> DiagnosesChanged;

        public PermanentDiagnosesBlockActivationControl()
        {
            InitializeComponent();

            // Required for the ReportProgress calls in the save loop, which otherwise throw
            // InvalidOperationException.
            _dauerDiagnosenFetcher.WorkerReportsProgress = true;
            _dauerDiagnosenFetcher.DoWork += new DoWorkEventHandler(_dauerDiagnosenFetcher_DoWork);
            _dauerDiagnosenFetcher.ProgressChanged += new ProgressChangedEventHandler(_dauerDiagnosenFetcher_ProgressChanged);
            _dauerDiagnosenFetcher.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_dauerDiagnosenFetcher_RunWorkerCompleted);
        }

        public PermanentDiagnosesBlockActivationControl(IWin32Window owner, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId) : this()
        {            
            this._patient = patient;
            this._userID = userId;
            this._ownerWindow = owner;
            // With at least one Schein this selects the first item, which raises
            // SelectedIndexChanged and starts the first load, so the fields above must be set
            // before this call.
            FillScheineCombo();
        }

        /// <summary>
        /// Setzt die Diagnosengrids
        /// </summary>
        private void _dauerDiagnosenFetcher_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The flag is read and cleared before restarting; RunWorkerAsync is allowed here
            // because IsBusy is already false inside this handler.
            bool reloadPending = _reloadPending;
            _reloadPending = false;
            if (reloadPending) _dauerDiagnosenFetcher.RunWorkerAsync(0);

            // On error or cancel the grid stays unbound and no change event is raised; the
            // button is enabled again so a failed save can be retried.
            if (e.Error != null || e.Cancelled)
            {
                this.progressB.Visible = false;
                btnAcceptDiagnoses.Enabled = true;
                return;
            }

            // The result is 0 after a load and 1 after a save; a null argument leaves it null and
            // nothing in the UI changes.
            int? result = e.Result as int?;

            if (!result.HasValue) return;

            if (result == 0)
            {
                // If a reload was just started, the table is being refilled on the worker thread,
                // so the restarted load binds it instead.
                if (!reloadPending) gridDiagnosen.DataSource = _gridDTDD;
                return;
            }
            
            this.progressB.Visible = false;
            btnAcceptDiagnoses.Enabled = true;

            if (DiagnosesChanged != null)
            {
                DiagnosesChanged(this, new DiagnosesChangedEventArgs(_patient.PatientID));
            }
        }

        void _dauerDiagnosenFetcher_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null or non-int argument leaves Result null.
            int? argument = e.Argument as int?;
            if (!argument.HasValue) return;

            if (argument == 0)
            {
                fillDataGrid();
                e.Result = 0;
                return;
            }

            using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                int progress = 0;
                int counter = 0;
                bool saveFailed = false;
                // Copied once so every diagnosis in this run is saved against the same Schein.
                long scheinId = _saveScheinId;

                foreach (PermanentDiagnosis pd in _dauerDiagnosen)
                {
                    // Each diagnosis can be linked to several Scheine; only the link whose
                    // ScheinId matches the chosen Schein is saved, and the others are left
                    // untouched.
                    PermanentScheinDiagnosis[] scheinDiagnoses = diagnosesService.GetPermanentScheinDiagnosisOfPermanentDiagnosis(pd.PermanentDiagnosisId);

                    foreach (PermanentScheinDiagnosis scheinDiagnosis in scheinDiagnoses)
                    {
                        if (scheinDiagnosis.ScheinId == scheinId)
                        {
                            // A failure does not stop the loop; the remaining diagnoses are still
                            // tried, and the failure is reported once at the end.
                            if (!saveDiagnosis(scheinDiagnosis)) saveFailed = true;
                        }
                    }

                    counter++;

                    if (counter <= _dauerDiagnosen.Count)
                    {
                        // With 4 diagnoses, after the third one 3 / 4 * 100 = 75 is reported.
                        progress = (int)((double)counter / _dauerDiagnosen.Count * 100);
                        _dauerDiagnosenFetcher.ReportProgress(progress);
                    }
                }

                // Throwing makes RunWorkerCompleted see e.Error, so the button is enabled again
                // and no change event is raised, although some diagnoses may already be saved.
                if (saveFailed) throw new Exception("Not all diagnoses could be saved.");
            }

            e.Result = 1;
        }

        /// <summary>
        /// Sets the ProgressBar over the entered data
        /// </summary>
        void _dauerDiagnosenFetcher_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The bar appears with the first report and is hidden again when the save completes.
            if (!this.progressB.Visible)
            {
                this.progressB.Visible = true;
            }

            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum to Maximum, so
            // larger values are skipped.
            if (e.ProgressPercentage <= progressB.Maximum)
            {
                progressB.Value = e.ProgressPercentage;
            }
        }


        /// <summary>
        /// Speichern der übergebenen Diagnose im Schein.
        /// </summary>
        bool saveDiagnosis(PermanentScheinDiagnosis pSDiagnosis)
        {
            try
            {
                // Only the accounting flag changes; the text and the four FK values are passed on
                // as they are.
                pSDiagnosis.IsAbrechnungsrelevant = true;

                DiagnosesTools.EditPermanentScheinDiagnosis(pSDiagnosis,
                                                                pSDiagnosis.PermanentDiagnosis.CustomDiagnosis.CustomText,
                                                                pSDiagnosis.FK3674,
                                                                pSDiagnosis.FK3675,
                                                                pSDiagnosis.FK3676,
                                                                pSDiagnosis.FK3677,
                                                                _userID, this);
                return true;
            }
            catch (Exception)
            {
                // Any exception becomes false, and DoWork gathers these into one error.
                return false;
            }
        }
        
        /// <summary>
        /// Fills the data grid which consists of the diagnoses
        /// </summary>
        private void fillDataGrid()
        {
            using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                var dauerdiagnosenVomPatient = diagnosesService.GetPermanentDiagnosisByPatient(_patient.PatientID);                

                // The list and the table are both emptied first, so repeated loads do not
                // duplicate rows.
                _dauerDiagnosen.Clear();
                prepareDataTable();

                foreach (PermanentDiagnosis pd in dauerdiagnosenVomPatient)
                {
                    // Only these diagnoses enter the list, so a save touches nothing else.
                    if (pd.IsPermanentlyAccountable) // Nur eintragen wenn permanent abrechnungsrelevant
                    {
                        _dauerDiagnosen.Add(pd);

                        string diagnose;

                        string nutzer = ContainerTools.GetDisplayText(pd.FK3675).Trim();
                        string sicherheit = ContainerTools.GetDisplayText(pd.FK3674).Trim();

                        // With FK6001 "X", sicherheit "Y" and an empty nutzer this gives "X, Y";
                        // empty parts add no comma.
                        diagnose = pd.CustomDiagnosis.Diagnosis.FK6001 + (String.IsNullOrEmpty(sicherheit) ? "" : ", " + sicherheit) + (String.IsNullOrEmpty(nutzer) ? "" : ", " + nutzer);

                        string beschreibung;

                        // Custom text takes precedence; FK6100 is used only when it is null or
                        // empty.
                        if (string.IsNullOrEmpty(pd.CustomDiagnosis.CustomText))
                        {
                            beschreibung = pd.CustomDiagnosis.Diagnosis.FK6100;
                        }
                        else
                        {
                            beschreibung = pd.CustomDiagnosis.CustomText;
                        }

                        // Values follow the column order set in prepareDataTable: ID, ICD,
                        // Beschreibung.
                        _gridDTDD.Rows.Add(new object[] { pd.PermanentDiagnosisId, diagnose, beschreibung });
                    }
                }

                _gridDTDD.AcceptChanges();
            }
        }
        
        /// <summary>
        /// Creates the table on first use, adds its three columns once and clears old rows, keeping
        /// the same instance for every load.
        /// </summary>
        private void prepareDataTable()
        {
            if (_gridDTDD == null)
            {
                _gridDTDD = new DataTable("Dauerdiagnosen");
            }

            if (_gridDTDD.Columns.Count == 0)
            {
                _gridDTDD.Columns.Add("ID", typeof(long));
                _gridDTDD.Columns.Add("ICD", typeof(string));
                _gridDTDD.Columns.Add("Beschreibung", typeof(string));
            }

            if (_gridDTDD.Rows.Count > 0)
            {
                _gridDTDD.Rows.Clear();
            }
            
        }
         

        private void FillScheineCombo()
        {
            // The service is fetched once and kept; if it cannot be obtained the constructor fails
            // with an exception.
            if (this._smService == null)
            {
                this._smService = ServiceManager.GetService<IScheinManagementService>();
            }

            if (this._smService == null)
            {
                throw new Exception("ScheinManagement-Service not found.");
            }

            List<Schein> scheine = _smService.GetNonAccountedScheineByPatientID(this._patient.PatientID, _ownerWindow);
            Quarter firstQuarter = new Quarter(QuarterIndex.First, 2011);

            foreach (Schein schein in scheine)
            {
                Quarter scheinQuarter = new Quarter(schein.FK4101);

                // Scheine whose quarter compares earlier than this cutoff are skipped.
                if(scheinQuarter.CompareTo(firstQuarter) < 0) continue;

                string scheinText = this._smService.GetScheinSelectionDescriptionFromSchein(schein);
                ComboBoxItem item = new ComboBoxItem(scheinText, schein.ScheinId);
                int i = this.cboScheine.Items.Add(item);
            }

            this.cboScheine.ValueMember = "Tag";
            this.cboScheine.DisplayMember = "Text";
            
            if (this.cboScheine.Items.Count > 0) this.cboScheine.SelectedIndex = 0;
            // With zero or one entry there is nothing to choose, so the combo box stays disabled.
            this.cboScheine.Enabled = this.cboScheine.Items.Count > 1;
        }
        
        private void cboScheine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Daten im Grid löschen und vom Server wieder laden
            gridDiagnosen.DataSource = null;
            
            // The grid was unbound first so it never shows the table while the worker refills it;
            // RunWorkerAsync throws InvalidOperationException when busy, so a reload is queued
            // instead.
            if (_dauerDiagnosenFetcher.IsBusy)
            {
                _reloadPending = true;
                return;
            }
                        
            _dauerDiagnosenFetcher.RunWorkerAsync(0);

        }

        private void btnAcceptDiagnoses_Click(object sender, EventArgs e)
        {
            // Re-enabled when the save job completes, so no second save can start meanwhile.
            if (_dauerDiagnosenFetcher.IsBusy) return;
            ComboBoxItem selectedItem = cboScheine.SelectedItem as ComboBoxItem;
            // The Tag holds the ScheinId added in FillScheineCombo.
            _saveScheinId = selectedItem != null ? (long)selectedItem.Tag : -1;
            btnAcceptDiagnoses.Enabled = false;
            _dauerDiagnosenFetcher.RunWorkerAsync(1);
        }

    }
}
