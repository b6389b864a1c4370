/*
 * Shows a modal progress window for a patient import and lets the user pick or create the matching
 * patient record when the import meets a patient it cannot match. Three providers are set through
 * write-only properties before the dialog is shown. A 300 ms timer, started on Load, polls them,
 * asks the user to resolve any pending patient, writes the resolved ID back, shows the current
 * patient and moves the progress bar. The Cancel button only records the result and asks the state
 * provider to cancel; it does not close the window itself.
 */
namespace Dorrezo.Evlerio.Module.Patient.DataExchange
{
    #region Using

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Client.Dialogs;
    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.DataExchange;
    using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
    using Dorrezo.Evlerio.Services.Legacy.Contract;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
    using Dorrezo.Common.Services;

    #endregion

    /// <summary>
    /// This dialog shows the progress of an import.
    /// </summary>
    internal class ProgressDialog : LengthyOperationDialogBase
    {
        #region Fields (member)

        /// <summary>
        /// Stays OK unless the button handler sets it to Cancel; callers read it through
        /// ProgressDialogResult.
        /// </summary>
        DialogResult _ProgressDialogResult = DialogResult.OK;
        Button button1;
        Label _LblCurrentPatient;
        Label _LblCaption;
        ProgressBar _PbImportStatus;
        Timer _TmUpdateUi;
        System.ComponentModel.IContainer components;
        IProgressStateProvider _ProgressStateProvider;
        IProgressInfoProvider _CurrentPatientProvider;
        AbstractFormatter _UnresolvedPatientProvider;
        /// <summary>
        /// Holds the chooser across ticks. A non-null value means a choice is open or was
        /// cancelled, because the chooser is disposed and cleared only after OK.
        /// </summary>
        Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.ExistingPatientChoiceDialog _ChooseLannetor = null;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressDialog"/> class.
        /// </summary>
        internal ProgressDialog()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Props (internal)

        /// <summary>
        /// The three providers are write-only and must be set before the dialog loads, since the
        /// tick handler uses the state provider without a null check.
        /// </summary>
        internal IProgressStateProvider ProgressStateProvider
        {
            set { _ProgressStateProvider = value; }
        }

        internal AbstractFormatter UnresolvedPatientProvider
        {
            set { _UnresolvedPatientProvider = value; }
        }

        internal IProgressInfoProvider CurrentPatientProvider
        {
            set { _CurrentPatientProvider = value; }
        }

        /// <summary>
        /// Sets the description.
        /// </summary>
        /// <value>The description.</value>
        internal string ImportDescription
        {
            set
            {
                _LblCaption.Text = value;
            }
        }

        /// <summary>
        /// Gets the progress dialog result.
        /// </summary>
        internal DialogResult ProgressDialogResult
        {
            get
            {
                return _ProgressDialogResult;
            }
        }
        #endregion

        #region EventHandling (private)

        /// <summary>
        /// Stops the timer first and restarts it in finally. While the modal chooser runs its own
        /// message loop, no further Tick can re-enter this handler, and an exception here still
        /// leaves polling running.
        /// </summary>
        void _TmUpdateUi_Tick(object sender, EventArgs e)
        {
            _TmUpdateUi.Stop();

            try
            {
                // Opens the chooser only when a patient is pending and no chooser is held. After a
                // cancel the chooser stays held, so later ticks take the second branch, write -1
                // as the resolved ID each time, and open no new chooser.
                if (_UnresolvedPatientProvider != null &&
                    _UnresolvedPatientProvider.UnresolvedPatient != null &&
                    _ChooseLannetor == null)
                {
                    _UnresolvedPatientProvider.CurrentPatient = ChooseIdPatient(_UnresolvedPatientProvider.UnresolvedPatient);
                }
                else if (_ChooseLannetor != null && _ChooseLannetor.DialogResult == DialogResult.Cancel && _UnresolvedPatientProvider != null)
                {
                    _UnresolvedPatientProvider.ResolvedPatientId = -1;
                }

                Dorrezo.Evlerio.Beo.PatientManagement.Patient currentPatient = _CurrentPatientProvider == null ? null : _CurrentPatientProvider.CurrentPatient;

                if (currentPatient != null)
                {
                    // The label reads "Name, FirstName *BirthDate", with the date in its default
                    // string form.
                    _LblCurrentPatient.Text = currentPatient.Name + ", " + currentPatient.FirstName + " *" + currentPatient.BirthDate;
                    // Uses the unresolved-patient provider without a check, so it must be set
                    // whenever the current-patient provider yields a patient. This can overwrite
                    // the -1 written after a cancel in the same tick.
                    _UnresolvedPatientProvider.ResolvedPatientId = currentPatient.PatientID;
                }



                // ProgressInfo is a fraction scaled to the bar and truncated: with Maximum 100, a
                // value of 0.457 gives 45. It must stay within 0 to 1, since setting Value outside
                // the bar's range throws.
                _PbImportStatus.Value = (int)(_ProgressStateProvider.ProgressInfo * _PbImportStatus.Maximum);
            }
            finally
            {
                _TmUpdateUi.Start();
            }
        }
        /// <summary>
        /// Shows the chooser with the matches for the pending patient and returns the chosen
        /// record. It returns null when the dialog is not confirmed, or when neither CreateNew nor
        /// a positive SelectedPatientID is set.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient ChooseIdPatient(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Patient chosenPatient = null;
            object matchingList = GetMatchingPatientList(patient);

            // A non-KVK result is cast with as. If it is not a Patient array, the List constructor
            // receives null and throws.
            if (matchingList is Dorrezo.Evlerio.Beo.PatientManagement.KVK[])
                _ChooseLannetor = new Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.ExistingPatientChoiceDialog(
                    new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.KVK>(matchingList as Dorrezo.Evlerio.Beo.PatientManagement.KVK[]), patient);
            else
                _ChooseLannetor = new Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.ExistingPatientChoiceDialog(
                    new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>(matchingList as Dorrezo.Evlerio.Beo.PatientManagement.Patient[]), patient);
            _ChooseLannetor.HideShowButton = true;

            if (_ChooseLannetor.ShowDialog(this) == DialogResult.OK)
            {
                // Cleared on OK so the next tick does not ask again about the same patient.
                _UnresolvedPatientProvider.UnresolvedPatient = null;

                using (IPatientManagementService services = ServiceManager.GetService<IPatientManagementService>())
                {
                    if (_ChooseLannetor.CreateNew)
                    {
                        chosenPatient = services.CreateNewPatient(patient);
                    }
                    else if (_ChooseLannetor.SelectedPatientID > 0)
                    {
                        chosenPatient = services.GetFullPatientByID(_ChooseLannetor.SelectedPatientID);
                    }
                }

                _ChooseLannetor.Dispose();
                _ChooseLannetor = null;
            }

            return chosenPatient;
        }

        /// <summary>
        /// Performs a Kvk search with patients matching the data
        /// </summary>
        /// <param name="patient">A <see cref="Dorrezo.Evlerio.Beo.PatientManagement.Patient"/> to search for</param>
        /// <returns>Either an <see cref="Dorrezo.Evlerio.Beo.PatientManagement.KVK"/> or <see cref="Dorrezo.Evlerio.Beo.PatientManagement.Patient"/> array</returns>
        /// <remarks>Using a Kvk search, pseudo-duplicates are already filtered. A call to
        /// <see cref="IPatientManagementService.FindPatient"/>, which returns both, duplicates and pseudo duplicates, is used if the Kvk search finds nothing.</remarks>
        private object GetMatchingPatientList(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            object returnValue = null;

            using (IPatientManagementService services = ServiceManager.GetService<IPatientManagementService>())
            {
                //first, search using a kvk
                Dorrezo.Evlerio.Beo.PatientManagement.KVK[] kvkList = services.FindKvk(null, patient.CostCenterId, patient.Name, patient.FirstName, patient.BirthDate, null, null, null, 0);

                // An empty KVK result falls back to FindPatient with cost center, name, first name
                // and birth date. Any KVK hit is returned as is, so the caller must test the array
                // type.
                if (kvkList.Length == 0)
                {
                    returnValue = services.FindPatient(patient.CostCenterId, null, patient.Name, patient.FirstName, null, null, null, null, null, null, null, patient.BirthDate, 0, null);
                }
                else
                {
                    returnValue = kvkList;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Button1s the click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data
        /// </param>
        void Button1Click(object sender, EventArgs e)
        {
            // Only marks the result and asks the provider to cancel; the dialog stays open and the
            // timer keeps polling.
            _ProgressDialogResult = DialogResult.Cancel;
            _ProgressStateProvider.Cancel();
        }
        #endregion EventHandling (private)

        /// <summary>
        /// Polling starts only here, so no tick reads the providers before the form has loaded.
        /// </summary>
        private void ProgressDialog_Load(object sender, EventArgs e)
        {
            _TmUpdateUi.Enabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The chooser survives a cancel, so it can still be held when the dialog is disposed.
            if (disposing && _ChooseLannetor != null)
            {
                _ChooseLannetor.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created with the components container, so disposing that container in
        /// Dispose also disposes the timer. Its interval is 300 ms, and it stays off until Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            this._PbImportStatus = new ProgressBar();
            this.button1 = new Button();
            this._LblCurrentPatient = new Label();
            this._TmUpdateUi = new Timer(this.components);
            this._LblCaption = new Label();
            this.SuspendLayout();
            // 
            // _PbImportStatus
            // 
            resources.ApplyResources(this._PbImportStatus, "_PbImportStatus");
            this._PbImportStatus.Name = "_PbImportStatus";
            this._PbImportStatus.Step = 1;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.Button1Click);
            // 
            // _LblCurrentPatient
            // 
            resources.ApplyResources(this._LblCurrentPatient, "_LblCurrentPatient");
            this._LblCurrentPatient.Name = "_LblCurrentPatient";
            // 
            // _TmUpdateUi
            // 
            this._TmUpdateUi.Interval = 300;
            this._TmUpdateUi.Tick += new EventHandler(this._TmUpdateUi_Tick);
            // 
            // _LblCaption
            // 
            resources.ApplyResources(this._LblCaption, "_LblCaption");
            this._LblCaption.Name = "_LblCaption";
            // 
            // ProgressDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._LblCaption);
            this.Controls.Add(this._LblCurrentPatient);
            this.Controls.Add(this.button1);
            this.Controls.Add(this._PbImportStatus);
            this.Name = "ProgressDialog";
            this.Load += new EventHandler(this.ProgressDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Being const, the key string is copied into compiled callers, so changing it requires
    /// rebuilding them.
    /// </summary>
    public sealed class PublicGdtConstants
    {
        public const string DontShowGdtOptionalFieldsInQuarter = "DontShowGdtOptionalFields";
    }
}
