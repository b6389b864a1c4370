using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>Which Scheine of the patient the accountable diagnoses are listed for.</summary>
    public enum DiagnosesAccountableDialogMode
    {
        /// <summary>The open Scheine of the current quarter.</summary>
        CurrentQuarter,
        /// <summary>Every open Schein of the patient.</summary>
        AllOpenScheine
    }

    /// <summary>
    /// The permanent diagnoses on the patient's open Scheine, each with a check whether it is
    /// accounted (Abrechnungsrelevant). SaveChanges stores the changed ones.
    /// </summary>
    [ToolboxItem(false)]
    public class DiagnosesAccountableControl : UserControl
    {
        private readonly IWin32Window _Owner;
        private readonly long _UserId;
        private readonly DiagnosesAccountableDialogMode _Mode;
        private readonly bool _AreAKRActivated;
        private readonly List<PermanentScheinDiagnosis> _Diagnoses = new List<PermanentScheinDiagnosis>();
        private readonly Dictionary<PermanentScheinDiagnosis, bool> _Original = new Dictionary<PermanentScheinDiagnosis, bool>();
        private CheckedListBox _List;
        private bool _Loaded;

        public event EventHandler SearchInitiated;
        public event EventHandler SearchFinished;

        public DiagnosesAccountableControl(IWin32Window owner, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, DiagnosesAccountableDialogMode mode, bool areAKRActivated)
        {
            _Owner = owner;
            CurrentPatient = patient;
            _UserId = userId;
            _Mode = mode;
            _AreAKRActivated = areAKRActivated;
            _List = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            Controls.Add(_List);
        }

        public Dorrezo.Evlerio.Beo.PatientManagement.Patient CurrentPatient { get; private set; }

        /// <summary>True when a diagnosis' accounted check differs from what was loaded.</summary>
        public bool HasChanges
        {
            get
            {
                for (int i = 0; i < _Diagnoses.Count; i++)
                {
                    if (_List.GetItemChecked(i) != _Original[_Diagnoses[i]])
                        return true;
                }
                return false;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!_Loaded && !DesignMode)
            {
                _Loaded = true;
                LoadDiagnoses();
            }
        }

        private void LoadDiagnoses()
        {
            SearchInitiated?.Invoke(this, EventArgs.Empty);
            try
            {
                IScheinManagementService smService = ServiceManager.GetService<IScheinManagementService>();
                IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();
                int currentQuarter = smService.GetQuarter(DateTime.Today);
                foreach (Schein schein in smService.GetScheineByPatientID(CurrentPatient.PatientID, false, ScheinDataToLoad.OnlyHeader))
                {
                    if (schein.Accounted || schein.Deleted)
                        continue;
                    if (_Mode == DiagnosesAccountableDialogMode.CurrentQuarter && schein.FK4101 != currentQuarter)
                        continue;
                    List<PermanentScheinDiagnosis> diagnoses = diagnosisService.GetPermanentDiagnosesOfSchein(schein.ScheinId, _Owner);
                    if (diagnoses == null)
                        continue;
                    foreach (PermanentScheinDiagnosis diagnosis in diagnoses)
                    {
                        _Diagnoses.Add(diagnosis);
                        _Original[diagnosis] = diagnosis.IsAbrechnungsrelevant;
                        _List.Items.Add(diagnosis.ToPatientRecordString(), diagnosis.IsAbrechnungsrelevant);
                    }
                }
            }
            finally
            {
                SearchFinished?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stores the accounted flag of each changed diagnosis with its patient record entry.
        /// </summary>
        public void SaveChanges()
        {
            using (IDiagnosesService service = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                for (int i = 0; i < _Diagnoses.Count; i++)
                {
                    PermanentScheinDiagnosis diagnosis = _Diagnoses[i];
                    bool accounted = _List.GetItemChecked(i);
                    if (accounted == _Original[diagnosis])
                        continue;
                    diagnosis.IsAbrechnungsrelevant = accounted;
                    Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry = new Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry();
                    entry.EntryDetail = diagnosis;
                    entry.DetailText = diagnosis.ToPatientRecordString();
                    entry.TimeInserted = diagnosis.Date;
                    service.EditPermanentScheinDiagnosisAndPhrEntry(entry);
                    _Original[diagnosis] = accounted;
                }
            }
        }
    }
}
