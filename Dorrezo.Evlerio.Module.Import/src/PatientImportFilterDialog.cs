/*
 * Dialog for importing patient data: the user picks a file and an entry in the import combo box,
 * and the import button calls PatientImportFilterPresenter.ImportPatientData. The constructor
 * creates the presenter and initializes it with whether the PatientImport license function is
 * present. The file and combo handlers enable the import button only when a file is chosen and the
 * combo value is neither null nor SR.Import_EmptyEntry, and turn the matching label red while its
 * input is missing. The outcome comes back through ShowError, SuccessfullImport and Results.
 */
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Import.Contract;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Import {

    public partial class PatientImportFilterDialog : DialogBase, IPatientImportFilterView {

        private PatientImportFilterPresenter _Presenter;

        /// <summary>
        /// Set through ShowError before Results is assigned; chooses between an error box and a
        /// plain message box.
        /// </summary>
        private bool _ShowError;

        /// <summary>
        /// Decides where focus goes after the results message.
        /// </summary>
        private bool _SuccessfullImport;

        /// <summary>
        /// Each pair becomes a ComboBoxItem, shown by its Text and read back through its Tag as
        /// SelectedValue. The combo is enabled only when it has more than one entry. Selecting the
        /// first entry lets the SelectedValueChanged handler set the label colour and button state
        /// for it.
        /// </summary>
        public List<KeyValuePair<string, string>> ContractNames {
            set {
                BindingList<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem> list = new BindingList<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem>();
                foreach (KeyValuePair<string, string> keyValuePair in value) {
                    list.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(keyValuePair.Value, keyValuePair.Key));
                }
                this.comboBoxImport.DataSource = list;
                this.comboBoxImport.DisplayMember = "Text";
                this.comboBoxImport.ValueMember = "Tag";
                this.comboBoxImport.Enabled = this.comboBoxImport.Items.Count > 1;
                this.comboBoxImport.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Built fresh on each read from the current combo value, cast to string. AllPatients is
        /// true when that value equals SR.Import_AllPatients; only otherwise is it passed as
        /// IdentifyingContractName.
        /// </summary>
        public ImportFilterOption FilterOptions {
            get {
                ImportFilterOption importFilterOption = new ImportFilterOption();
                importFilterOption.AllPatients = ((string)this.comboBoxImport.SelectedValue).Equals(SR.Import_AllPatients);
                if (!importFilterOption.AllPatients) {
                    importFilterOption.IdentifyingContractName = (string)this.comboBoxImport.SelectedValue;
                }
                return importFilterOption;
            }
        }

        public string FileName {
            get {
                return this.textBoxFile.Text;
            }
        }

        /// <summary>
        /// Shows all messages in one box, one per line, as an error when ShowError was last set to
        /// true, so ShowError and SuccessfullImport must be set before Results. After a successful
        /// import, focus moves to the next control in tab order; otherwise it returns to the file
        /// button for another try.
        /// </summary>
        public List<ImportError> Results {
            set {
                StringBuilder stringBuilder = new StringBuilder();
                foreach (ImportError result in value) {
                    stringBuilder.AppendLine(result.ErrorMessage);
                }
                if (this._ShowError) {
                    MessageDialog.ShowError(this, stringBuilder.ToString());
                }
                else {
                    MessageDialog.Show(this, stringBuilder.ToString());
                }
                if (this._SuccessfullImport) {
                    this.ProcessTabKey(true);
                    return;
                }
                this.buttonFileDialog.Focus();
            }
        }

        public bool ShowError {
            set {
                this._ShowError = value;
            }
        }

        public Control View {
            get {
                return this;
            }
        }

        /// <summary>
        /// Also switches the OK button, which the constructor starts disabled, so OK becomes
        /// available only after a successful import.
        /// </summary>
        public bool SuccessfullImport {
            set {
                this._SuccessfullImport = value;
                this.OkButtonEnabled = value;
            }
        }

        public PatientImportFilterDialog() {
            this.InitializeComponent();
            this._Presenter = new PatientImportFilterPresenter(this);
            this._Presenter.Initialize(FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.PatientImport));
            this.OkButtonEnabled = false;
            this.comboBoxImport.Select();
        }

        /// <summary>
        /// Cancelling the file dialog clears the path, which through TextBoxFile_TextChanged
        /// disables the import button and turns the file label red.
        /// </summary>
        private void ButtonFileDialog_Click(object sender, EventArgs e) {
            using (OpenFileDialog openFileDialog = new OpenFileDialog()) {
                openFileDialog.Title = SR.Import_Open;
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = SR.Import_FileDialogFilter;
                if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    this.textBoxFile.Text = openFileDialog.FileName;
                    this.buttonImport.Select();
                    return;
                }
            }
            this.textBoxFile.Text = string.Empty;
        }

        /// <summary>
        /// An empty path always disables import; a non-empty one enables it only when the combo
        /// also holds a usable value.
        /// </summary>
        private void TextBoxFile_TextChanged(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(this.textBoxFile.Text)) {
                this.labelFile.ForeColor = System.Drawing.Color.Red;
                this.buttonImport.Enabled = false;
                return;
            }
            this.labelFile.ForeColor = System.Drawing.Color.Black;
            if (this.comboBoxImport.SelectedValue != null && !this.comboBoxImport.SelectedValue.Equals(SR.Import_EmptyEntry)) {
                this.buttonImport.Enabled = true;
            }
        }

        /// <summary>
        /// Counterpart of TextBoxFile_TextChanged for the combo box, so a change to either input
        /// updates the button.
        /// </summary>
        private void ComboBoxImport_SelectedValueChanged(object sender, EventArgs e) {
            if (this.comboBoxImport.SelectedValue == null || this.comboBoxImport.SelectedValue.Equals(SR.Import_EmptyEntry)) {
                this.labelImport.ForeColor = System.Drawing.Color.Red;
                this.buttonImport.Enabled = false;
                return;
            }
            this.labelImport.ForeColor = System.Drawing.Color.Black;
            if (!string.IsNullOrEmpty(this.textBoxFile.Text)) {
                this.buttonImport.Enabled = true;
            }
        }

        private void ButtonImport_Click(object sender, EventArgs e) {
            this._Presenter.ImportPatientData();
        }
    }
}
