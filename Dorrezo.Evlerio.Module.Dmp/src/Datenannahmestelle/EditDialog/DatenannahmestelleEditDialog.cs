/*
 * The form is the view half of a presenter pair: the constructor hands itself to the presenter,
 * and the presenter's work then runs through the members below. A bound object's current-item
 * changes trigger the presenter's validation. The presenter reports each field's verdict by
 * setting an *IsValid property, which colours that field's label red or normal, and sets IsValid,
 * which enables or disables OK. OK pushes the bound values, asks the presenter to save and closes
 * the form.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.EditDialog
{
    public partial class DatenannahmestelleEditDialog : Form, IDatenannahmestelleEditView
    {
        DatenannahmestelleEditPresenter _Presenter;

        /// <summary>
        /// InitializeComponent runs before the presenter receives the view, so every control and
        /// the binding source already exist when the presenter first reaches them through View.
        /// </summary>
        public DatenannahmestelleEditDialog(DatenannahmestelleEditPresenter presenter)
        {
            InitializeComponent();
            _Presenter = presenter;
            _Presenter.View = this;
        }

        #region Methoden

        /// <summary>
        /// Validity is not stored anywhere else; the label's colour is the state. This test matches
        /// only the exact Color.Red that SetLabelForeColor writes, so any other code that recolours
        /// a label changes what the getters report.
        /// </summary>
        private bool IsLabelForeColorRed(Label label)
        {
            return label.ForeColor == System.Drawing.Color.Red;
        }

        /// <summary>
        /// Runs only from the OK button's Click. Because IsValid disables that button, the
        /// presenter's last overall verdict decides whether a save can start here.
        /// </summary>
        private void OnOKButtonClicked(Object sender, EventArgs e)
        {
            // _DantenannahmestelleSource ist an das Datenobjekt gebunden
            // beim Abschließen des Dialogs muss auch das Objekt an den Presenter
            // bzw. Datenspeicher weitergereicht werden
            _DantenannahmestelleSource.ResumeBinding();
  
            _Presenter.SaveDatenannahmestelle();

            Close();
        }

        /// <summary>
        /// A valid field gets the form's own ForeColor back rather than a fixed colour, so clearing
        /// an error restores whatever text colour the form uses.
        /// </summary>
        private void SetLabelForeColor(Label label, bool isValid)
        {
            label.ForeColor = (isValid) ? this.ForeColor : System.Drawing.Color.Red;
        }

        #endregion

        #region IDatenannahmestelleView Members

        public bool OrganisationIKIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelOraganisationIK); }
            set { this.SetLabelForeColor(_LabelOraganisationIK, value); }
        }

        public bool NameIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelName); }
            set { this.SetLabelForeColor(_LabelName, value); }
        }

        public bool StreetIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelStreet); }
            set { this.SetLabelForeColor(_LabelStreet, value); }
        }

        /// <summary>
        /// Street and house number share one label, so this property and StreetIsValid read and
        /// write the same state; whichever is set last decides the colour. ZipCode/City and the two
        /// title properties pair up the same way.
        /// </summary>
        public bool HouseNummerIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelStreet); }
            set { this.SetLabelForeColor(_LabelStreet, value); }
        }

        public bool ZipCodeIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelZipCodeCity); }
            set { this.SetLabelForeColor(_LabelZipCodeCity, value); }
        }

        public bool CityIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelZipCodeCity); }
            set { this.SetLabelForeColor(_LabelZipCodeCity, value); }
        }

        public bool POBIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelPOB); }
            set { this.SetLabelForeColor(_LabelPOB, value); }
        }

        public bool FederalStateIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelFederalState); }
            set { this.SetLabelForeColor(_LabelFederalState, value); }
        }

        public bool StateIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelState); }
            set { this.SetLabelForeColor(_LabelState, value); }
        }

        public bool AdditionalAddressInfoIsValid
        {
            get { return !this.IsLabelForeColorRed(_labelAdditionalAddressInfo); }
            set { this.SetLabelForeColor(_labelAdditionalAddressInfo, value); }
        }

        public bool ContactPersonNameIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelContactPersonName); }
            set { this.SetLabelForeColor(_LabelContactPersonName, value); }
        }

        public bool ContactPersonFirstNameIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelContactPersonFirstName); }
            set { this.SetLabelForeColor(_LabelContactPersonFirstName, value); }
        }

        public bool ContactPersonAdditionalNameIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelContactPersonAdditionalName); }
            set { this.SetLabelForeColor(_LabelContactPersonAdditionalName, value); }
        }

        public bool ContactPersonTitleIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelTitle); }
            set { this.SetLabelForeColor(_LabelTitle, value); }
        }

        public bool ContactPersonAdditionalTitleIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelTitle); }
            set { this.SetLabelForeColor(_LabelTitle, value); }
        }

        public bool PhoneNummerIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelPhone); }
            set { this.SetLabelForeColor(_LabelPhone, value); }
        }

        public bool MobilePhoneNummerIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelMobilePhone); }
            set { this.SetLabelForeColor(_LabelMobilePhone, value); }
        }

        public bool EMailAddressIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelMailAddress); }
            set { this.SetLabelForeColor(_LabelMailAddress, value); }
        }

        public bool HomePageIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelHomepage); }
            set { this.SetLabelForeColor(_LabelHomepage, value); }
        }

        public bool FTPServerIsValid
        {
            get { return !this.IsLabelForeColorRed(_LabelFTPServer); }
            set { this.SetLabelForeColor(_LabelFTPServer, value); }
        }

        /// <summary>
        /// The three selection lists are handed straight through to their controls, so the
        /// presenter reads and replaces the controls' own item collections.
        /// </summary>
        public DatenannahmestelleSelectionDataList KVs
        {
            get { return _KVControl.Items; }
            set { _KVControl.Items = value; }
        }

        public DatenannahmestelleSelectionDataList KTs
        {
            get { return _KTControl.Items; }
            set { _KTControl.Items = value; }
        }

        public DatenannahmestelleSelectionDataList DMPs
        {
            get { return _DMPControl.Items; }
            set { _DMPControl.Items = value; }
        }

        /// <summary>
        /// Overall validity is kept as the OK button's Enabled flag; setting false greys out OK,
        /// while Cancel stays available.
        /// </summary>
        public bool IsValid
        {
            get { return _OKButton.Enabled; }
            set { _OKButton.Enabled = value; }
        }


        /// <summary>
        /// Read-only: validity of the selection lists is decided inside each selection control, not
        /// set by the presenter.
        /// </summary>
        public bool KVsIsValid
        {
            get { return _KVControl.IsValid; }
        }

        public bool KtsIsValid
        {
            get { return _KTControl.IsValid; }
        }

        public bool DMPsIsValid
        {
            get { return _DMPControl.IsValid; }
        }

        /// <summary>
        /// Replacing the DataSource swaps the design-time type for the live object, so every bound
        /// TextBox now reads and writes that instance. ResetBindings(false) makes the controls
        /// reread the values and signals that the property layout is unchanged.
        /// </summary>
        public void BindDatenannahmestellenSource(DmpDatenannahmestelle datenannahmestelle)
        {
            _DantenannahmestelleSource.DataSource = datenannahmestelle;
            _DantenannahmestelleSource.ResetBindings(false);
        }

        #endregion

        /// <summary>
        /// The text boxes push their values into the object when they validate, typically on
        /// leaving a field. The resulting item change re-runs the presenter's validation, so label
        /// colours and the OK button follow each edit.
        /// </summary>
        private void _DantenannahmestelleSourceCurrentItemChanged(object sender, System.EventArgs e)
        {
            _Presenter.ValidateDatenannahmestelle();
        }
    }
}
