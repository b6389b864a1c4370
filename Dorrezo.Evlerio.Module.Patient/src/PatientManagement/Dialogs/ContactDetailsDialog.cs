/*
 * Shows a dialog that edits an existing contact entry or builds a new one from a chosen contact
 * type. The constructor stores the entry and the type list, creates the controls, and then fills
 * them. If the entry is null the dialog is in create mode, otherwise in edit mode. When OK is
 * pressed, the mandatory-field and regex extenders validate the input. Errors keep the dialog
 * open; otherwise the entry is updated or created and exposed through Item.
 */
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    public class ContactDetailsDialog : Dorrezo.Evlerio.Client.Dialogs.DialogBase
    {
        #region Private Fields
        private System.Windows.Forms.Label _Label1;

        private System.Windows.Forms.ComboBox _ComboBox1;

        /// <summary>
        /// Null while a new contact is being entered, and stays null until OK succeeds with a
        /// defined type; in edit mode it is the caller's entry, changed in place.
        /// </summary>
        private ContactEntry _Item;
        private System.Collections.Generic.List<ContactDataEntryType> _TypeList;
        private System.Windows.Forms.TextBox _TextBox1;
        private System.Windows.Forms.GroupBox _ContactDataGroupBox;
        private System.Windows.Forms.CheckBox _IsEmergencyContactCheckBox;
        private System.Windows.Forms.TextBox _NameTextBox;
        private System.Windows.Forms.Label _NameLabel;

        private System.Windows.Forms.TextBox _TelephoneTextBox;
        private System.Windows.Forms.Label _TelephoneLabel;
        private System.Windows.Forms.Label _FirstnameLabel;
        private System.Windows.Forms.TextBox _FirstnameTextBox;
        private System.Windows.Forms.ComboBox _TypesComboBox;
        private System.Windows.Forms.Label _TypesLabel;

        private System.Windows.Forms.TextBox _DisplayNameTextBox;
        /// <summary>
        /// Marks first name and name as required in InitializeComponent; those two get sort index 0
        /// and forced input, and every other field gets -1.
        /// </summary>
        private Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender _MandatoryFieldExtender;
        private System.ComponentModel.IContainer _Components;
        /// <summary>
        /// Checks the telephone field against a regex read from the resources; the other controls
        /// get a null regex.
        /// </summary>
        private Evlerio.Win.RegexExtender _RegexExtender;

        #endregion

        /// <summary>
        /// The current contact item information.
        /// </summary>
        public ContactEntry Item
        {
            get
            {
                return _Item;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="typeList">Contact type list.</param>
        /// <param name="item">Contact entry item.</param>
        public ContactDetailsDialog(System.Collections.Generic.List<ContactDataEntryType> typeList, ContactEntry item)
        {
            _Item = item;
            _TypeList = typeList;
            // Must run before InitializeControls, because that method uses the controls created
            // here.
            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// Initializes the dialog with the values of the passed contact entry item.
        /// </summary>
        private void InitializeControls()
        {
            var comboBoxPairList = new System.Collections.Generic.List<Dorrezo.Common.DataContainer.TextObjectPair<ContactDataEntryType>>();

            if (_Item != null)
            {
                // In edit mode the combo box holds only the entry's own type, so the type cannot
                // be changed.
                var pair = new Dorrezo.Common.DataContainer.TextObjectPair<ContactDataEntryType>(Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Tools.GetContactDataEntryTypeString(_Item.DataType), Item.DataType);
                comboBoxPairList.Add(pair);
                _TypesComboBox.Enabled = false;
                _FirstnameTextBox.Text = _Item.EntryContact.FirstName;
                _NameTextBox.Text = _Item.EntryContact.Name;
                _TelephoneTextBox.Text = _Item.EntryContact.Telephone;
                // Edit mode copies the contact's first name, name, telephone and emergency flag
                // into the fields.
                _IsEmergencyContactCheckBox.Checked = _Item.EntryContact.IsEmergencyContact;
            }
            else
            {
                _TypesComboBox.Enabled = true;

                foreach (var typeInfo in _TypeList)
                {
                    var pair = new Dorrezo.Common.DataContainer.TextObjectPair<ContactDataEntryType>(Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Tools.GetContactDataEntryTypeString(typeInfo), typeInfo);
                    comboBoxPairList.Add(pair);
                }
                if (_TypesComboBox.Items.Count > 0)
                    _TypesComboBox.SelectedIndex = 0;
            }

            // Binding the list replaces any items, so the combo box shows exactly the pairs built
            // above.
            _TypesComboBox.DataSource = comboBoxPairList;
            _TypesComboBox.DisplayMember = "Text";
            _TypesComboBox.ValueMember = "Tag";
            // Whether the emergency checkbox shows depends on a license function, but OK reads its
            // Checked value in every case.
            _IsEmergencyContactCheckBox.Visible = Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.PasAllowMarkEmergencyContact);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _Components = new System.ComponentModel.Container();
            var @resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ContactDetailsDialog));
            _ComboBox1 = new System.Windows.Forms.ComboBox();
            _Label1 = new System.Windows.Forms.Label();
            _TextBox1 = new System.Windows.Forms.TextBox();
            _DisplayNameTextBox = new System.Windows.Forms.TextBox();
            _ContactDataGroupBox = new System.Windows.Forms.GroupBox();
            _IsEmergencyContactCheckBox = new System.Windows.Forms.CheckBox();
            _NameTextBox = new System.Windows.Forms.TextBox();
            _NameLabel = new System.Windows.Forms.Label();
            _TelephoneTextBox = new System.Windows.Forms.TextBox();
            _TelephoneLabel = new System.Windows.Forms.Label();
            _FirstnameLabel = new System.Windows.Forms.Label();
            _FirstnameTextBox = new System.Windows.Forms.TextBox();
            _TypesComboBox = new System.Windows.Forms.ComboBox();
            _TypesLabel = new System.Windows.Forms.Label();
            _MandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(_Components);
            _RegexExtender = new Dorrezo.Evlerio.Win.RegexExtender(_Components);
            ContentPanel.SuspendLayout();
            _ContactDataGroupBox.SuspendLayout();
            SuspendLayout();
            //
            // ContentPanel
            //
            _RegexExtender.SetAutoCheck(ContentPanel,
            false);
            ContentPanel.Controls.Add(_ContactDataGroupBox);
            _RegexExtender.SetCustomErrorMessage(ContentPanel,
            null);
            _RegexExtender.SetDescription(ContentPanel,
            null);
            _RegexExtender.SetDescriptionControl(ContentPanel,
            null);
            _RegexExtender.SetRegex(ContentPanel,
            null);
            @resources.ApplyResources(ContentPanel,
            "ContentPanel");
            //
            // BtnPanel
            //
            _RegexExtender.SetAutoCheck(BtnPanel,
            false);
            _RegexExtender.SetCustomErrorMessage(BtnPanel,
            null);
            _RegexExtender.SetDescription(BtnPanel,
            null);
            _RegexExtender.SetDescriptionControl(BtnPanel,
            null);
            _RegexExtender.SetRegex(BtnPanel,
            null);
            @resources.ApplyResources(BtnPanel,
            "BtnPanel");
            //
            // _ComboBox1
            //
            _RegexExtender.SetAutoCheck(_ComboBox1,
            false);
            _RegexExtender.SetCustomErrorMessage(_ComboBox1,
            null);
            _RegexExtender.SetDescription(_ComboBox1,
            null);
            _MandatoryFieldExtender.SetDescription(_ComboBox1,
            null);
            _RegexExtender.SetDescriptionControl(_ComboBox1,
            null);
            _MandatoryFieldExtender.SetDescriptionControl(_ComboBox1,
            null);
            _MandatoryFieldExtender.SetForceInput(_ComboBox1,
            false);
            _ComboBox1.FormattingEnabled = true;
            _MandatoryFieldExtender.SetIsMandatoryField(_ComboBox1,
            false);
            @resources.ApplyResources(_ComboBox1,
            "_ComboBox1");
            _ComboBox1.Name = "_ComboBox1";
            _RegexExtender.SetRegex(_ComboBox1,
            null);
            _MandatoryFieldExtender.SetSortIndex(_ComboBox1, -1);
            //
            // _Label1
            //
            _RegexExtender.SetAutoCheck(_Label1,
            false);
            @resources.ApplyResources(_Label1,
            "_Label1");
            _RegexExtender.SetCustomErrorMessage(_Label1,
            null);
            _RegexExtender.SetDescription(_Label1,
            null);
            _RegexExtender.SetDescriptionControl(_Label1,
            null);
            _Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            _Label1.Name = "_Label1";
            _RegexExtender.SetRegex(_Label1,
            null);
            //
            // _TextBox1
            //
            _RegexExtender.SetAutoCheck(_TextBox1,
            false);
            _RegexExtender.SetCustomErrorMessage(_TextBox1,
            null);
            _MandatoryFieldExtender.SetDescription(_TextBox1,
            null);
            _RegexExtender.SetDescription(_TextBox1,
            null);
            _RegexExtender.SetDescriptionControl(_TextBox1,
            null);
            _MandatoryFieldExtender.SetDescriptionControl(_TextBox1,
            null);
            _MandatoryFieldExtender.SetForceInput(_TextBox1,
            false);
            _MandatoryFieldExtender.SetIsMandatoryField(_TextBox1,
            false);
            @resources.ApplyResources(_TextBox1,
            "_TextBox1");
            _TextBox1.Name = "_TextBox1";
            _RegexExtender.SetRegex(_TextBox1,
            null);
            _MandatoryFieldExtender.SetSortIndex(_TextBox1, -1);
            //
            // _DisplayNameTextBox
            //
            _RegexExtender.SetAutoCheck(_DisplayNameTextBox,
            false);
            _RegexExtender.SetCustomErrorMessage(_DisplayNameTextBox,
            null);
            _MandatoryFieldExtender.SetDescription(_DisplayNameTextBox,
            null);
            _RegexExtender.SetDescription(_DisplayNameTextBox,
            null);
            _RegexExtender.SetDescriptionControl(_DisplayNameTextBox,
            null);
            _MandatoryFieldExtender.SetDescriptionControl(_DisplayNameTextBox,
            null);
            _MandatoryFieldExtender.SetForceInput(_DisplayNameTextBox,
            false);
            _MandatoryFieldExtender.SetIsMandatoryField(_DisplayNameTextBox,
            false);
            @resources.ApplyResources(_DisplayNameTextBox,
            "_DisplayNameTextBox");
            _DisplayNameTextBox.Name = "_DisplayNameTextBox";
            _RegexExtender.SetRegex(_DisplayNameTextBox,
            null);
            _MandatoryFieldExtender.SetSortIndex(_DisplayNameTextBox, -1);
            //
            // _ContactDataGroupBox
            //
            _RegexExtender.SetAutoCheck(_ContactDataGroupBox,
            false);
            _ContactDataGroupBox.Controls.Add(_IsEmergencyContactCheckBox);
            _ContactDataGroupBox.Controls.Add(_NameTextBox);
            _ContactDataGroupBox.Controls.Add(_NameLabel);
            _ContactDataGroupBox.Controls.Add(_TelephoneTextBox);
            _ContactDataGroupBox.Controls.Add(_TelephoneLabel);
            _ContactDataGroupBox.Controls.Add(_FirstnameLabel);
            _ContactDataGroupBox.Controls.Add(_FirstnameTextBox);
            _ContactDataGroupBox.Controls.Add(_TypesComboBox);
            _ContactDataGroupBox.Controls.Add(_TypesLabel);
            _RegexExtender.SetCustomErrorMessage(_ContactDataGroupBox,
            null);
            _RegexExtender.SetDescription(_ContactDataGroupBox,
            null);
            _RegexExtender.SetDescriptionControl(_ContactDataGroupBox,
            null);
            @resources.ApplyResources(_ContactDataGroupBox,
            "_ContactDataGroupBox");
            _ContactDataGroupBox.Name = "_ContactDataGroupBox";
            _RegexExtender.SetRegex(_ContactDataGroupBox,
            null);
            _ContactDataGroupBox.TabStop = false;
            //
            // _IsEmergencyContactCheckBox
            //
            _RegexExtender.SetAutoCheck(_IsEmergencyContactCheckBox,
            false);
            _RegexExtender.SetCustomErrorMessage(_IsEmergencyContactCheckBox,
            null);
            _RegexExtender.SetDescription(_IsEmergencyContactCheckBox,
            null);
            _RegexExtender.SetDescriptionControl(_IsEmergencyContactCheckBox,
            null);
            @resources.ApplyResources(_IsEmergencyContactCheckBox,
            "_IsEmergencyContactCheckBox");
            _IsEmergencyContactCheckBox.Name = "_IsEmergencyContactCheckBox";
            _RegexExtender.SetRegex(_IsEmergencyContactCheckBox,
            null);
            _IsEmergencyContactCheckBox.UseVisualStyleBackColor = true;
            //
            // _NameTextBox
            //
            _RegexExtender.SetCustomErrorMessage(_NameTextBox,
            null);
            _MandatoryFieldExtender.SetDescription(_NameTextBox, @resources.GetString("_NameTextBox.Description"));
            _RegexExtender.SetDescription(_NameTextBox,
            null);
            _RegexExtender.SetDescriptionControl(_NameTextBox,
            null);
            _MandatoryFieldExtender.SetDescriptionControl(_NameTextBox,
            _NameLabel);
            _MandatoryFieldExtender.SetForceInput(_NameTextBox,
            true);
            _MandatoryFieldExtender.SetIsMandatoryField(_NameTextBox,
            true);
            @resources.ApplyResources(_NameTextBox,
            "_NameTextBox");
            _NameTextBox.Name = "_NameTextBox";
            _RegexExtender.SetRegex(_NameTextBox,
            null);
            _MandatoryFieldExtender.SetSortIndex(_NameTextBox, 0);
            //
            // _NameLabel
            //
            _RegexExtender.SetAutoCheck(_NameLabel,
            false);
            @resources.ApplyResources(_NameLabel,
            "_NameLabel");
            _RegexExtender.SetCustomErrorMessage(_NameLabel,
            null);
            _RegexExtender.SetDescription(_NameLabel,
            null);
            _RegexExtender.SetDescriptionControl(_NameLabel,
            null);
            _NameLabel.ForeColor = System.Drawing.Color.Red;
            _NameLabel.Name = "_NameLabel";
            _RegexExtender.SetRegex(_NameLabel,
            null);
            //
            // _TelephoneTextBox
            //
            _RegexExtender.SetCustomErrorMessage(_TelephoneTextBox,
            null);
            _MandatoryFieldExtender.SetDescription(_TelephoneTextBox,
            null);
            _RegexExtender.SetDescription(_TelephoneTextBox, @resources.GetString("_TelephoneTextBox.Description"));
            _RegexExtender.SetDescriptionControl(_TelephoneTextBox,
            _TelephoneLabel);
            _MandatoryFieldExtender.SetDescriptionControl(_TelephoneTextBox,
            null);
            _MandatoryFieldExtender.SetForceInput(_TelephoneTextBox,
            false);
            _MandatoryFieldExtender.SetIsMandatoryField(_TelephoneTextBox,
            false);
            @resources.ApplyResources(_TelephoneTextBox,
            "_TelephoneTextBox");
            _TelephoneTextBox.Name = "_TelephoneTextBox";
            _RegexExtender.SetRegex(_TelephoneTextBox, @resources.GetString("_TelephoneTextBox.Regex"));
            _MandatoryFieldExtender.SetSortIndex(_TelephoneTextBox, -1);
            //
            // _TelephoneLabel
            //
            _RegexExtender.SetAutoCheck(_TelephoneLabel,
            false);
            @resources.ApplyResources(_TelephoneLabel,
            "_TelephoneLabel");
            _RegexExtender.SetCustomErrorMessage(_TelephoneLabel,
            null);
            _RegexExtender.SetDescription(_TelephoneLabel,
            null);
            _RegexExtender.SetDescriptionControl(_TelephoneLabel,
            null);
            _TelephoneLabel.Name = "_TelephoneLabel";
            _RegexExtender.SetRegex(_TelephoneLabel,
            null);
            //
            // _FirstnameLabel
            //
            _RegexExtender.SetAutoCheck(_FirstnameLabel,
            false);
            @resources.ApplyResources(_FirstnameLabel,
            "_FirstnameLabel");
            _RegexExtender.SetCustomErrorMessage(_FirstnameLabel,
            null);
            _RegexExtender.SetDescription(_FirstnameLabel,
            null);
            _RegexExtender.SetDescriptionControl(_FirstnameLabel,
            null);
            _FirstnameLabel.ForeColor = System.Drawing.Color.Red;
            _FirstnameLabel.Name = "_FirstnameLabel";
            _RegexExtender.SetRegex(_FirstnameLabel,
            null);
            //
            // _FirstnameTextBox
            //
            _RegexExtender.SetCustomErrorMessage(_FirstnameTextBox,
            null);
            _MandatoryFieldExtender.SetDescription(_FirstnameTextBox, @resources.GetString("_FirstnameTextBox.Description"));
            _RegexExtender.SetDescription(_FirstnameTextBox,
            null);
            _RegexExtender.SetDescriptionControl(_FirstnameTextBox,
            null);
            _MandatoryFieldExtender.SetDescriptionControl(_FirstnameTextBox,
            _FirstnameLabel);
            _MandatoryFieldExtender.SetForceInput(_FirstnameTextBox,
            true);
            _MandatoryFieldExtender.SetIsMandatoryField(_FirstnameTextBox,
            true);
            @resources.ApplyResources(_FirstnameTextBox,
            "_FirstnameTextBox");
            _FirstnameTextBox.Name = "_FirstnameTextBox";
            _RegexExtender.SetRegex(_FirstnameTextBox, null);
            _MandatoryFieldExtender.SetSortIndex(_FirstnameTextBox, 0);
            //
            // _TypesComboBox
            //
            _RegexExtender.SetAutoCheck(_TypesComboBox,
            false);
            _RegexExtender.SetCustomErrorMessage(_TypesComboBox,
            null);
            _RegexExtender.SetDescription(_TypesComboBox,
            null);
            _MandatoryFieldExtender.SetDescription(_TypesComboBox,
            null);
            _RegexExtender.SetDescriptionControl(_TypesComboBox,
            null);
            _MandatoryFieldExtender.SetDescriptionControl(_TypesComboBox,
            null);
            _TypesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _MandatoryFieldExtender.SetForceInput(_TypesComboBox,
            false);
            _TypesComboBox.FormattingEnabled = true;
            _MandatoryFieldExtender.SetIsMandatoryField(_TypesComboBox,
            false);
            @resources.ApplyResources(_TypesComboBox,
            "_TypesComboBox");
            _TypesComboBox.Name = "_TypesComboBox";
            _RegexExtender.SetRegex(_TypesComboBox, null);
            _MandatoryFieldExtender.SetSortIndex(_TypesComboBox, -1);
            //
            // _TypesLabel
            //
            _RegexExtender.SetAutoCheck(_TypesLabel,
            false);
            @resources.ApplyResources(_TypesLabel,
            "_TypesLabel");
            _RegexExtender.SetCustomErrorMessage(_TypesLabel,
            null);
            _RegexExtender.SetDescription(_TypesLabel,
            null);
            _RegexExtender.SetDescriptionControl(_TypesLabel,
            null);
            _TypesLabel.Name = "_TypesLabel";
            _RegexExtender.SetRegex(_TypesLabel,
            null);
            //
            // $this
            //
            _RegexExtender.SetAutoCheck(this,
            false);
            @resources.ApplyResources(this,
            "$this");
            ControlBox = false;
            _RegexExtender.SetCustomErrorMessage(this,
            null);
            _RegexExtender.SetDescription(this,
            null);
            _RegexExtender.SetDescriptionControl(this,
            null);
            Name = "ContactDetailsDialog";
            _RegexExtender.SetRegex(this,
            null);
            ContentPanel.ResumeLayout(false);
            _ContactDataGroupBox.ResumeLayout(false);
            _ContactDataGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Updates the current contact item.
        /// </summary>
        /// <param name="e">Cancel event.</param>
        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            // perform the mandatory field and regex checks
            var errors = _MandatoryFieldExtender.CreateDefaultErrorMessage();
            // Both checks always run, so a single click can report missing mandatory fields and
            // regex mismatches together.
            var regexError = _RegexExtender.ProcessRegexMatching();
            string errorMessage = null;

            // Construct the error message shown as it might contain multiple messsages
            if (!string.IsNullOrEmpty(errors) || !string.IsNullOrEmpty(regexError))
            {
                if (!string.IsNullOrEmpty(errors) && !string.IsNullOrEmpty(regexError))
                {
                    // With both messages present, the result is the header, a newline, the
                    // mandatory errors, a newline, then the regex errors, for example
                    // "Header\nName missing\nTelephone invalid".
                    errorMessage = string.Format("{0}{1}{2}{1}{3}", SR.ContactDetailsDialog_MultipleErrors, System.Environment.NewLine, errors, regexError);
                }
                else
                {
                    // Exactly one of the two messages is non-empty here, and that one is used as
                    // it stands.
                    errorMessage = string.IsNullOrEmpty(errors) ? regexError : errors;
                }
            }

            if (string.IsNullOrEmpty(errorMessage))
            {
                // Add/update contact entry instance
                if (_Item != null)
                {
                    // The entry is changed in place, so the caller sees these changes through the
                    // same reference.
                    _Item.EntryContact.Name = _NameTextBox.Text;
                    _Item.EntryContact.FirstName = _FirstnameTextBox.Text;
                    _Item.EntryContact.Telephone = _TelephoneTextBox.Text;
                    // The caption is the first name, a space and the name, for example "Anna" and
                    // "Berg" give "Anna Berg".
                    _Item.Caption = _FirstnameTextBox.Text + ' ' + _NameTextBox.Text;
                    _Item.EntryContact.IsEmergencyContact = _IsEmergencyContactCheckBox.Checked;
                }
                else
                {
                    // The selected item is one of the TextObjectPair instances bound to
                    // DataSource, so Tag holds the contact type.
                    var tempPair = (Dorrezo.Common.DataContainer.TextObjectPair<ContactDataEntryType>)(_TypesComboBox.SelectedItem);

                    // If Tag is not a defined ContactDataEntryType value, no entry is built and
                    // Item stays null, yet the dialog still sets OK below.
                    if (System.Enum.IsDefined(typeof(ContactDataEntryType), tempPair.Tag))
                    {
                        var dataType = (ContactDataEntryType)tempPair.Tag;

                        Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact contact = null;

                        // We assume this is a new contact
                        contact = new Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Relative(-1,
                            true,
                            null,
                            null,
                            null,
                            null,
                            _NameTextBox.Text,
                            _FirstnameTextBox.Text,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            _TelephoneTextBox.Text,
                            null,
                            null,
                            null,
                            null,
                            null,
                            Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.Unspecified,
                            null,
                            _IsEmergencyContactCheckBox.Checked);

                        // The emergency flag is set again on the property after the constructor
                        // received the same value.
                        contact.IsEmergencyContact = _IsEmergencyContactCheckBox.Checked;

                        // The new entry takes the same "first name space name" caption as in edit
                        // mode, along with the display text of the type.
                        _Item = new ContactEntry(_FirstnameTextBox.Text + ' ' + _NameTextBox.Text, Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Tools.GetContactDataEntryTypeString(dataType), dataType, contact);
                    }
                }

                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, errorMessage);
                // Setting Cancel keeps the dialog open so the user can correct the fields named in
                // the error message.
                e.Cancel = true;
            }

            // The base handler runs on both paths and receives e with Cancel set according to the
            // validation result.
            base.OnOkButtonClick(e);
        }
    }
}
