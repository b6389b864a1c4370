/*
 * A user control that edits one FormProfile. SetValues copies the profile into the name label, the
 * standard checkbox and a tooltip. GetValues writes only the standard checkbox back, and it runs
 * every time ControlInformation or Profile is read. While SetValues runs, the _SetByPrg flag makes
 * LocalControl_Changed ignore the checkbox events it triggers. User edits of cbStandard mark the
 * control changed and raise FormProfile_DataChanged; toggling cbCreate only raises the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
    [ToolboxItem(false)]
    public partial class DefineFormProfileControl : UserControl
    {
        #region Fields
        /// <summary>
        /// The profile being edited. ControlInformation and Profile both read and write it in the
        /// same way, so either one can be used.
        /// </summary>
        private FormProfile _FormProfile;
        /// <summary>
        /// Created on the first SetValues call that has a profile, reused after that, and disposed
        /// in Dispose.
        /// </summary>
        private ToolTip _ToolTip;
        /// <summary>
        /// Set only by a user edit of cbStandard and cleared by SetValues and FillBasicControls;
        /// DataChanged exposes it.
        /// </summary>
        private bool _Changed;
        /// <summary>
        /// flag to set if the object is actually changed by the user or programmatically from other controls
        /// </summary>
        private bool _SetByPrg;
        #endregion Fields

        #region DataChanged Event
        /// <summary>
        /// Backing delegate for the explicit event accessors; LocalControl_Changed invokes it when
        /// it is not null.
        /// </summary>
        private EventHandler _FormProfile_DataChanged;
        public event EventHandler FormProfile_DataChanged
        {
            add { _FormProfile_DataChanged += value; }
            remove { _FormProfile_DataChanged -= value; }
        }
        #endregion DataChanged Event

        #region Constructor
        public DefineFormProfileControl()
        {
            // InitializeComponent wires both checkboxes to LocalControl_Changed, and
            // FillBasicControls then resets the flags, so a new control starts out unchanged.
            InitializeComponent();
            FillBasicControls();
        }
        #endregion  Constructor

        #region Public Methods and Properties

        public bool Selected
        {
            // Reading ControlInformation runs GetValues, so this getter also copies cbStandard
            // into the profile. It returns false while no profile is assigned.
            get { return ControlInformation != null && cbCreate.Checked; }
            // Ignored while no profile is assigned, so cbCreate keeps its state.
            set
            { if (ControlInformation != null)
                cbCreate.Checked = value; }
        }


        public FormProfile ControlInformation
        {
            get
            {
                // Pulls the current checkbox state into the profile before returning it; with no
                // profile the result is null.
                GetValues();
                return _FormProfile;
            }
            set
            {
                // Assigning a profile immediately refreshes the controls and clears _Changed.
                _FormProfile = value;
                SetValues();
            }
        }
        /// <summary>
        /// Returns if the form data have been changed (for an external change management)
        /// </summary>
        public bool DataChanged
        {
            get { return _Changed; }
        }
        /// <summary>
        /// Checks if the form data are valid
        /// </summary>
        public bool DataValid
        {
            // Passes false, so this check never shows a message box.
            get { return ValidateValues(false); }
        }

        public FormProfile Profile
        {
            get { GetValues(); return _FormProfile; }
            set { _FormProfile = value; SetValues(); }
        }
        #endregion Public Methods and Properties


        #region Methods
        #region private methods
        private void FillBasicControls()
        {
            List<ComboBoxItem> dummy = new List<ComboBoxItem>();
            
            _SetByPrg = true;

            _SetByPrg = false;
            _Changed = false;

        }



        /// <summary>
        /// Only IsStandardFormProfile flows back to the profile; the label and tooltip are display
        /// only. Without a profile nothing happens.
        /// </summary>
        private void GetValues()
        {
            
            /// copy values from control to data object
            if (_FormProfile == null)
            {
                return;
            }

            _FormProfile.IsStandardFormProfile = cbStandard.Checked;

        }

        private void SetValues()
        {
            // Set before anything else so the CheckedChanged event raised by assigning cbStandard
            // below is ignored in LocalControl_Changed.
            _SetByPrg = true;

            if (_FormProfile == null)
            {
                return;
            }

            lblFormularName.Text = _FormProfile.FormularDisplayName;
            cbStandard.Checked = _FormProfile.IsStandardFormProfile;
            // Needs a non-null PrinterProfile. The standard checkbox can be edited only when that
            // printer's type is Client.
            cbStandard.Enabled = _FormProfile.PrinterProfile.PrinterType == PrinterType.Client;

            if (_ToolTip == null)
                _ToolTip = new ToolTip();

            _ToolTip.ToolTipIcon = ToolTipIcon.Info;
            _ToolTip.IsBalloon = true;
            _ToolTip.ShowAlways = true;
            _ToolTip.SetToolTip(lblFormularName, _FormProfile.ToolTipText);

            // Cleared after the controls are filled, so a freshly loaded profile counts as
            // unchanged.
            _Changed = false;
            _SetByPrg = false;
        }
        #endregion private methods

        #region Validation
        /// <summary>
        /// Validate the values
        /// </summary>
        /// <param name="msg">show messages to user</param>
        public bool ValidateValues(bool msg)
        {
            bool valid = false;
            string noOfNumberAllowedOfErrorMsg = string.Empty;

            // A non-empty message makes the result invalid and is shown only when msg is true; an
            // empty message leaves the result valid.
            if (!string.IsNullOrEmpty(noOfNumberAllowedOfErrorMsg))
            {
                if (msg)
                    MessageBox.Show(noOfNumberAllowedOfErrorMsg);
            }
            else
            {
                valid = true;
            }

            return valid;
        }
        #endregion Validation

        #endregion Methods

        #region Events
        /// <summary>
        /// Shared handler for both checkboxes. Example: a user ticks cbStandard, so _Changed
        /// becomes true and the event is raised. A user ticks cbCreate, so _Changed stays as it was
        /// but listeners are still notified. During SetValues neither happens.
        /// </summary>
        private void LocalControl_Changed(object sender, EventArgs e)
        {
            if (!_SetByPrg)
            {
                if (sender is CheckBox && ((CheckBox)sender).Name.Equals("cbCreate"))
                {
                    //Do Nothing
                }
                else
                {
                    _Changed = true;
                }
                if (_FormProfile_DataChanged != null)
                    _FormProfile_DataChanged(this, e);
            }            
        }
        #endregion Events

        #region "Winform Stuff"
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposes the tooltip that SetValues created, along with the designer components.
            if (disposing && (_ToolTip != null))
            {
                _ToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _gbFormProfile;
        private System.Windows.Forms.Label lblFormularName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbCreate;
        private System.Windows.Forms.CheckBox cbStandard;
        #endregion
    }
}
