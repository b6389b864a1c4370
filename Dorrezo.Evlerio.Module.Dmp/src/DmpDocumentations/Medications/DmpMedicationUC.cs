using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;

// top level namespace is own module specific namespace
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    #region Declarations

    /// <summary>
    /// Provides methods to display and update / handle the DMP medication status information.
    /// </summary>
    [ToolboxItem(false)]
    public partial class DmpMedicationUC : UserControl
    {
        #region Member variables

        /// <summary>
        /// medication status (to display)
        /// </summary>
        private DmpMedicationStatus _MedicationStatus;

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpMedicationUC"/> class.
        /// </summary>
        public DmpMedicationUC()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties
        /// <summary>
        /// The <see cref="DmpMedicationStatus"/> which should be bound to this control.
        /// </summary>
        [Browsable(false)]
        public DmpMedicationStatus MedicationStatus
        {
            get
            {
                return _MedicationStatus;
            }
            set
            {
                // Assigning null keeps the displayed values and any PropertyChanged subscription
                // on the old record; only a non-null value is bound and subscribed.
                _MedicationStatus = value;

                if (_MedicationStatus != null)
                {
                    BindData();
                }
            }
        }

        /// <summary>
        /// Indicates, if the contra indication checkbox should be visible or not.
        /// </summary>
        [Category("Special"), Description("Indicates, if the contra indication checkbox should be visible or not.")]
        public bool ContraIndicationVisible
        {
            get
            {
                return _chkContraIndication.Visible;
            }
            set
            {
                _chkContraIndication.Visible = value;
            }
        }

        /// <summary>
        /// Set during UpdateDisplayedData so the CheckedChanged handlers skip writing model-driven
        /// checkbox changes back into the record, which would fire PropertyChanged again and
        /// recurse.
        /// </summary>
        private bool GuiUpdateRunning { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Indicates, if no checkbox (of the contained ones) is checked.
        /// </summary>
        /// <returns>Bool indication, if no checkbox is checked.</returns>
        public bool NothingChecked()
        {
            // On the pre-Q3/2015 path the additional-value box is left out of the test, so only
            // Yes, No and ContraIndication count there.
            return !_optYes.Checked && !_optNo.Checked && !_chkContraIndication.Checked &&
                                    (DmpUtilities.IsPreQ32015() || !_chkAdditionalValue.Checked);
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Event to inform parent classes about changed checkbox states; checkbox checkstate changed events are promoted.
        /// </summary>
        [Category("Misc"), Description("Promotes the CheckStateChanged event of the included checkboxes / radiobuttons to the parent.")]
        public event EventHandler CheckStateChanged;
        /// <summary>
        /// Raises the CheckStateChanged event.
        /// </summary>
        protected virtual void OnCheckStateChanged()
        {
        	// raise the event if anybody is interested
        	if (CheckStateChanged != null)
        	{
        		CheckStateChanged(this, new EventArgs());
        	}
        }

        /// <summary>
        /// Event to inform parent classes about possibly changed occurencies of missing mandatory fields.
        /// </summary>
        [Category("Misc"), Description("Promotes the MandatoryFieldStatusChanged event of the included checkboxes / radiobuttons to the parent.")]
        public event EventHandler MandatoryFieldStatusChanged;
        /// <summary>
        /// Raises the MandatoryFieldStatusChanged event.
        /// </summary>
        protected virtual void OnMandatoryFieldStatusChanged()
        {
        	// raise the event if anybody is interested
        	if (MandatoryFieldStatusChanged != null)
        	{
                MandatoryFieldStatusChanged(this, new EventArgs());
        	}
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Binds the current <see cref="DmpMedicationStatus"/> to the checkboxes / radiobuttons.
        /// </summary>
        private void BindData()
        {
            UpdateDisplayedData(false);
            // Subscribed on every non-null assignment; assigning the same record twice adds a
            // second handler, so each property change then refreshes twice.
            _MedicationStatus.PropertyChanged += _MedicationStatus_PropertyChanged;
        }

        /// <summary>
        /// Updates the displayed data when the state of the <see cref="_MedicationStatus"/> object changes.
        /// </summary>
        /// <param name="sender">sender of the message.</param>
        /// <param name="e">control arguments.</param>
        internal void _MedicationStatus_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A record change refreshes the controls and also raises MandatoryFieldStatusChanged,
            // so the parent can recheck required fields.
            UpdateDisplayedData(true);
        }

        /// <summary>
        /// Event handling from _optYes radiobutton: ensures correct setting of the medicationstatus and the radiobutton states.
        /// </summary>
        /// <param name="sender">sender of the message.</param>
        /// <param name="e">control arguments.</param>
        private void _optYes_CheckedChanged(object sender, EventArgs e)
        {
            if (!GuiUpdateRunning && _MedicationStatus != null)
            {
                if (_optYes.Checked)
                {
                    // Yes excludes contraindication; clearing the box re-enters its handler, which
                    // writes ContraIndication = false to the record.
                    _MedicationStatus.Prescribed = true;
                    _chkContraIndication.Checked = false;
                }
                else if (!_optYes.Checked && !_optNo.Checked)
                {
                    // Prescribed is tri-state: true for Yes, false for No, null when neither radio
                    // button is selected (possible with the deselectable buttons).
                    _MedicationStatus.Prescribed = null;
                }
                OnCheckStateChanged();
            }
        }

        /// <summary>
        /// Event handling from _optNo radiobutton: ensures correct setting of the medicationstatus and the radiobutton states.
        /// </summary>
        /// <param name="sender">sender of the message.</param>
        /// <param name="e">control arguments.</param>
        private void _optNo_CheckedChanged(object sender, EventArgs e)
        {
            if (!GuiUpdateRunning && _MedicationStatus != null)
            {
                if (_optNo.Checked)
                {
                    _MedicationStatus.Prescribed = false;
                }
                else if (!_optYes.Checked && !_optNo.Checked)
                {
                    _MedicationStatus.Prescribed = null;
                }
                OnCheckStateChanged();
            }
        }

        /// <summary>
        /// Event handling from the checkbox for contraindication: sets the medicationstatus and also ensures (sets) that medication is not given.
        /// </summary>
        /// <param name="sender">sender of the message.</param>
        /// <param name="e">control arguments.</param>
        private void _chkContraIndication_CheckedChanged(object sender, EventArgs e)
        {
            if (!GuiUpdateRunning && _MedicationStatus != null)
            {
                // Contraindication and additional value both clear Yes but leave No as it is, so
                // No can be combined with either box.
                _MedicationStatus.ContraIndication = _chkContraIndication.Checked;
                if (_chkContraIndication.Checked)
                {
                    // Unchecking Yes runs _optYes_CheckedChanged, which sets Prescribed to null
                    // when No is also unchecked.
                    _optYes.Checked = false;
                }
                OnCheckStateChanged();
            }
        }

        /// <summary>
        /// Event handling from the checkbox for additional value: sets the medicationstatus and also ensures (sets) that medication is not given.
        /// </summary>
        /// <param name="sender">sender of the message.</param>
        /// <param name="e">control arguments.</param>
        private void _chkAdditionalValue_CheckedChanged(object sender, EventArgs e)
        {
            if (!GuiUpdateRunning && _MedicationStatus != null)
            {
                _MedicationStatus.AdditionalValue = _chkAdditionalValue.Checked;
                if (_chkAdditionalValue.Checked)
                {
                    _optYes.Checked = false;
                }

                OnCheckStateChanged();
            }
        }

        /// <summary>
        /// Updates the displayed data (internal data / checkbox states, the mandatory fields handling movede to a separate method).
        /// </summary>
        /// <param name="includeFieldValidation">Indicates, if the mandatory fields validation should also occur, this cannot be done prior to the loading (creation) of the control.</param>
        internal void UpdateDisplayedData(bool includeFieldValidation)
        {
            // Stays true for the whole refresh, including the MandatoryFieldStatusChanged
            // handlers, so edits the parent makes there are not written back.
            GuiUpdateRunning = true;
            if (_MedicationStatus != null)
            {
                // update the checkboxes
                _optYes.Checked = _MedicationStatus.Prescribed.GetValueOrDefault();
                // A null Prescribed shows neither Yes nor No; for example, Prescribed = false
                // gives Yes unchecked and No checked.
                _optNo.Checked = _MedicationStatus.Prescribed.HasValue ? !_MedicationStatus.Prescribed.Value : false;
                _chkContraIndication.Checked = _MedicationStatus.ContraIndication.GetValueOrDefault();
                // The additional box is shown only when both identifier and name are non-empty;
                // its text is still set from the name in either case.
                _chkAdditionalValue.Visible = !string.IsNullOrEmpty(_MedicationStatus.AdditionalValueIdentifier) && !string.IsNullOrEmpty(_MedicationStatus.AdditionalValueName);
                _chkAdditionalValue.Text = _MedicationStatus.AdditionalValueName;
                _chkAdditionalValue.Checked = _MedicationStatus.AdditionalValue.GetValueOrDefault();
            }
            else
            {
                // clear the checkboxes
                _optYes.Checked = false;
                _optNo.Checked = false;
                _chkContraIndication.Checked = false;
                _chkAdditionalValue.Visible = false;
                _chkAdditionalValue.Text = string.Empty;
                _chkAdditionalValue.Checked = false;
            }
            if (includeFieldValidation)
            {
                // Skipped on the initial bind, because the parent may not be ready to validate
                // before the control is loaded.
                OnMandatoryFieldStatusChanged();
            }
            GuiUpdateRunning = false;
        }
        #endregion
    }
}
#endregion
