/*
 * A dialog for entering one vaccination: its date, the diseases it protects against, the vaccine's
 * trade name and batch number, the reaction and remarks. The view delegates lookups, validation
 * and saving to a VaccinationPresenter created in the constructor. The presenter fills the
 * controls through the IVaccinationView setters and reads them back through the getters. Diseases
 * are collected in listViewReasons, each item holding its catalogue code in Tag and its display
 * text in Text. Free text is stored under the code "UNK", and a combination catalogue entry is
 * expanded into its single vaccinations. After each change, label colours mark missing mandatory
 * input, and the Add and Remove buttons and the free-text box are re-enabled according to the
 * list's contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Common.Collections;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues;

namespace Dorrezo.Evlerio.Module.Patient.Vaccination
{
    public partial class VaccinationView : DialogBase, IVaccinationView
    {
        /// <summary>
        /// Receives this view in its constructor and is the only path to catalogue data, validation
        /// and saving.
        /// </summary>
        private VaccinationPresenter _Presenter;

        /// <summary>
        /// Backing field for CreatedVaccination; it stays null unless that property is assigned,
        /// and VaccinationService checks it after the dialog closes.
        /// </summary>
        private PatientRecordEntry _CreatedEntry;

        /// <summary>
        /// Constructor
        /// </summary>
        public VaccinationView(DateTime date)
        {
            // The controls must exist before the presenter's Initialize writes to them through the
            // view properties.
            InitializeComponent();
            this._Presenter = new VaccinationPresenter(this);
            _Presenter.Initialize(date);
            // An empty list stays out of the tab order; it is put back once it holds items.
            listViewReasons.TabStop = false;
            // Calling the change handler directly, once with the list and once with the batch box
            // as sender, runs the mandatory checks before any user input so the labels start in
            // the right colour.
            this.ControlValueChanged(listViewReasons, EventArgs.Empty);
            this.ControlValueChanged(textBoxNumber, EventArgs.Empty);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VaccinationView(Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination)
            : this(vaccination.Date)
        {
            // The chained constructor has already initialised the dialog with the stored date;
            // this step loads the stored fields and reasons, so the checks and control states are
            // recomputed afterwards.
            _Presenter.InitilizeVaccinationForUpdate(vaccination);
            this.ControlValueChanged(listViewReasons, EventArgs.Empty);
            this.ControlValueChanged(textBoxNumber, EventArgs.Empty);

            buttonRemove.Enabled = listViewReasons.Items.Count > 0;
            listViewReasons.TabStop = listViewReasons.Items.Count > 0;
            // Only one free-text reason is allowed: the box is disabled while an "UNK" item is in
            // the list.
            textBoxReasonName.Enabled = !_Presenter.CheckReasonExists("UNK");
        }

        #region Events
        /// <summary>
        /// Shared handler for the date and text boxes, also called directly with the list. For any
        /// TextBox sender, only the trade name is checked, and only when a batch number is filled
        /// in. For example, with an empty batch number the name label simply turns black. Any other
        /// sender is passed to the presenter unchanged.
        /// </summary>
        private void ControlValueChanged(object sender, EventArgs e)
        {
            //TextBoxes changed
            if (sender is TextBox)
            {
                if (!String.IsNullOrEmpty(textBoxNumber.Text))
                {
                    this._Presenter.CheckMandatoryField(textBoxName);
                }
                else
                {
                    this.NameColor = Color.Black;
                }
            }
            else
            {
                this._Presenter.CheckMandatoryField(sender);
            }
        }

        private void ComboBoxReason_SelectedValueChanged(object sender, EventArgs e)
        {
            // No catalogue entry is selected: Add depends on free text, and the other-reason label
            // turns red while the list is still empty.
            if (comboBoxReason.SelectedItem == null)
            {
                buttonAdd.Enabled = !String.IsNullOrEmpty(textBoxReasonName.Text);
                this.labelOtherReason.ForeColor = listViewReasons.Items.Count > 0 ? Color.Black : Color.Red;
            }
            else
            {
                buttonAdd.Enabled = true;
                // Choosing a catalogue entry clears the free text; this raises TextChanged, whose
                // empty-text branch keeps the selection and leaves Add enabled.
                textBoxReasonName.Text = String.Empty;
                this.labelOtherReason.ForeColor = Color.Black;
            }
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            if (comboBoxReason.SelectedItem == null && String.IsNullOrEmpty(textBoxReasonName.Text))
            {
                return;
            }

            CatalogueEntryBase selectedVaccination = null;
            if (comboBoxReason.SelectedItem != null)
            {
                // The combo holds ComboBoxItem wrappers, and the catalogue entry sits in the
                // wrapper's Tag.
                selectedVaccination = ((ComboBoxItem)comboBoxReason.SelectedItem.ListObject).Tag as CatalogueEntryBase;
            }

            string catalogueCode = string.Empty;
            string catalogueDescription = string.Empty;

            List<KeyValuePair<string, string>> vaccinationInfos = new List<KeyValuePair<string, string>>();

            //Enter Undefined Vaccination
            if (selectedVaccination == null)
            {
                // Free text is added under the code "UNK", with the typed text as its display
                // value.
                vaccinationInfos.Add(new KeyValuePair<string, string>("UNK", textBoxReasonName.Text));
            }
            //Enter Defined Vaccination
            else if (selectedVaccination != null)
            {
                // For a single vaccination, one item is added, or the whole click ends if that
                // code is already listed.
                switch (selectedVaccination.CatalogType)
                {
                    // Vaccination
                    case Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues.CatalogType.Vaccination:

                        //Check if Vaccination is contained in collection
                        if (!CheckVaccination(selectedVaccination)) { return; }

                        vaccinationInfos.Add(new KeyValuePair<string, string>(selectedVaccination.Code, selectedVaccination.DisplayValue));

                        break;

                    // Combination Vaccination
                    case Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues.CatalogType.VaccinationCombination:

                        // A combination's Code lists the codes of its parts separated by ';'. For
                        // example, "A;B;;C" gives A, B and C, because empty entries are dropped.
                        // Each part is looked up and added unless it is already listed; a
                        // duplicate shows an error but the other parts are still added.
                        string[] combVaccEntries = selectedVaccination.Code.Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries);
                        if (combVaccEntries != null && combVaccEntries.Length > 0)
                        {
                            foreach (string vaccinationCode in combVaccEntries)
                            {
                                selectedVaccination = _Presenter.GetVaccinationByCode(vaccinationCode);

                                //Check if Vaccination is contained in collection
                                if (CheckVaccination(selectedVaccination))
                                {
                                    vaccinationInfos.Add(new KeyValuePair<string, string>(selectedVaccination.Code, selectedVaccination.DisplayValue));
                                }
                            }
                        }
                        break;

                    // Unknown
                    default:
                        // Other catalogue types add nothing, but the inputs below are still reset.
                        break;
                }
            }

            //Add vaccination to List
            if (vaccinationInfos != null && vaccinationInfos.Count > 0)
            {
                foreach (KeyValuePair<string,string> kvp in vaccinationInfos)
                {
                    ListViewItem item = new ListViewItem(kvp.Value);
                    item.Tag = kvp.Key;
                    listViewReasons.Items.Add(item);
                }
            }

            // After every add, the inputs are cleared and the tab stop, free-text availability and
            // mandatory check are recomputed from the list.
            textBoxReasonName.Text = String.Empty;
            comboBoxReason.SelectedIndex = -1;
            listViewReasons.TabStop = listViewReasons.Items.Count > 0;
            textBoxReasonName.Enabled = !_Presenter.CheckReasonExists("UNK");
            this.ControlValueChanged(listViewReasons, EventArgs.Empty);
        }

        /// <summary>
        /// Returns false when the presenter reports the code as already listed; it then shows an
        /// error naming the entry, clears both inputs and moves focus back to the combo.
        /// </summary>
        private bool CheckVaccination(CatalogueEntryBase vaccination)
        {
            if (_Presenter.CheckReasonExists(vaccination.Code))
            {
                MessageDialog.ShowError(this, SR.VaccinationExists + " (" + vaccination.DisplayValue + ")");
                comboBoxReason.SelectedIndex = -1;
                textBoxReasonName.Text = string.Empty;
                comboBoxReason.Select();
                return false;
            }
            else
            {
                return true;
            }

        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            // Runs only when items are selected; the designer starts the button disabled, and
            // selection changes toggle it.
            if (listViewReasons.SelectedItems.Count == 0)
            {
                return;
            }

            ListView.SelectedListViewItemCollection selectedItems = this.listViewReasons.SelectedItems;
            foreach (ListViewItem item in selectedItems)
            {
                this.listViewReasons.Items.Remove(item);
            }
            // Removing the "UNK" item re-enables the free-text box, and an emptied list leaves the
            // tab order again.
            buttonRemove.Enabled = listViewReasons.Items.Count > 0;
            listViewReasons.TabStop = listViewReasons.Items.Count > 0;
            this.textBoxReasonName.Enabled = !_Presenter.CheckReasonExists("UNK");
            this.ControlValueChanged(listViewReasons, EventArgs.Empty);
        }

        private void ListViewReasons_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove is usable only while at least one reason is selected.
            buttonRemove.Enabled = (listViewReasons.SelectedItems.Count > 0);
        }

        private void TextBoxReasonName_TextChanged(object sender, EventArgs e)
        {
            // Typing free text clears the catalogue selection, so only one source feeds Add at a
            // time.
            if (!string.IsNullOrEmpty(textBoxReasonName.Text))
            {
                comboBoxReason.SelectedIndex = -1;
                labelReasons.ForeColor = Color.Black;
            }
            else
            {
                // Emptying the box colours the reasons label red if no reason has been listed yet.
                labelReasons.ForeColor = listViewReasons.Items.Count > 0 ? Color.Black : Color.Red;
            }

            buttonAdd.Enabled = (comboBoxReason.SelectedItem != null || !String.IsNullOrEmpty(textBoxReasonName.Text));
        }

        #endregion

        #region  Dialog Events

        /// <summary>
        /// Handles the OKButtonClicked event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Exit dialog
            base.OnOkButtonClick(e);

            // Validation decides whether the dialog closes: if it fails, Cancel keeps the dialog
            // open and the presenter shows the errors.
            if (_Presenter.Validate())
            {
                // Save Vaccination
                _Presenter.SaveVaccination();
            }
            else
            {
                e.Cancel = true;

                // Check for errors
                _Presenter.ShowErrors(this);
            }
        }

        #endregion

        #region IVaccinationView members

        /// <summary>
        /// Values
        /// </summary>
        public DateTime? Date
        {
            // The editor's Value is converted with "as", so a missing or non-date value becomes
            // null.
            get { return this.dtpDate.Value as DateTime?; }
            set { this.dtpDate.Value = value; }
        }

        /// <summary>
        /// HandelsName
        /// </summary>
        public string VaccinationName
        {
            get { return this.textBoxName.Text; }
            set { this.textBoxName.Text = value; }
        }

        /// <summary>
        /// Chargennummer
        /// </summary>
        public string Number
        {
            get { return this.textBoxNumber.Text; }
            set { this.textBoxNumber.Text = value; }
        }

        /// <summary>
        /// Impfreaktion
        /// </summary>
        public string Reaction
        {
            get { return this.textBoxReaction.Text; }
            set { this.textBoxReaction.Text = value; }
        }

        /// <summary>
        /// Anmerkungen
        /// </summary>
        public string Description
        {
            get { return this.textBoxDescription.Text; }
            set { this.textBoxDescription.Text = value; }
        }

        /// <summary>
        /// Impfungen
        /// </summary>
        public List<ComboBoxItem> Vaccinations
        {
            set
            {
                // Each ComboBoxItem is shown by its Text and uses its Tag as its value.
                this.comboBoxReason.DataSource = null;
                this.comboBoxReason.DataSource = value;
                this.comboBoxReason.DisplayMember = "Text";
                this.comboBoxReason.ValueMember = "Tag";
            }
        }

        public Color DateColor
        {
            set
            {
                this.labelDate.ForeColor = value;
            }
        }

        public Color ReasonColor
        {
            set
            {
                // The free-text label shares the reasons colour, because either input can satisfy
                // the requirement.
                this.labelReasons.ForeColor = value;
                this.labelOtherReason.ForeColor = value;
            }
        }

        public Color NameColor
        {
            set
            {
                this.labelName.ForeColor = value;
            }
        }

        public void SetInitialFocus()
        {
            this.comboBoxReason.Select();
        }

        public PatientRecordEntry CreatedVaccination
        {
            get
            {
                return this._CreatedEntry;
            }
            set
            {
                this._CreatedEntry = value;
            }
        }

        public List<KeyValuePair<string, string>> SelectedReasons
        {
            get
            {
                // Each pair holds the item's code from Tag as key and its display text as value,
                // in list order.
                List<KeyValuePair<string, string>> reasons = new List<KeyValuePair<string, string>>();
                foreach (ListViewItem item in listViewReasons.Items)
                {
                    reasons.Add(new KeyValuePair<string, string>(item.Tag as string, item.Text));
                }
                return reasons;
            }
            set
            {
                // Appends to the list without clearing any items already in it.
                foreach (KeyValuePair<string, string> kvp in value)
                {
                    ListViewItem item = new ListViewItem(kvp.Value);
                    item.Tag = kvp.Key;
                    listViewReasons.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Gets the view
        /// </summary>
        public Control View
        {
            // The dialog itself serves as the control the interface exposes.
            get { return this; }
        }

        #endregion
    }
}
