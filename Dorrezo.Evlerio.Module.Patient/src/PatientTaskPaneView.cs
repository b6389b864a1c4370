using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// The task pane of a patient's window: the patient's contract participations (HzV and other
    /// contracts, with their state) above the CAVE box (read-only) with the permanent diagnoses and
    /// the continuous medication, under the patient's Schein selection (025) and doctor selection
    /// (030). The document refreshes it when a participation changes (CreateContractUI,
    /// ForceIconUpdate); the diagnosis search refreshes its permanent diagnoses, a change of a
    /// continuous medication (039's medication service) its continuous medication.
    /// </summary>
    public class PatientTaskPaneView : TaskPaneView
    {
        private readonly PatientDocument _Document;
        private readonly ListBox _Contracts = new ListBox();
        private readonly Label _ParticipationState = new Label();
        private readonly CollapsibleCAVE _Cave = new CollapsibleCAVE();

        public PatientTaskPaneView(PatientDocument document)
        {
            _Document = document;
            Name = "PatientTaskPaneView";

            _Cave.Dock = DockStyle.Fill;
            _Contracts.Dock = DockStyle.Top;
            _Contracts.Height = 60;
            _Contracts.IntegralHeight = false;
            _ParticipationState.Dock = DockStyle.Top;
            _ParticipationState.AutoSize = false;
            _ParticipationState.Height = 20;
            Controls.Add(_Cave);
            Controls.Add(_Contracts);
            Controls.Add(_ParticipationState);

            _Cave.ReadOnly = true;
            if (document != null && document.SelectedPatient != null && document.SelectedPatient.Cave != null)
            {
                _Cave.CaveText = document.SelectedPatient.Cave.Text;
                _Cave.CaveTextSensitive = document.SelectedPatient.Cave.SensitiveText;
            }

            if (document != null && document.SelectedPatient != null && document.SelectedPatient.PatientID > 0)
                AddPatientParts(document.SelectedPatient.PatientID);
        }

        /// <summary>
        /// Adds the parts of a stored patient: the selections, the contracts, the permanent
        /// diagnoses and the continuous medication (a new patient's pane gets them once the patient
        /// is saved).
        /// </summary>
        internal void AddPatientParts(long patientId)
        {
            AddSelections(patientId);
            CreateContractUI();
            InitPermanentDiagnosis();
            InitContinuousMedication();
            IMedicationService medications = ServiceManager.GetService<IMedicationService>();
            if (medications != null)
            {
                medications.ContinousMedicationAdded += ContinuousMedicationChanged;
                medications.ContinousMedicationUpdated += ContinuousMedicationChanged;
                medications.ContinousMedicationDeleted += ContinuousMedicationChanged;
                Disposed += (s, e) =>
                {
                    medications.ContinousMedicationAdded -= ContinuousMedicationChanged;
                    medications.ContinousMedicationUpdated -= ContinuousMedicationChanged;
                    medications.ContinousMedicationDeleted -= ContinuousMedicationChanged;
                };
            }
        }

        /// <summary>
        /// Puts the patient's doctor selection and above it the Schein selection on top of the pane.
        /// The doctor starts at the patient's stored choice (069 stores the cost centre's default
        /// for a patient without one) and a change is stored for the patient; the Schein selection
        /// picks the patient's current Schein itself and follows new ones.
        /// </summary>
        private void AddSelections(long patientId)
        {
            IUserManagementService users = ServiceManager.GetService<IUserManagementService>();
            if (users != null && users.GetSelectedCostCenter() != null)
            {
                CareProviderSelection careProviders = new CareProviderSelection(patientId, users.GetSelectedCostCenter());
                KeyValuePair<long, string[]> choice = users.GetCareProviderNumberSelectionValue(patientId);
                if (choice.Value != null)
                    careProviders.SetSelectedCareProvider(choice);
                careProviders.CareProviderChanged += (s, e) => users.SelectedCareProviderNumber = new KeyValuePair<long, string[]>(e.SelectedCareProvider.ID,
                    e.SelectedCareProviderASVNumber == null ? new[] { e.SelectedCareProviderNumber } : new[] { e.SelectedCareProviderNumber, e.SelectedCareProviderASVNumber });
                careProviders.Dock = DockStyle.Top;
                Controls.Add(careProviders);
            }
            IScheinManagementService scheine = ServiceManager.GetService<IScheinManagementService>();
            if (scheine != null)
            {
                ComboBox scheinSelection = scheine.CreateNewScheinSelection(patientId);
                scheinSelection.Dock = DockStyle.Top;
                Controls.Add(scheinSelection);
            }
        }

        /// <summary>The participations active in the selected cost centre (none when no cost centre is selected).</summary>
        private List<PatientParticipation> ActiveParticipations
        {
            get
            {
                IUserManagementService users = ServiceManager.GetService<IUserManagementService>();
                if (_Document == null || _Document.SelectedPatient == null || users == null || users.GetSelectedCostCenter() == null)
                    return new List<PatientParticipation>();
                return _Document.SelectedPatient.GetActiveParticipations(users.GetSelectedCostCenter().ID) ?? new List<PatientParticipation>();
            }
        }

        /// <summary>Lists the patient's active contract participations again.</summary>
        internal void CreateContractUI()
        {
            _Contracts.BeginUpdate();
            _Contracts.Items.Clear();
            foreach (PatientParticipation participation in ActiveParticipations)
                _Contracts.Items.Add(string.IsNullOrEmpty(participation.HPMAnzeigeName) ? participation.IdentifyingContractName : participation.HPMAnzeigeName);
            _Contracts.EndUpdate();
            CheckTeilnahmeState();
        }

        /// <summary>Shows whether the patient takes part in a contract now (the participation state).</summary>
        internal void CheckTeilnahmeState()
        {
            int count = ActiveParticipations.Count;
            _ParticipationState.Text = count > 0 ? string.Format("Verträge: {0}", count) : "Keine Vertragsteilnahme";
        }

        /// <summary>Loads the patient's permanent diagnoses into the CAVE box again.</summary>
        internal void InitPermanentDiagnosis()
        {
            if (_Document == null || _Document.SelectedPatient == null || _Document.SelectedPatient.PatientID <= 0)
                return;
            try
            {
                using (IDiagnosesService service = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    PermanentDiagnosis[] diagnoses = service.GetPermanentDiagnosisByPatient(_Document.SelectedPatient.PatientID);
                    _Cave.FillPermanentDiagnosis((diagnoses ?? new PermanentDiagnosis[0]).ToList());
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>Loads the patient's continuous medication into the CAVE box again.</summary>
        internal void InitContinuousMedication()
        {
            if (_Document == null || _Document.SelectedPatient == null || _Document.SelectedPatient.PatientID <= 0)
                return;
            try
            {
                IMedicationService medications = ServiceManager.GetService<IMedicationService>();
                if (medications != null)
                    _Cave.FillContinuousMedication(medications.FindContinuousMedicationsByPatientID(_Document.SelectedPatient.PatientID));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void ContinuousMedicationChanged(object sender, ContinuousMedicationChangedEventArgs e)
        {
            InitContinuousMedication();
        }

        /// <summary>Puts the focus on the pane's first control (the CAVE box hands Tab on to it).</summary>
        internal void ActivateFirstControl()
        {
            SelectNextControl(null, true, true, true, true);
        }
    }
}
