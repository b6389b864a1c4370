/*
 * A Windows Forms dialog that edits one contact entry of a patient, such as a phone number, fax
 * number or e-mail address, or creates a new one. The constructors store the patient, entry and
 * type list, and InitControls then fills the type combo box. Changing the selected type sets the
 * value label, the visibility of the default-phone checkbox and the regex that the value must
 * match. Each text change re-runs validation. On OK, mandatory and regex errors are combined and
 * shown; if there are none, the entry is written back to Item or created there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Dialog to enter/edit additional contact data of a patient
    /// </summary>
    public class AdditionalPatientDataDialog : DialogBase
    {
        #region Fields
        /// <summary>
        /// Used to load the patient on demand and passed to each new entry.
        /// </summary>
        private long _PatientID;
        /// <summary>
        /// Null means create mode; otherwise the entry is edited in place and returned again
        /// through Item.
        /// </summary>
        private PatientDataEntry _Item;
        private bool _DeleteItem;
        private GroupBox _GroupBox1;
        private CheckBox _CheckBoxIsDefaultPhoneNumber;
        private Label _LbDetailValue;
        private TextBox _TbPatientDetailValue;
        private Label _Label1;
        private ComboBox _Types;
        private MandatoryFieldExtender _MandatoryFieldExtender;
        private RegexExtender _RegexExtender;
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        private System.ComponentModel.IContainer _Components;
        #endregion

        #region properties

        /// <summary>
        /// Gets the created PatientDataEntry containing all the user entered data
        /// </summary>
        public PatientDataEntry Item
        {
            get
            {
                return _Item;
            }
        }

        /// <summary>
        /// Has the dialog been used to delete the item
        /// </summary>
        public bool DeleteItem
        {
            get
            {
                return _DeleteItem;
            }

            set
            {
                _DeleteItem = value;
            }
        }

        /// <summary>
        /// Loads the patient lazily through the patient management service and caches it. If the
        /// service is missing, it returns null without caching, so a later access tries again.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
        {
            get
            {
                if (_Patient != null)
                {
                    return _Patient;
                }
                IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>();
                if (service == null)
                {
                    return null;
                }
                _Patient = service.GetPatientByID(_PatientID, this);
                return _Patient;
            }
        }

        #endregion

        /// <summary>
        /// Both constructors replace this list with the caller's list, so the initializer value is
        /// not kept.
        /// </summary>
        private List<ContactDataEntryType> _TypeList = new List<ContactDataEntryType>();

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the AdditionalPatientDataDialog
        /// </summary>
        /// <param name="item">Optional existing record to edit instead of creating a new one.</param>
        /// <param name="patientID">ID of the patient</param>
        /// <param name="typeList">Selectable entry types</param>
        public AdditionalPatientDataDialog(PatientDataEntry item, long patientID, List<ContactDataEntryType> typeList)
        {
            // Only the ID is stored here; the Patient property fetches the patient later, when
            // InitControls reads it.
            _PatientID = patientID;
            _TypeList = typeList;
            _Item = item;

            // Required designer code
            InitializeComponent();
            InitControls();
        }

        /// <summary>
        /// Initializes a new instance of the AdditionalPatientDataDialog
        /// </summary>
        /// <param name="item">Optional existing record to edit instead of creating a new one.</param>
        /// <param name="patient">The patient</param>
        /// <param name="typeList">Selectable entry types</param>
        public AdditionalPatientDataDialog(PatientDataEntry item, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, List<ContactDataEntryType> typeList)
        {
            // The patient is given directly, so the Patient property never needs the service for
            // this instance.
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }
            // These fields must be set before InitControls, which reads them.
            _PatientID = patient.PatientID;
            _TypeList = typeList;
            _Item = item;
            _Patient = patient;

            // Required designer code
            InitializeComponent();
            InitControls();
        }

        #endregion

        #region Methods
        private void InitializeComponent()
        {
            this._Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalPatientDataDialog));
            this._GroupBox1 = new System.Windows.Forms.GroupBox();
            this._CheckBoxIsDefaultPhoneNumber = new System.Windows.Forms.CheckBox();
            this._LbDetailValue = new System.Windows.Forms.Label();
            this._TbPatientDetailValue = new System.Windows.Forms.TextBox();
            this._Label1 = new System.Windows.Forms.Label();
            this._Types = new System.Windows.Forms.ComboBox();
            this._MandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this._Components);
            this._RegexExtender = new Dorrezo.Evlerio.Win.RegexExtender(this._Components);
            this.ContentPanel.SuspendLayout();
            this._GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this._RegexExtender.SetAutoCheck(this.ContentPanel, false);
            this.ContentPanel.Controls.Add(this._GroupBox1);
            this._RegexExtender.SetCustomErrorMessage(this.ContentPanel, null);
            this._RegexExtender.SetDescription(this.ContentPanel, null);
            this._RegexExtender.SetDescriptionControl(this.ContentPanel, null);
            this._RegexExtender.SetRegex(this.ContentPanel, null);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            this._RegexExtender.SetAutoCheck(this.BtnPanel, false);
            this._RegexExtender.SetCustomErrorMessage(this.BtnPanel, null);
            this._RegexExtender.SetDescription(this.BtnPanel, null);
            this._RegexExtender.SetDescriptionControl(this.BtnPanel, null);
            this._RegexExtender.SetRegex(this.BtnPanel, null);
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _GroupBox1
            // 
            this._RegexExtender.SetAutoCheck(this._GroupBox1, false);
            this._GroupBox1.Controls.Add(this._CheckBoxIsDefaultPhoneNumber);
            this._GroupBox1.Controls.Add(this._LbDetailValue);
            this._GroupBox1.Controls.Add(this._TbPatientDetailValue);
            this._GroupBox1.Controls.Add(this._Label1);
            this._GroupBox1.Controls.Add(this._Types);
            this._RegexExtender.SetCustomErrorMessage(this._GroupBox1, null);
            this._RegexExtender.SetDescription(this._GroupBox1, null);
            this._RegexExtender.SetDescriptionControl(this._GroupBox1, null);
            resources.ApplyResources(this._GroupBox1, "_GroupBox1");
            this._GroupBox1.Name = "_GroupBox1";
            this._RegexExtender.SetRegex(this._GroupBox1, null);
            this._GroupBox1.TabStop = false;
            // 
            // _CheckBoxIsDefaultPhoneNumber
            // 
            this._RegexExtender.SetAutoCheck(this._CheckBoxIsDefaultPhoneNumber, false);
            this._RegexExtender.SetCustomErrorMessage(this._CheckBoxIsDefaultPhoneNumber, null);
            this._RegexExtender.SetDescription(this._CheckBoxIsDefaultPhoneNumber, null);
            this._RegexExtender.SetDescriptionControl(this._CheckBoxIsDefaultPhoneNumber, null);
            resources.ApplyResources(this._CheckBoxIsDefaultPhoneNumber, "_CheckBoxIsDefaultPhoneNumber");
            this._CheckBoxIsDefaultPhoneNumber.Name = "_CheckBoxIsDefaultPhoneNumber";
            this._RegexExtender.SetRegex(this._CheckBoxIsDefaultPhoneNumber, null);
            this._CheckBoxIsDefaultPhoneNumber.UseVisualStyleBackColor = true;
            // 
            // _LbDetailValue
            // 
            this._RegexExtender.SetAutoCheck(this._LbDetailValue, false);
            resources.ApplyResources(this._LbDetailValue, "_LbDetailValue");
            this._RegexExtender.SetCustomErrorMessage(this._LbDetailValue, null);
            this._RegexExtender.SetDescription(this._LbDetailValue, null);
            this._RegexExtender.SetDescriptionControl(this._LbDetailValue, null);
            this._LbDetailValue.Name = "_LbDetailValue";
            this._RegexExtender.SetRegex(this._LbDetailValue, null);
            // 
            // _TbPatientDetailValue
            // 
            this._RegexExtender.SetAutoCheck(this._TbPatientDetailValue, false);
            this._MandatoryFieldExtender.SetAutoCheck(this._TbPatientDetailValue, false);
            this._RegexExtender.SetCustomErrorMessage(this._TbPatientDetailValue, null);
            this._RegexExtender.SetDescription(this._TbPatientDetailValue, resources.GetString("_TbPatientDetailValue.Description"));
            this._RegexExtender.SetDescriptionControl(this._TbPatientDetailValue, this._LbDetailValue);
            this._MandatoryFieldExtender.SetDescriptionControl(this._TbPatientDetailValue, null);
            this._MandatoryFieldExtender.SetForceInput(this._TbPatientDetailValue, true);
            this._MandatoryFieldExtender.SetIsMandatoryField(this._TbPatientDetailValue, true);
            resources.ApplyResources(this._TbPatientDetailValue, "_TbPatientDetailValue");
            this._TbPatientDetailValue.Name = "_TbPatientDetailValue";
            this._RegexExtender.SetRegex(this._TbPatientDetailValue, null);
            this._MandatoryFieldExtender.SetSortIndex(this._TbPatientDetailValue, 0);
            this._TbPatientDetailValue.TextChanged += new System.EventHandler(this._tbPatientDetailValue_TextChanged);
            // 
            // _Label1
            // 
            this._RegexExtender.SetAutoCheck(this._Label1, false);
            resources.ApplyResources(this._Label1, "_Label1");
            this._RegexExtender.SetCustomErrorMessage(this._Label1, null);
            this._RegexExtender.SetDescription(this._Label1, null);
            this._RegexExtender.SetDescriptionControl(this._Label1, null);
            this._Label1.Name = "_Label1";
            this._RegexExtender.SetRegex(this._Label1, null);
            // 
            // _Types
            // 
            this._RegexExtender.SetAutoCheck(this._Types, false);
            this._RegexExtender.SetCustomErrorMessage(this._Types, null);
            this._RegexExtender.SetDescription(this._Types, null);
            this._MandatoryFieldExtender.SetDescription(this._Types, null);
            this._RegexExtender.SetDescriptionControl(this._Types, null);
            this._MandatoryFieldExtender.SetDescriptionControl(this._Types, null);
            this._Types.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._MandatoryFieldExtender.SetForceInput(this._Types, false);
            this._Types.FormattingEnabled = true;
            this._MandatoryFieldExtender.SetIsMandatoryField(this._Types, false);
            resources.ApplyResources(this._Types, "_Types");
            this._Types.Name = "_Types";
            this._RegexExtender.SetRegex(this._Types, null);
            this._MandatoryFieldExtender.SetSortIndex(this._Types, -1);
            this._Types.SelectedIndexChanged += new System.EventHandler(this._cbTypes_SelectedIndexChanged);
            // 
            // AdditionalPatientDataDialog
            // 
            this._RegexExtender.SetAutoCheck(this, false);
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this._RegexExtender.SetCustomErrorMessage(this, null);
            this._RegexExtender.SetDescription(this, null);
            this._RegexExtender.SetDescriptionControl(this, null);
            this.Name = "AdditionalPatientDataDialog";
            this._RegexExtender.SetRegex(this, null);
            this.ContentPanel.ResumeLayout(false);
            this._GroupBox1.ResumeLayout(false);
            this._GroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fills the type combo box and sets the default-phone checkbox. It relies on _Item,
        /// _TypeList and the patient already being set by the constructor.
        /// </summary>
        private void InitControls()
        {
            List<TextObjectPair<ContactDataEntryType>> entryList = new List<TextObjectPair<ContactDataEntryType>>();
            if (_Item != null)
            {
                // In edit mode the combo box holds only the entry's own type and is disabled, so
                // an existing entry cannot change its type.
                entryList.Add(new TextObjectPair<ContactDataEntryType>(Tools.GetContactDataEntryTypeString(_Item.DataType), _Item.DataType));
                _Types.Enabled = false;
                _LbDetailValue.Text = Tools.GetContactDataEntryTypeString(_Item.DataType);
                _TbPatientDetailValue.Text = _Item.Caption;
                _CheckBoxIsDefaultPhoneNumber.Checked = _Item.IsDefault;
            }
            else
            {
                _Types.Enabled = true;

                foreach (ContactDataEntryType item in _TypeList)
                {
                    TextObjectPair<ContactDataEntryType> pair = new TextObjectPair<ContactDataEntryType>(Tools.GetContactDataEntryTypeString(item), item);
                    entryList.Add(pair);
                }
                if (_Types.Items.Count > 0)
                    _Types.SelectedIndex = 0;
            }


            // Binding a non-empty list selects its first entry and raises SelectedIndexChanged,
            // which sets the label, the checkbox visibility and the regex for that type.
            _Types.DataSource = entryList;
            _Types.DisplayMember = "Text";
            _Types.ValueMember = "Tag";

            _TbPatientDetailValue.Focus();

            //cb only activated for Phones
            if (this.Patient == null)
            {
                _CheckBoxIsDefaultPhoneNumber.Enabled = false;
            }
            else
            {
                // With no phone numbers the checkbox is locked. With exactly one, it is enabled
                // only for a new entry. With two or more, it is enabled.
                switch (this.Patient.CountAvailablePhoneNumbers)
                {
                    case 0:
                        _CheckBoxIsDefaultPhoneNumber.Enabled = false;
                        break;
                    case 1:
                        _CheckBoxIsDefaultPhoneNumber.Enabled = _Item == null;
                        break;
                    default:
                        _CheckBoxIsDefaultPhoneNumber.Enabled = true;
                        break;
                }
            }
            // A disabled checkbox is forced to checked, and any checked box is then disabled, so a
            // default can only be set here, never unset. For example, editing the default entry of
            // a patient who has three numbers leaves the box checked and disabled. Adding a number
            // to a patient who has none leaves it checked and disabled as well.
            _CheckBoxIsDefaultPhoneNumber.Checked |= !_CheckBoxIsDefaultPhoneNumber.Enabled;
            _CheckBoxIsDefaultPhoneNumber.Enabled = !_CheckBoxIsDefaultPhoneNumber.Checked;
        }

        private void _cbTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes every combo item is a TextObjectPair, as bound in InitControls.
            TextObjectPair<ContactDataEntryType> pair = (TextObjectPair<ContactDataEntryType>)_Types.SelectedItem;
            ContactDataEntryType curContactDataEntryType = pair.Tag;
            switch (curContactDataEntryType)
            {
                case ContactDataEntryType.Email:
                    _LbDetailValue.Text = SR.AdditionalPatientDataDialog_EmailLabelText;
                    break;
                case ContactDataEntryType.FaxPrivate:
                    _LbDetailValue.Text = SR.AdditionalPatientDataDialog_FaxPrivateLabelText;
                    break;
                case ContactDataEntryType.FaxWork:
                    _LbDetailValue.Text = SR.AdditionalPatientDataDialog_FaxWorkLabelText;
                    break;
                case ContactDataEntryType.PhonePrivate:
                    _LbDetailValue.Text = SR.AdditionalPatientDataDialog_TelephonePrivateLabelText;
                    break;
                case ContactDataEntryType.PhoneWork:
                    _LbDetailValue.Text = SR.AdditionalPatientDataDialog_TelephoneWorkLabelText;
                    break;
                case ContactDataEntryType.PhoneMobile:
                    _LbDetailValue.Text = SR.AdditionalPatientDataDialog_CellphoneLabelText;
                    break;
                default:
                    _LbDetailValue.Text = SR.AdditionalPatientDataDialog_GeneralLabelText;
                    break;
            }

            // Shown only for the three phone types. OnOkButtonClick also requires it to be visible
            // before setting IsDefault, so fax and e-mail entries are never stored as default.
            _CheckBoxIsDefaultPhoneNumber.Visible = curContactDataEntryType == ContactDataEntryType.PhonePrivate ||
                curContactDataEntryType == ContactDataEntryType.PhoneMobile ||
                curContactDataEntryType == ContactDataEntryType.PhoneWork;

            _MandatoryFieldExtender.SetIsMandatoryField(_TbPatientDetailValue, true);
            _MandatoryFieldExtender.SetDescriptionControl(_TbPatientDetailValue, _LbDetailValue);
            _MandatoryFieldExtender.SetAutoCheck(_TbPatientDetailValue, false);

            // Types without a case here, including the default branch above, keep an empty regex.
            string regex = string.Empty;
            switch (curContactDataEntryType)
            {
                case ContactDataEntryType.PhonePrivate:
                case ContactDataEntryType.PhoneWork:
                case ContactDataEntryType.PhoneMobile:
                case ContactDataEntryType.FaxPrivate:
                case ContactDataEntryType.FaxWork:
                    regex = SR.Regex_Phone;
                    break;
                case ContactDataEntryType.Email:
                    regex = SR.Regex_Email;
                    break;
            }

            _RegexExtender.SetRegex(_TbPatientDetailValue, regex);
            _RegexExtender.SetDescriptionControl(_TbPatientDetailValue, _LbDetailValue);
            _RegexExtender.SetDescription(_TbPatientDetailValue, null);
            _RegexExtender.SetAutoCheck(_TbPatientDetailValue, false);
            // Re-validates the current text right away so that the shown state follows the newly
            // chosen regex.
            this._tbPatientDetailValue_TextChanged(null, EventArgs.Empty);
        }


        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // A non-empty message means that mandatory fields are unfilled. Only then are those
            // controls collected and passed to the regex check.
            string generalErrorMessage = _MandatoryFieldExtender.CreateDefaultErrorMessage();

            List<Control> unfilledControls = null;
            List<KeyValuePair<Control, string>> un_filledControls;
            if (!string.IsNullOrEmpty(generalErrorMessage) &&
                (un_filledControls = _MandatoryFieldExtender.GetUnfilledControls()) != null)
            {
                unfilledControls = new List<Control>(un_filledControls.Count);
                foreach (KeyValuePair<Control, string> unfilledPair in un_filledControls)
                {
                    unfilledControls.Add(unfilledPair.Key);
                }
            }

            string regexMatchingErrorMessage = _RegexExtender.ProcessRegexMatching(unfilledControls);

            string errorMessage = null;
            if (!string.IsNullOrEmpty(generalErrorMessage) ||
                !string.IsNullOrEmpty(regexMatchingErrorMessage))
            {
                if (!string.IsNullOrEmpty(generalErrorMessage) &&
                    !string.IsNullOrEmpty(regexMatchingErrorMessage))
                {
                    // When both checks fail, the message is the header, a newline, the mandatory
                    // errors, a newline and the regex errors.
                    errorMessage = string.Format("{0}{1}{2}{1}{3}", SR.ContactDetailsDialog_MultipleErrors, Environment.NewLine,
                        generalErrorMessage, regexMatchingErrorMessage);
                }
                else
                {
                    errorMessage = string.IsNullOrEmpty(generalErrorMessage) ? regexMatchingErrorMessage : generalErrorMessage;
                }
            }

            if (!string.IsNullOrEmpty(errorMessage))
            {
                MessageDialog.ShowError(this, errorMessage);
                // Cancelling keeps the dialog open, and Item is left unchanged.
                e.Cancel = true;

                return;
            }

            TextObjectPair<ContactDataEntryType> pair = (TextObjectPair<ContactDataEntryType>)_Types.SelectedItem;

            // The text is trimmed before it is stored, so surrounding spaces never reach the
            // entry.
            _TbPatientDetailValue.Text = _TbPatientDetailValue.Text.Trim();

            if (_Item != null)
            {
                _Item.Caption = _TbPatientDetailValue.Text;
            }
            else
            {
                // A new entry takes its caption from the trimmed text, its type name and type from
                // the selected pair, and the patient ID.
                _Item = new PatientDataEntry(_TbPatientDetailValue.Text, Tools.GetContactDataEntryTypeString(pair.Tag), pair.Tag, _PatientID, false);
            }

            _Item.IsDefault =
            (pair.Tag == ContactDataEntryType.PhonePrivate || //Currently only the patient's phone numbers can be default.
                pair.Tag == ContactDataEntryType.PhoneMobile ||
                pair.Tag == ContactDataEntryType.PhoneWork) &&
                _CheckBoxIsDefaultPhoneNumber.Visible &&
                _CheckBoxIsDefaultPhoneNumber.Checked;

            // The base handler runs only after validation has passed and Item has been updated.
            base.OnOkButtonClick(e);
        }

        private void _tbPatientDetailValue_TextChanged(object sender, EventArgs e)
        {
            // The returned message is not used here. The regex check runs only on non-empty text,
            // so an empty box is left to the mandatory check.
            _MandatoryFieldExtender.CreateDefaultErrorMessage();

            if (!string.IsNullOrEmpty(_TbPatientDetailValue.Text))
            {
                _RegexExtender.CheckRegexIsMatching(_TbPatientDetailValue);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Validates the initial text once the form is loaded, so the controls' state is shown
            // before the user types.
            _tbPatientDetailValue_TextChanged(null, EventArgs.Empty);
        }
        #endregion
    }
}
