using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    #region Declarations

    /// <summary>
    /// Provides methods to display and update / handle the information about the medication status.
    /// </summary>
    [ToolboxItem(false)]
    public partial class AsthmaCopdMedicationStatusUC : UserControl
    {
        #region Member variables

        /// <summary>
        /// Bound record; stays null until MedicationStatus is set, and the check handlers write to
        /// it without a null test, so it must be set before the user can tick a box.
        /// </summary>
        private DmpAsthmaCopdMedicationStatus _MedicationStatus;

        private bool _HeaderVisible = true;

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AsthmaCopdMedicationStatusUC"/> class.
        /// </summary>
        public AsthmaCopdMedicationStatusUC()
        {
            InitializeComponent();
            // Header at the top and data panel directly below it, matching the default
            // HeaderVisible of true; ChangeHeaderVisibility repeats this arithmetic when the flag
            // changes.
            _pnlHeader.Top = 0;
            _pnlData.Top = _pnlHeader.Height;
            Height = _pnlHeader.Height + _pnlData.Height;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The <see cref="DmpAsthmaCopdMedicationStatus"/> which should be bound to the control.
        /// </summary>
        [Browsable(false)]
        public DmpAsthmaCopdMedicationStatus MedicationStatus
        {
            get
            {
                return _MedicationStatus;
            }
            set
            {
                // Store before binding, because BindData reads the field; assigning null keeps the
                // current checkbox states instead of clearing them.
                _MedicationStatus = value;
                BindData();
            }
        }

        /// <summary>
        /// Indicates, if the header line should be visible or not.
        /// </summary>
        [Category("Special"), Description("Indicates, if the header line should be visible or not.")]
        public bool HeaderVisible
        {
            get
            {
                return _HeaderVisible;
            }
            set
            {
                // Each assignment relayouts at once, so toggling this at run time resizes the
                // control and its parent can reflow.
                _HeaderVisible = value;
                ChangeHeaderVisibility();
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Indicates, if no checkbox (of the contained ones) is checked.
        /// </summary>
        /// <returns>Bool indication, if no checkbox is checked.</returns>
        public bool NothingChecked()
        {
            // The parent can use this to find an unanswered group; with null bound and no user
            // input all four stay unchecked and this returns true.
            return !_chkOnDemand.Checked && !_chkLongTimeMedication.Checked && !_chkNone.Checked && !_chkContraIndication.Checked;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Binds the current medication status to the checkboxes.
        /// </summary>
        private void BindData()
        {
            // A null status leaves the checkboxes untouched rather than clearing them.
            if (_MedicationStatus == null)
            {
                return;
            }
            // map values to GUI
            _chkOnDemand.Checked = DmpUtilities.GetCheckState(_MedicationStatus.OnDemand);
            // Setting Checked here fires HandleCheckedChanged, which can clear other boxes and
            // write back to the record; with an inconsistent record, for example OnDemand and None
            // both true, the later assignment wins and clears the earlier one.
            _chkLongTimeMedication.Checked = DmpUtilities.GetCheckState(_MedicationStatus.LongTimeMedication);
            _chkNone.Checked = DmpUtilities.GetCheckState(_MedicationStatus.None);
            _chkContraIndication.Checked = DmpUtilities.GetCheckState(_MedicationStatus.ContraIndication);
        }

        /// <summary>
        /// Changes the visibility of the header (label) panel and positions and resizes (parent) controls appropriately.
        /// </summary>
        private void ChangeHeaderVisibility()
        {
            SuspendLayout();
            if (_HeaderVisible)
            {
                // header visible  => move datapanel below header panel an adjust size
                _pnlHeader.Visible = true;
                // Height is recomputed from the panel heights; for example, a header of 20 and
                // data of 24 gives 44 when visible and 24 when hidden.
                _pnlData.Top = _pnlHeader.Height;
                Height = _pnlHeader.Height + _pnlData.Height;
            }
            else
            {
                // header not visible => move datapanel to top left and change size to fit it
                _pnlHeader.Visible = false;
                _pnlData.Top = 0;
                Height = _pnlData.Height;
            }
            // Passing true runs the layout that was postponed by SuspendLayout above, so the
            // parent sees the new Height in one pass.
            ResumeLayout(true);
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Event to inform parent classes about changed checkbox states; checkbox checkstate changed events are promoted.
        /// </summary>
        [Category("Misc"), Description("Promotes the CheckStateChanged event of the included checkboxes to the parent.")]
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
        /// Loads the form: binds the data.
        /// </summary>
        /// <param name="sender">sender of the message.</param>
        /// <param name="e">control arguments.</param>
        private void MedicationAsthmaControl_Load(object sender, EventArgs e)
        {
            // Binds again on Load because a status assigned before the handle existed may not have
            // reached the checkboxes yet.
            BindData();
        }

        /// <summary>
        /// Event handling when a checkbox is checked: sets the respective medicationstatus-property and also ensures that only one selection can be made.
        /// </summary>
        /// <param name="sender">sender of the message (should be checkbox).</param>
        /// <param name="e">control arguments.</param>
        private void HandleCheckedChanged(object sender, EventArgs e)
        {
            // The handler is shared by all four checkboxes and tells them apart by the suffix of
            // the control name, so renaming a checkbox in the designer silently stops its record
            // update.
            if (!(sender is CheckBox))
            {
                return;
            }

            CheckBox _chkChecked = sender as CheckBox;
            if (_chkChecked.Checked)
            {
                // set the medicationstatus depending on the checked checkbox and ensure that only one checkbox can be selected
                if (_chkChecked.Name.EndsWith("OnDemand"))
                {
                    // Rule: OnDemand and LongTimeMedication can be combined, but each excludes
                    // None and ContraIndication; None and ContraIndication exclude the two
                    // medication boxes and can also be combined with each other.
                    _chkNone.Checked = false;
                    _chkContraIndication.Checked = false;
                    // Unchecking the other boxes above raises this handler again for them, and
                    // that nested call writes the matching false as well; the explicit assignments
                    // here keep the record consistent either way.
                    _MedicationStatus.OnDemand = true;
                    _MedicationStatus.None = false;
                    _MedicationStatus.ContraIndication = false;
                }
                else
                {
                    if (_chkChecked.Name.EndsWith("LongTimeMedication"))
                    {
                        _chkNone.Checked = false;
                        _chkContraIndication.Checked = false;
                        _MedicationStatus.LongTimeMedication = true;
                        _MedicationStatus.None = false;
                        _MedicationStatus.ContraIndication = false;
                    }
                    else
                    {
                        if (_chkChecked.Name.EndsWith("None"))
                        {
                            _chkOnDemand.Checked = false;
                            _chkLongTimeMedication.Checked = false;
                            _MedicationStatus.None = true;
                            _MedicationStatus.OnDemand = false;
                            _MedicationStatus.LongTimeMedication = false;
                        }
                        else
                        {
                            if (_chkChecked.Name.EndsWith("ContraIndication"))
                            {
                                _chkOnDemand.Checked = false;
                                _chkLongTimeMedication.Checked = false;
                                _MedicationStatus.ContraIndication = true;
                                _MedicationStatus.OnDemand = false;
                                _MedicationStatus.LongTimeMedication = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // set the medicationstatus (if unchecked) accordingly
                if (_chkChecked.Name.EndsWith("OnDemand"))
                {
                    // Unchecking only clears its own flag, so the record can end with all four
                    // false, which NothingChecked reports.
                    _MedicationStatus.OnDemand = false;
                }
                else
                {
                    if (_chkChecked.Name.EndsWith("LongTimeMedication"))
                    {
                        _MedicationStatus.LongTimeMedication = false;
                    }
                    else
                    {
                        if (_chkChecked.Name.EndsWith("None"))
                        {
                            _MedicationStatus.None = false;
                        }
                        else
                        {
                            if (_chkChecked.Name.EndsWith("ContraIndication"))
                            {
                                _MedicationStatus.ContraIndication = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Promotes the CheckStateChanged event of the included checkboxes to the parent.
        /// </summary>
        private void HandleCheckStateChanged(object sender, EventArgs e)
        {
            // Fires for each box whose state changes, so one click that clears other boxes
            // notifies the parent several times.
            OnCheckStateChanged();
        }

        #endregion
    }
}
#endregion
