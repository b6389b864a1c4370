/*
 * A dialog that hosts a DiagnosisControl, which does the work of creating or editing a diagnosis.
 * There is one constructor for each diagnosis kind: plain, custom, permanent, schein and permanent
 * schein. Each builds the control with its own arguments and docks it into the content panel.
 * Every property reads through to the control, and OK is passed on to it, so the dialog adds no
 * logic of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    public partial class DiagnosisDialog : DialogBase
    {
        #region Members
        /// <summary>
        /// Created only by the parameterised constructors; the properties and the OK handler need
        /// it to be set.
        /// </summary>
        private DiagnosisControl _Control;
        #endregion Members

        #region Properties 

        public ICollection<ScheinDiagnosis> ScheinDiagnoses
        {
            get { return _Control.ScheinDiagnoses; }
            set { _Control.ScheinDiagnoses = value; }
        }

        public DateTime DiagnosisDate
        {
            get { return _Control.DiagnosisDate; }
            set { _Control.DiagnosisDate = value; }
        }

        /// <summary>
        /// Read-only; the entries are whatever the control produced.
        /// </summary>
        public PatientRecordEntry[] PhrEntries
        {
            get
            {
                return _Control.PhrEntries;
            }
        }

        /// <summary>
        /// Reports the control's own Aborted state.
        /// </summary>
        public bool Aborted
        {
            get
            {
                return _Control.Aborted;
            }
        }

        /// <summary>
        /// The id given to a newly created diagnosis; it is taken from the control.
        /// </summary>
        public long NewDiagnosisId => _Control.NewDiagnosisId;

        #endregion Properties

        #region Construction

        /// <summary>
        /// Builds only the designer layout and hosts no control.
        /// </summary>
        public DiagnosisDialog()
        {
            InitializeComponent();
        }


        public DiagnosisDialog(IWin32Window owner, Diagnosis diagnosis, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,Schein schein,  long userId, DialogMode mode)
            : this()
        {
            _Control = new DiagnosisControl(owner, diagnosis, patient,schein,userId, mode);
            InitializeControl();
        }

        public DiagnosisDialog(IWin32Window owner, CustomDiagnosis customDiagnosis, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Schein schein, long userId, DialogMode mode)
            : this()
        {
            _Control = new DiagnosisControl(owner, customDiagnosis, patient, schein, userId,mode);
            InitializeControl();
        }

        /// <summary>
        /// Permanent diagnoses take no Schein; the flag is passed on unchanged to the control.
        /// </summary>
        public DiagnosisDialog(IWin32Window owner, PermanentDiagnosis permanentDiagnosis, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, DialogMode mode,bool checkFk3677)
            : this()
        {
            _Control = new DiagnosisControl(owner, permanentDiagnosis, patient, userId, mode, checkFk3677);
            InitializeControl();
        }

        /// <summary>
        /// Schein diagnoses take a Schein and a flag, both passed on unchanged to the control.
        /// </summary>
        public DiagnosisDialog(IWin32Window owner, ScheinDiagnosis scheinDiagnosis, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Schein schein, long userId, DialogMode mode,bool checkFK6008)
            : this()
        {
            _Control = new DiagnosisControl(owner, scheinDiagnosis, patient, schein, userId, mode, checkFK6008);
            InitializeControl();
        }

        public DiagnosisDialog(IWin32Window owner, PermanentScheinDiagnosis perScheinDia, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, DialogMode mode, bool checkFk3677)
            : this()
        {
            _Control = new DiagnosisControl(owner, perScheinDia, patient, userId, mode, checkFk3677);
            InitializeControl();
        }

        #endregion Construction

        #region Methods

        private void InitializeControl()
        {
            // Fill docking makes the control take the whole content panel, so it resizes with the
            // dialog.
            _Control.Dock = DockStyle.Fill;
            ContentPanel.Controls.Add(_Control);
        }

        #endregion Methods

        #region EventHandlers

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
            // The same arguments go to the control after the base handler, so the control can set
            // e.Cancel to reject the OK.
            _Control.OnOkButtonClick(e);
        }

        #endregion EventHandlers
    }
}
