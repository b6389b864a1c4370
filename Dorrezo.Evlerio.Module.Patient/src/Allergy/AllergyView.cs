/*
 * Dialog for entering or editing one allergy: a date, an allergy picked from the catalogue or
 * typed freely, and a description. It implements IAllergyView as a thin set of properties over its
 * controls and leaves loading, validation and saving to an AllergyPresenter it creates. Changes to
 * the date and allergy fields trigger the presenter's mandatory-field colouring, and the OK button
 * runs validation before saving. The saved patient record entry is stored in CreatedEntry for the
 * caller to read after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Allergy;
using Dorrezo.Evlerio.Client.Dialogs;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Module.Patient.Allergy
{
    public partial class AllergyView : DialogBase, IAllergyView
    {
        #region Members

        private AllergyPresenter _Presenter;
        /// <summary>
        /// Set by the presenter after a save; null until then.
        /// </summary>
        private Beo.Phr.PatientRecordEntry _CreatedEntry;

        #endregion

        #region Ctor, Dispose

        /// <summary>
        /// Initializes a new instance of the <see cref="AllergyView"/> class.
        /// </summary>
        /// <param name="date">The date.</param>
        public AllergyView(DateTime date)
        {
            this.InitializeComponent();

            this._Presenter = new AllergyPresenter(this);
            // The presenter fills the combo, sets the date and focuses the allergy field.
            this._Presenter.Initialize(date);

            // Runs the mandatory check on the allergy combo once, so its label starts red while
            // nothing is chosen.
            this.ControlValueChanged(this.comboBoxAllergies, EventArgs.Empty);
        }

        /// <summary>
        /// Chains to the date constructor so the catalogue is loaded before the presenter tries to
        /// match the stored allergy name.
        /// </summary>
        public AllergyView(Beo.Allergy.Allergy allergy):
            this(allergy.Date)
        {
            this._Presenter.InitilizeAllergyForUpdate(allergy);
        }

        #endregion

        #region Private Methods

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
            // On invalid input the event is cancelled and the messages are shown; on valid input
            // the allergy is saved.
            if (this._Presenter.Validate() == true)
            {
                this._Presenter.SaveAllergy();
            }
            else
            {
                e.Cancel = true;
                this._Presenter.ShowErrors(this);
            }
        }

        /// <summary>
        /// Hooked to the date editor's value changes and to the combo's text and value changes.
        /// </summary>
        private void ControlValueChanged(object sender, EventArgs e)
        {
            this._Presenter.CheckMandatoryField(sender);
        }

        #endregion

        #region IAllergyView

        public DateTime? Date
        {
            get
            {
                // Gives null when the editor does not hold a DateTime, which validation reports as
                // a missing date.
                return this.dtpDate.Value as DateTime?;
            }
            set
            {                               
                this.dtpDate.Value = value.Value;
            }
        }

        public ComboBoxItem SelectedAllergy
        {
            get
            {
                // standard selction 

                if (this.comboBoxAllergies.SelectedItem != null)
                {
                    // A selected item's ListObject is the ComboBoxItem bound through Allergies, so
                    // its tag is the catalogue entry.
                    return this.comboBoxAllergies.SelectedItem.ListObject as ComboBoxItem;
                }
                // free text
                else if (!string.IsNullOrEmpty(this.comboBoxAllergies.Text))
                {
                    // Typed text that matches no item yields an item without a tag, which the
                    // presenter saves without a code.
                    return new ComboBoxItem(this.comboBoxAllergies.Text, null);
                }                

                return null;
            }
            set
            {
                // search the items

                Infragistics.Win.ValueListItem selectedItem = null;

                // Picks the first item whose display text equals the given text; with no match the
                // selection is left as it is.
                foreach (var item in this.comboBoxAllergies.Items)
                {
                    if (item.DisplayText.Equals(value.Text))
                    {
                        selectedItem = item;
                        break;
                    }
                }

                // if exist then select the item

                if (selectedItem != null)
                {
                    this.comboBoxAllergies.SelectedItem = selectedItem;
                }
            }
        }

        public string Description
        {
            get
            {
                return this.textBoxDescription.Text;
            }
            set
            {
                this.textBoxDescription.Text = value;
            }
        }

        public System.Collections.Generic.List<ComboBoxItem> Allergies
        {
            get
            {
                return this.comboBoxAllergies.DataSource as System.Collections.Generic.List<ComboBoxItem>;
            }
            set
            {
                // Clears the previous binding, then binds the list so items show Text and carry
                // Tag as value.
                this.comboBoxAllergies.DataSource = null;
                this.comboBoxAllergies.DataSource = value;
                this.comboBoxAllergies.DisplayMember = "Text";
                this.comboBoxAllergies.ValueMember = "Tag";
            }
        }

        public Color DateColor
        {
            set
            {
                this.labelDate.ForeColor = value;
            }
        }

        public Color AllergyColor
        {
            set
            {
                this.labelAllergies.ForeColor = value;
            }
        }

        public void SetInitialFocus()
        {
            // Puts the focus on the allergy combo.
            this.comboBoxAllergies.Select();
        }

        public Beo.Phr.PatientRecordEntry CreatedEntry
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

        public string AllergyName
        {
            set
            {
                this.comboBoxAllergies.Text = value;
            }
        }

        #endregion

        #region IView Members

        public Control View
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="T:System.Windows.Forms.Control"></see> is reclaimed by garbage collection.
        /// </summary>
        /// <param name="disposing">True if the control is managed.</param> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion        
    }
}
