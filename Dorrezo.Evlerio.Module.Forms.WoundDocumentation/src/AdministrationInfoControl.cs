/*
 * Shows a wound documentation's administrative data, patient details and family doctor in text
 * boxes bound to a WoundDoc, plus a date editor for the documentation date. The doctor number is
 * filled twice: first from the user management service's selected cost center, then from the
 * documentation's own cost center when one is found, so the latter wins. InsertArztNumber picks
 * the number's source from the cost center's billing flags. The date binding never writes back, so
 * OnDTPValueChanged copies edits into the document and marks the container dirty only for
 * interactive changes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using Dorrezo.Evlerio.Client.Services;

using Dorrezo.Common;

using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Client.UI;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;


namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    internal partial class AdministrationInfoControl : UserControl
    {
        //Fields 
        private WoundDoc _Documentation;
        /// <summary>
        /// Set in CustomInitialization; if ServiceManager returns no service, no selected cost
        /// center is applied.
        /// </summary>
        private IUserManagementService _UMService;
        /// <summary>
        /// Assigned last in the constructor; OnDTPValueChanged calls SetDocumentDirty on it.
        /// </summary>
        WoundDocumentationControl _ContainerControl;

        public AdministrationInfoControl(WoundDoc doc, WoundDocumentationControl containerControl)
        {
            // The following valiadtions need to be done for all of the parameters
            // which are then used within the module.
            Guard.ArgumentNotNull(doc, "doc");
            Guard.ArgumentNotNull(containerControl, "containerControl");

            InitializeComponent();

            _Documentation = doc;
            
            this.mtbPatientBirthdate.Culture = CultureInfo.InvariantCulture; //Das liegt am Datumsformat in den Kommandozeilenparamatern. teclEntf würde mit der aktuellen currentcultur ein falsches Anzeigeformat für das Datum erhalten

            // Order matters: CustomInitialization sets tbDoctorNumber from the selected cost
            // center, and CreateDataBindings may then overwrite it with the documentation's cost
            // center.
            this.CustomInitialization();
            this.CreateDataBindings();

            // ReferenceID auf Container-Control
            _ContainerControl = containerControl;
        }

        private void CreateDataBindings()
        {
            //Datum
            this.dtpDocDate.DataBindings.Add("Value", _Documentation, "DocumentationDate");
            // Never stops the editor from pushing values into DocumentationDate itself;
            // OnDTPValueChanged does that write-back by hand.
            this.dtpDocDate.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;
            
            //Dokumentationsnummer
            this.tbProtocolNumber.DataBindings.Add("Text", _Documentation, "ProtocolNr");

            //Dokumentierender Arzt
            this.tbDocumentingDoctor.DataBindings.Add("Text", _Documentation, "DocumentingDoctor");

            //Arztnummer from CareProvider
            if (_Documentation.CostCenterId.HasValue)
            {
                // If no cost center is found for the id, the number set from the selected cost
                // center in CustomInitialization stays.
                CostCenter costCenter = CostCenter.FindByID(_Documentation.CostCenterId.Value);
                if (costCenter != null)
                {
                    this.InsertArztNumber(costCenter);
                }
            }

            //Nachname
            this.tbPatientSurname.DataBindings.Add("Text", _Documentation, "PatientName");
            //Vorname
            this.tbForeName.DataBindings.Add("Text", _Documentation, "PatientFirstName");
            //Versichertennummer
            this.tbPatientInsuranceNr.DataBindings.Add("Text", _Documentation, "PatientInsuranceNumber");
            //Alter
            this.tbPatientAge.DataBindings.Add("Text", _Documentation, "PatientAge");
            //Vereinsnummer
            this.tbPatientClubNr.DataBindings.Add("Text", _Documentation, "PatientClubNr");
            //Strasse Hausnummer, PLZ und Ort (Addresse)
            this.tbPatientStreetNumber.DataBindings.Add("Text", _Documentation, "PatientStreetNr");
            //gebDatum
            if (!string.IsNullOrEmpty(_Documentation.PatientBirthdate))
                mtbPatientBirthdate.DataBindings.Add("Text", _Documentation, "PatientBirthdate");
            //Domicile
            this.tbPatientDomicile.DataBindings.Add("Text", _Documentation, "PatientDomicile");
            //Telefon
            this.tbPatientTelefon.DataBindings.Add("Text", _Documentation, "Patient.DefaultPhoneNumber");
            //Gender
            this.tbPatientGender.DataBindings.Add("Text", _Documentation, "PatientGender");
            //Hausarzt
            this.tbFdName.DataBindings.Add("Text", _Documentation, "FamilyDoctorName");
            //Hausat Telefon
            this.tbFdTelefon.DataBindings.Add("Text", _Documentation, "FamilyDoctorTelefon");
        }

        private void CustomInitialization()
        {
            _UMService = ServiceManager.GetService<IUserManagementService>();
            if (_UMService != null)
            {
                CostCenterBase currentCostCenter = _UMService.GetSelectedCostCenter();
                this.InsertArztNumber(currentCostCenter);
            }
        }

        /// <summary>
        /// Returns the first of the current doctor's care provider numbers, or an empty string when
        /// the list is null or empty; any further numbers are ignored.
        /// </summary>
        private String GetDoctorNumberFromCareProvider()
        {
            if (_Documentation.CurrentDoctor.CareProviderNumbers.Items != null
                && _Documentation.CurrentDoctor.CareProviderNumbers.Items.Count > 0)
            {
                return _Documentation.CurrentDoctor.CareProviderNumbers.Items[0];
            }
            else
            {
                return String.Empty;
            } 
        }

        /// <summary>
        /// Statutory-only centers give the care provider number and private-only centers give
        /// IKAbrechnungsnummer. Mixed centers decide by the patient's insurance type: Private gives
        /// IKAbrechnungsnummer, Statutory the care provider number. With neither flag set, or
        /// another insurance type, the text box keeps its previous value.
        /// </summary>
        private void InsertArztNumber(CostCenterBase currentCostCenter)
        {
            if (currentCostCenter.AbrechnungsArtGesetzlich && !currentCostCenter.AbrechnungsArtPrivat)
            {
                //if currentCostCenter is "gesetzlich" load from CareProvider
                this.tbDoctorNumber.Text = this.GetDoctorNumberFromCareProvider();
            }
            else if (currentCostCenter.AbrechnungsArtGesetzlich && currentCostCenter.AbrechnungsArtPrivat)
            {
                //if currentCostCenter is "gesetzlisch" + "privat"
                if (_Documentation.Patient.KVK.InsuranceType == InsuranceTypes.Private)
                {
                    //if patient is privat load from costcenter
                    this.tbDoctorNumber.Text = currentCostCenter.IKAbrechnungsnummer;
                }
                else if (_Documentation.Patient.KVK.InsuranceType == InsuranceTypes.Statutory)
                {
                    //if patient is gesetzlich load from CareProvider
                    this.tbDoctorNumber.Text = this.GetDoctorNumberFromCareProvider();
                }
            }
            else if(!currentCostCenter.AbrechnungsArtGesetzlich && currentCostCenter.AbrechnungsArtPrivat)
            {
                //if currentCostCenter is "privat"
                this.tbDoctorNumber.Text = currentCostCenter.IKAbrechnungsnummer;
            }
        }

        #region Eventhandler
        /// <summary>
        /// A cleared editor (null) is reset to the stored date, so the document keeps a date; any
        /// other value is copied into DocumentationDate.
        /// </summary>
        private void OnDTPValueChanged(object sender, EventArgs e)
        {
            // Das Datum wird im Document gespeichert 
            //-> Anpassung hier vorgenommen, da es in den KV Verträgen enthalten ist.
            if (dtpDocDate.Value == null)
            {
                dtpDocDate.Value = _Documentation.DocumentationDate;
            }
            else
            {
                _Documentation.DocumentationDate = (DateTime)this.dtpDocDate.Value;
            }
            #region Document markieren damit beim Schliessen gespeichert wird
            // Nur bei direkter Eigabe (keine automatische Speicherung wie beim Aufruf des DatvesrufDialogs)
            UltraDateTimeEditor dtp = sender as UltraDateTimeEditor;
            // Only changes made while the drop-down is open or the editor is in edit mode mark the
            // document dirty, so programmatic assignments outside user editing do not.
            if(dtp != null)
                if (dtp.DateTimeEditor.IsDroppedDown || dtp.DateTimeEditor.IsInEditMode)
                    _ContainerControl.SetDocumentDirty();
            #endregion
        }
        #endregion

        #region ReadOnly
        /// <summary>
        /// Styles are applied before base.OnLoad, so Load event handlers already see the text boxes
        /// read-only.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ApplyStyles(this.Controls);
            base.OnLoad(e);
        }

        /// <summary>
        /// Recurses through the control tree, so text boxes inside the group boxes are reached;
        /// every TextBoxBase, including the masked birthdate box, is made read-only, while the date
        /// editor is not a TextBoxBase and is left alone here.
        /// </summary>
        private void ApplyStyles(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                TextBoxBase box = control as TextBoxBase;
                if (box != null)
                {
                    ApplicationAppearance.SetTextBoxReadOnly(box, true);
                }
                if (control.HasChildren == true)
                {
                    ApplyStyles(control.Controls);
                }
            }
        }
        #endregion
    }
}
