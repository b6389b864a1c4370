/*
 * Edits one PrivatSchein record of the Privat, IGel or Kostenerstattung type for one patient
 * inside a WinForms user control. For a new record, Patient must be set before Schein. The Schein
 * setter snapshots the record as XML, fills defaults for unsaved records, binds most fields
 * two-way to the controls and loads the record's variant invoice recipient. While the constructor
 * and that setter run, the shared _Initializing flag keeps change handlers from prompting or
 * resetting factors. SaveSchein writes the unbound fields back, saves the card through the
 * embedded KvkDataControl, inserts or updates the record through the schein management service and
 * then stores the recipient. UndoScheinChanges copies the snapshot back onto the bound instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Infragistics.Win.UltraWinEditors;
using System.Linq;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Hidden from the designer toolbox. One instance edits one record at a time. The fields below
    /// hold that record, its XML snapshot, the patient, lazily resolved services and the recipient
    /// shown in the recipient box.
    /// </summary>
    [ToolboxItem(false)]
    public class ScheinPrivatEditControl : UserControl
    {
        #region Member variables

        /// <summary>
        /// The record being edited. The controls are bound to this instance, so the bindings,
        /// UndoScheinChanges and SaveSchein all change it in place.
        /// </summary>
        private PrivatSchein _Schein = null;
        /// <summary>
        /// Deserialized copy of _UnchangedScheinData, built on the first read of UnchangedSchein
        /// and reset to null whenever a new record is set.
        /// </summary>
        private PrivatSchein _UnchangedSchein;
        /// <summary>
        /// XML snapshot of the record as handed to the Schein setter. UnchangedSchein and
        /// UndoScheinChanges both rebuild the original values from it.
        /// </summary>
        private string _UnchangedScheinData = null;
        /// <summary>
        /// Patient of the record. The Schein setter reads its accounting information, its card and
        /// its earlier records, and SaveSchein takes its PatientID for new records.
        /// </summary>
        private Patient _Patient = null;
        /// <summary>
        /// Service fields start null and are filled on first use by SmService, PmService and
        /// UmService.
        /// </summary>
        private IScheinManagementService _SmService = null;
        private IPatientManagementService _PmService = null;
        private IUserManagementService _UmService = null;
        /// <summary>
        /// The four fixed VAT entries created in the constructor. CbMwstSatz_Leave rebuilds the
        /// combo list from them, and they are passed to cbMwstSatz as ExcludedValues.
        /// </summary>
        private List<ComboBoxItem> _PreDefinedMwstItems = null;
        /// <summary>
        /// Backing field of the VariantInvoiceRecipient property, whose setter also refreshes the
        /// recipient text box and checkbox.
        /// </summary>
        private VariantInvoiceRecipient _VariantInvoiceRecipient = null;
        /// <summary>
        /// True while the constructor or the Schein setter fills controls. While it is set,
        /// RechnungsStellungCheckedChanged skips its prompt and cbVertragsart_SelectedValueChanged
        /// skips its factor reset.
        /// </summary>
        private bool _Initializing = false;

        #endregion

        #region Public Properties

        /// <summary>gets the name of the actual control representing the type of schein</summary>
        public string ScheinName
        {
            // Maps the three known record types to their display text. With no record, or with any
            // other type, the generic private text is returned.
            get
            {
                if (_Schein != null)
                {
                    switch (_Schein.ScheinType)
                    {
                        case ScheinType.Privat: return ContainerTools.GetDisplayText(ScheinType.Privat);
                        case ScheinType.IGel: return ContainerTools.GetDisplayText(ScheinType.IGel);
                        case ScheinType.Kostenerstattung: return ContainerTools.GetDisplayText(ScheinType.Kostenerstattung);
                    }
                }

                return SR.Private;
            }
        }

        /// <summary>Returns or sets the Schein for this control</summary>
        public PrivatSchein Schein
        {
            get { return _Schein; }
            // A null value is stored, and the setter returns at once, leaving bindings, controls
            // and snapshot as they were. Otherwise the steps run in this order: snapshot, unbind,
            // defaults for a new record, VAT combo, bindings, layout, recipient, enabled state.
            set
            {
                _Schein = value;
                if (_Schein == null)
                {
                    return;
                }

                //Suppress events of the controls
                _Initializing = true;

                // The snapshot is taken before the defaults for a new record are applied, so
                // UndoScheinChanges and UnchangedSchein return the record as it was handed in,
                // without those defaults. Clearing _UnchangedSchein makes UnchangedSchein
                // deserialize the new snapshot on its next read.
                _UnchangedScheinData = ContainerTools.SerializeObjectToXml(_Schein);
                _UnchangedSchein = null;

                // Remove databindings to actual Schein object
                RemoveScheinDataBindings(this);

                // New Schein
                if (_Schein.ScheinId <= 0)
                {
                    // A ScheinId of zero or below marks a record that is not yet stored. It gets
                    // the current time as creation date and fixed defaults for the coded fields.
                    // The service computes FK4101 from the current date.
                    _Schein.CreationDate = DateTime.Now;
                    _Schein.FK4101 = SmService.GetFK4101Value(DateTime.Now);
                    _Schein.FK4106 = Ktab.PrivatVersichert;
                    _Schein.FK4121 = GebuehrenOrdnung.GOAE;
                    _Schein.FK4122 = AbrechnungsGebiet.Regelgebiet;
                    _Schein.FK4123 = PersonenKreis.Beamte;
                    _Schein.FK4202 = false;
                    // A new record needs Patient to be set before Schein, otherwise _Patient is
                    // null here.
                    _Schein.AccountingInformation = _Patient.PrivateAccountingInformation;

                    // The patient's insurance card drives the contract type and the factors. A
                    // null card is handled by the else branch below.
                    KVK kvk = _Patient.GetKvk();
                    if (kvk != null)
                    {
                        VertragsartPrivat vp = VertragsartPrivat.Privat;
                        if (kvk.KVName != null)
                        {
                            // The contract type is derived from substrings of the insurer name,
                            // matched case-sensitively; a null name or no match keeps Privat.
                            if (kvk.KVName.Contains("Postbeamten")) vp = VertragsartPrivat.PostB;
                            else if (kvk.KVName.Contains("bahnbeamten")) vp = VertragsartPrivat.KVB;
                            else vp = VertragsartPrivat.Privat;
                        }
                        // vp here is only Privat, DBen or BBen, all of which map to a non-null
                        // factor set.
                        Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae.SteigerungsFaktor sf = GetSteigerungsFaktor(vp);
                        // The starting factors are the MinVal of each group in the factor set for
                        // the derived contract type.
                        double saerzt = sf.MedizinischeLeistung.MinVal;
                        double stech = sf.TechnischeLeistung.MinVal;
                        double slabor = sf.LaborLeistung.MinVal;
                        
                        // Read additional properties from last schein of the patient (#334)
                        List<Schein> scheine = SmService.GetScheineByPatientID(_Patient.PatientID, false, ScheinDataToLoad.All);
                        if (scheine != null && scheine.Count > 0)
                        {
                            // Deleted records are dropped, and only records of type Privat are
                            // collected, keyed by CreationDate.
                            scheine.RemoveAll(p => p.Deleted);
                            SortedList<DateTime, PrivatSchein> listPrivatScheine = new SortedList<DateTime, PrivatSchein>();
                            foreach (Schein schein in scheine.FindAll(p => p.ScheinType == ScheinType.Privat && !p.Deleted))
                            {
                                if (!listPrivatScheine.ContainsKey(schein.CreationDate)) listPrivatScheine.Add(schein.CreationDate, schein as PrivatSchein);
                            }

                            if (listPrivatScheine != null && listPrivatScheine.Count > 0)
                            {
                                // The SortedList is ascending by CreationDate, so the last key is
                                // the newest Privat record. Among records with equal CreationDate,
                                // only the first one met is kept.
                                PrivatSchein psch = listPrivatScheine[listPrivatScheine.Keys[listPrivatScheine.Count -1]];
                                // The user is asked only when the contract type or one of the
                                // three factors differs. The comparison is exact, and the default
                                // answer is No.
                                if (psch.Vertragsart != vp || psch.SteigerungsfaktorAerztlich != saerzt || psch.SteigerungsfaktorTechnisch != stech
                                    || psch.SteigerungsfaktorLabor != slabor)
                                {
                                    // The prompt lists the previous record's contract type and its
                                    // three factors with two decimals in the current culture. For
                                    // example, 2.3 shows as 2.30 or 2,30.
                                    string message = "Vertragsart: " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(psch.Vertragsart);
                                    message += Environment.NewLine + "Steigerungsfaktor Ärztlich: " + psch.SteigerungsfaktorAerztlich.ToString("0.00");
                                    message += Environment.NewLine + "Steigerungsfaktor Technisch: " + psch.SteigerungsfaktorTechnisch.ToString("0.00");
                                    message += Environment.NewLine + "Steigerungsfaktor Labor: " + psch.SteigerungsfaktorLabor.ToString("0.00");
                                    DialogResult res = MessageDialog.YesNo(this, "Soll die Vertragsart sowie die Steigerungsfaktoren aus dem letzten Privatschein übernommen werden?" + Environment.NewLine + message, MessageBoxDefaultButton.Button2);
                                    if (res == DialogResult.Yes)
                                    {
                                        // On Yes, the previous record's contract type and factors
                                        // replace the derived ones. On No, the card-based values
                                        // stay.
                                        vp = psch.Vertragsart;
                                        saerzt = psch.SteigerungsfaktorAerztlich;
                                        stech = psch.SteigerungsfaktorTechnisch;
                                        slabor = psch.SteigerungsfaktorLabor;
                                    }
                                }
                            }
                        }

                        // Whichever values won are written into the record before the bindings
                        // below read them.
                        _Schein.Vertragsart = vp;
                        _Schein.SteigerungsfaktorAerztlich = saerzt;
                        _Schein.SteigerungsfaktorTechnisch = stech;
                        _Schein.SteigerungsfaktorLabor = slabor;
                    }
                    else
                    {
                        // Without a card the contract type is left unchanged and all factors are
                        // 1.
                        _Schein.SteigerungsfaktorAerztlich = 1;
                        _Schein.SteigerungsfaktorTechnisch = 1;
                        _Schein.SteigerungsfaktorLabor = 1;
                    }
                }

                // Set Mwst. Prozent
                ComboBoxItem item = new ComboBoxItem(string.Format("{0:F2} %", _Schein.MwstSatz), _Schein.MwstSatz);

                // The list is the BindingList assigned by the constructor, possibly extended
                // earlier by this setter or rebuilt by CbMwstSatz_Leave.
                BindingList<ComboBoxItem> newBindingList = cbMwstSatz.DataSource as BindingList<ComboBoxItem>;
                bool foundItem = false;
                foreach (var cbItem in newBindingList)
                {
                    if (((ComboBoxItem)cbItem).Tag.Equals(item.Tag))
                    {
                        foundItem = true;
                        // The list's own instance replaces the new item, so IndexOf below finds it
                        // even if ComboBoxItem compares by reference. Tags are boxed floats, so
                        // Equals compares value and type.
                        item = cbItem;
                        break;
                    }
                }
                if (!foundItem)
                {
                    // A rate outside the predefined list is appended so the combo can still show
                    // the stored value.
                    newBindingList.Add(item);
                    cbMwstSatz.DataSource = newBindingList;
                }
                // The matching or appended entry is selected through its index in Items, so the
                // combo shows the record's rate. For example, a rate of 19 selects the predefined
                // 19 % entry instead of adding a second one.
                cbMwstSatz.SelectedItem = cbMwstSatz.Items[cbMwstSatz.Items.IndexOf(item)];

                // The creation date goes into the card control. SaveSchein later reads it back
                // from there as the record's creation date.
                kvkDataControl.ScheinCreationDate = _Schein.CreationDate;
                // The billing radio buttons are set by hand, not bound. Each change raises
                // RechnungsStellungCheckedChanged, which writes RechnungsStellung back into the
                // record but does not prompt while _Initializing is true.
                rbPVS.Checked = _Schein.RechnungsStellung == RechnungsStellung.Abdruck_und_DTA;
                rbRechnung.Checked = _Schein.RechnungsStellung == RechnungsStellung.Rechnung;
                // This checkbox is not bound either; SaveSchein copies its state back into
                // LaboratoryAccounting.
                cbLaboratoryAccounting.Checked = _Schein.LaboratoryAccounting;

                // Requires cbCareProvider to hold a value; the constructor fills it with the
                // selected cost center only.
                if(_Schein.SurgeryId < 1)
                    _Schein.SurgeryId = (long)cbCareProvider.SelectedValue;
                // ReadValue pushes the record's value into the control at once.
                // PreselectFirstComboBoxItem then selects the first entry when nothing matched,
                // which goes back into the record through the binding.
                cbCareProvider.DataBindings.Add("SelectedValue", _Schein, "SurgeryId", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                PreselectFirstComboBoxItem(cbCareProvider);

                // Ostabschlag is bound to the two true/false items set in the constructor.
                // PreselectFirstComboBoxItem enables a combo only when it lists more than one
                // entry.
                cbOstabschlag.DataBindings.Add("SelectedValue", _Schein, "Ostabschlag", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                PreselectFirstComboBoxItem(cbOstabschlag);
                // The contract type is not data-bound and is set here while _Initializing is true,
                // so cbVertragsart_SelectedValueChanged does not overwrite the factors chosen
                // above with the MinVal defaults.
                cbVertragsart.SelectedValue = _Schein.Vertragsart;
                // The "F6" format matches the editors' "0.000000" display and {double:2.6} mask;
                // the editors accept 0 to 100.
                tbSFAerztlich.DataBindings.Add("Text", _Schein, "SteigerungsfaktorAerztlich", true, DataSourceUpdateMode.OnPropertyChanged, null, "F6").ReadValue();
                tbSFTechnisch.DataBindings.Add("Text", _Schein, "SteigerungsfaktorTechnisch", true, DataSourceUpdateMode.OnPropertyChanged, null, "F6").ReadValue();
                tbSFLabor.DataBindings.Add("Text", _Schein, "SteigerungsfaktorLabor", true, DataSourceUpdateMode.OnPropertyChanged, null, "F6").ReadValue();
                // The text and deduction codes, stay dates, stay days and class are bound the same
                // way. A change of the text code raises CbTextKennzeichen_SelectedIndexChanged,
                // which shows or hides the inpatient group.
                cbTextKennzeichen.DataBindings.Add("SelectedValue", _Schein, "Textkennzeichen", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                PreselectFirstComboBoxItem(cbTextKennzeichen);
                cbAbzugKennzeichen.DataBindings.Add("SelectedValue", _Schein, "Abzugskennzeichen", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                PreselectFirstComboBoxItem(cbAbzugKennzeichen);
                dteAufnahme.DataBindings.Add("Value", _Schein, "AufnahmeDatum", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                dteEntlassung.DataBindings.Add("Value", _Schein, "EntlassungsDatum", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbAufenthaltstage.DataBindings.Add("Text", _Schein, "Aufenthaltstage", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                cbKlasse.DataBindings.Add("SelectedValue", _Schein, "Klasse", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                PreselectFirstComboBoxItem(cbKlasse);

                // CheckBoxPostpone_CheckedChanged keeps the postponed date editor enabled only
                // while Postpone is checked.
                checkBoxPostpone.DataBindings.Add("Checked", _Schein, "Postpone", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                dtePostponedDate.DataBindings.Add("Value", _Schein, "PostponedDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                tbAccountingInformation.DataBindings.Add("Text", _Schein, "AccountingInformation", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                // The card control gets the record after all bindings are in place.
                kvkDataControl.Schein = _Schein;

                // These layout moves are not reverted by this setter, so the instance keeps them
                // if it is later given a Privat record.
                if (_Schein.ScheinType == ScheinType.IGel || _Schein.ScheinType == ScheinType.Kostenerstattung)
                {
                    // IGel & Kostenersstattung <=> Vertragsart = Privat
                    cbVertragsart.Visible = false;
                    labelVertragsart.Visible = false;
                    // The recipient checkbox and text box move up into the row of the hidden
                    // contract type, and the deduction code takes the place of the hidden text
                    // code.
                    checkBoxVarInvoiceRecipient.Location = labelVertragsart.Location;
                    tbVarInvoiceRecipient.Location = new System.Drawing.Point(tbVarInvoiceRecipient.Location.X, cbVertragsart.Location.Y);
                    cbTextKennzeichen.Visible = false;
                    labelTextKennzeichen.Visible = false;
                    cbAbzugKennzeichen.Location = cbTextKennzeichen.Location;
                    labelAbzugKennzeichen.Location = labelTextKennzeichen.Location;
                    // The properties group shrinks to the height of the factor group, since one of
                    // its rows is now hidden.
                    gbProperties.Height = gbSteigerungsfaktor.Height;
                }

                //load saved variant invoice recipient
                if (Schein.ScheinId > 0)
                {
                    // A stored record loads its own recipient. When one exists, it replaces the
                    // patient default set by the Patient setter, and its setter updates the text
                    // box and checkbox.
                    VariantInvoiceRecipient variantInvoiceRecipient = SmService.GetVariantInvoiceReceipientByScheinID(Schein.ScheinId, this);
                    if (variantInvoiceRecipient != null)
                        VariantInvoiceRecipient = variantInvoiceRecipient;
                }

                // Accounting Care-Provider (see 2888)
                cbCareProvider.Enabled = false;

                // Accounted or deleted records are read-only here, and SaveSchein skips them as
                // well.
                this.Enabled = _Schein.Accounted == false &&  _Schein.Deleted == false;

                // Cleared last, so handlers act normally again only once all controls reflect the
                // record.
                _Initializing = false;
            }
        }

        /// <summary>
        /// Original state of the current record, or null when no record or snapshot exists. The
        /// object is deserialized once per snapshot and then reused.
        /// </summary>
        [Browsable(false)]
        protected PrivatSchein UnchangedSchein
        {
            get
            {
                if (String.IsNullOrEmpty(_UnchangedScheinData) || _Schein == null)
                    return null;
                
                if (_UnchangedSchein == null)
                {
                    _UnchangedSchein = ContainerTools.DeserializeObjectFromXml(_UnchangedScheinData, typeof(PrivatSchein)) as PrivatSchein;
                }

                return _UnchangedSchein;
            }
        }

        /// <summary>Returns or sets the KVK for this control</summary>
        public KVK Kvk
        {
            // The card shown and edited by the embedded card control.
            get { return kvkDataControl.Kvk; }
            set
            {
                // A null card shows an error and keeps the current one.
                if (value == null)
                {
                    MessageDialog.ShowError(this, SR.KvkDataControl_NoKVK);
                    return;
                }

                kvkDataControl.Kvk = value;
                // Once a card is set from outside, the proof-of-insurance check is switched off;
                // the designer starts the control as checkable.
                kvkDataControl.ProofOfInsuranceCheckable = false;
            }
        }

        /// <summary>
        /// Gives code in this assembly direct access to the embedded card control.
        /// </summary>
        internal KvkDataControl KvkDataControl
        {
            get { return kvkDataControl; }
        }

        /// <summary>Returns or sets the Patient for this control</summary>
        public Patient Patient
        {
            get { return _Patient; }
            set
            {
                // Null is rejected with ArgumentNullException, unlike the Schein setter, which
                // accepts null.
                if (value == null) throw new ArgumentNullException("value");
                _Patient = value;
                // The card control is given the same patient.
                kvkDataControl.Patient = _Patient;
                
                //set default variant invoice recipient
                if(VariantInvoiceRecipient == null)
                    VariantInvoiceRecipient = SmService.GetDefaultVariantInvoiceRecipientByPatientID(_Patient.PatientID, this);
            }
        }

        /// <summary>
        /// Returns the service for schein management
        /// </summary>
        protected IScheinManagementService SmService
        {
            // The service is resolved once on first use and throws when it is not registered. The
            // constructor uses it, so a missing service makes construction fail.
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null) throw new Exception("sm service not found.");
                }
                return _SmService;
            }
        }

        /// <summary>
        /// Returns the service for user management
        /// </summary>
        protected IUserManagementService UmService
        {
            // Resolved once on first use, like SmService. The constructor reads the selected cost
            // center from it, so a missing service is caught there and traced.
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null) throw new Exception("um service not found.");
                }
                return _UmService;
            }
        }

        /// <summary>
        /// Returns the service for patient management
        /// </summary>
        protected IPatientManagementService PmService
        {
            // Resolved once on first use, like SmService; it throws when the service is not
            // registered.
            get
            {
                if (_PmService == null)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null) throw new Exception("pm service not found.");
                }
                return _PmService;
            }
        }

        /// <summary>
        /// Returns or sets the VariantInvoiceReceipt for this control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private VariantInvoiceRecipient VariantInvoiceRecipient
        {
            get { return _VariantInvoiceRecipient; }
            // Stores the recipient and redraws the read-only text box from its fields. A null
            // recipient only empties the text box and leaves the checkbox as it is.
            set 
            { 
                _VariantInvoiceRecipient = value;
                if (_VariantInvoiceRecipient == null)
                {
                    tbVarInvoiceRecipient.Text = string.Empty;
                    return;
                }

                // The text has four lines, each ended by a newline: salutation, title and affix;
                // first name and name; address; zip code and city.
                StringBuilder sb = new StringBuilder();
                // Trim drops the separators left by empty parts, so a salutation with no title or
                // affix shows alone on the line.
                sb.AppendLine(string.Format("{0} {1} {2}", _VariantInvoiceRecipient.Salutation, _VariantInvoiceRecipient.Title, _VariantInvoiceRecipient.NameAffix).Trim(' '));
                sb.AppendLine(string.Format("{0} {1}", _VariantInvoiceRecipient.FirstName, _VariantInvoiceRecipient.Name).Trim(' '));
                sb.AppendLine(_VariantInvoiceRecipient.Address);
                sb.AppendLine(string.Format("{0} {1}", _VariantInvoiceRecipient.ZipCode, _VariantInvoiceRecipient.City).Trim(' '));
                tbVarInvoiceRecipient.Text = sb.ToString();
                // Changing Checked raises CheckBoxVarInvoiceRecipient_CheckedChanged, which can
                // rewrite Usage. For example, an empty recipient with UseEveryTime unchecks a
                // checked box and becomes DoNotUse.
                checkBoxVarInvoiceRecipient.Checked = _VariantInvoiceRecipient.Usage != VariantInvoiceRecipientUsageType.DefaultRecipient 
                                                      && !_VariantInvoiceRecipient.CheckIsEmpty();
            }
        }

        #endregion

        #region Construcotor

        /// <summary>Standard ctor</summary>
        public ScheinPrivatEditControl()
        {
            // Creates the designer controls. Every step below touches them, so this call must run
            // first.
            InitializeComponent();

            // Set while the combos are filled. Filling cbVertragsart raises
            // cbVertragsart_SelectedValueChanged, whose body writes to Schein, and no record
            // exists yet.
            _Initializing = true;

            // Fill comboboxes
            List<VertragsartPrivat> vpList = SmService.GetAllValidVertragsArten(false);
            ContainerTools.FillComboBoxEnum(cbVertragsart, vpList);
            // The code and class combos list every value of their enums.
            ContainerTools.FillComboBoxEnum(cbTextKennzeichen, typeof(PrivatTextKennzeichen));
            ContainerTools.FillComboBoxEnum(cbAbzugKennzeichen, typeof(PrivatAbzugKennzeichen));
            ContainerTools.FillComboBoxEnum(cbKlasse, typeof(PrivatKlasse));

            // Fill CareProvider
            if (!this.DesignMode)
            {
                try
                {
                    // The care provider combo gets a single entry: the selected cost center, with
                    // its ID as value. The Schein setter later takes that ID for records whose
                    // SurgeryId is below 1.
                    CostCenterBase costCenter = UmService.GetSelectedCostCenter();
                    cbCareProvider.DataSource = new List<ComboBoxItem> { new ComboBoxItem(costCenter.Name, costCenter.ID) };
                    cbCareProvider.DisplayMember = "Text";
                    cbCareProvider.ValueMember = "Tag";
                }
                catch (Exception ex)
                {
                    // On failure the care provider combo stays empty; the remaining combo setup below still runs.
                    Trace.TraceError(ex.Message);
                }
            }

            // Ostabschlag offers two entries, labelled with the calculate and not-calculate texts,
            // whose Tags are true and false.
            List<ComboBoxItem> ostabschlag = new List<ComboBoxItem>();
            ostabschlag.Add(new ComboBoxItem(SR.ScheinPrivatEditControl_MwstCalculate, true));
            ostabschlag.Add(new ComboBoxItem(SR.ScheinPrivatEditControl_MwstNotCalculate, false));

            cbOstabschlag.DataSource = ostabschlag;
            cbOstabschlag.DisplayMember = "Text";
            cbOstabschlag.ValueMember = "Tag";

            // Set Mwst. Prozent
            _PreDefinedMwstItems = new List<ComboBoxItem>();
            // Tags are floats to match MwstSatz in the Equals comparisons of the Schein setter.
            _PreDefinedMwstItems.Add(new ComboBoxItem(SR.ScheinPrivatEditControl_MwstNotCalculate, 0f));
            // The other fixed rates are 19, 16 and 7 percent, with texts in the two-digit form
            // used by the mask 00.00 %.
            _PreDefinedMwstItems.Add(new ComboBoxItem("19,00 %", 19f));
            _PreDefinedMwstItems.Add(new ComboBoxItem("16,00 %", 16f));
            _PreDefinedMwstItems.Add(new ComboBoxItem("07,00 %", 7f));

            // Set data source of mwst-combobox
            BindingList<ComboBoxItem> newBindingList = new BindingList<ComboBoxItem>();
            // The combo gets a BindingList holding the same fixed items, so entries added later by
            // the Schein setter or CbMwstSatz_Leave do not grow _PreDefinedMwstItems.
            foreach (var item in _PreDefinedMwstItems)
            {
                newBindingList.Add(item);
            }

            // The Schein setter and CbMwstSatz_Leave cast this DataSource back to BindingList, so
            // it must stay one.
            cbMwstSatz.DataSource = newBindingList;
            cbMwstSatz.DisplayMember = "Text";
            cbMwstSatz.ValueMember = "Tag";
            cbMwstSatz.ExcludedValues = _PreDefinedMwstItems;
            // The zero rate stays selected until a record is set.
            cbMwstSatz.SelectedValue = 0f;

            _Initializing = false;
        }

        #endregion

        #region tools

        /// <summary>This methods will select the first valid entry in the combobox</summary>
        /// <param name="comboBox">Combobox that should be set</param>
        /// <param name="index">index of first valid entry</param>
        protected void PreselectFirstComboBoxItem(ComboBox comboBox, int index = 0)
        {
            // Precondition
            if (comboBox == null) throw new ArgumentNullException("comboBox");

            // Enable only if there is a choice
            comboBox.Enabled = comboBox.Items.Count > 1;

            // Check precondition
            if (comboBox.SelectedValue != null ||
                comboBox.SelectedIndex >= 0 ||
                comboBox.Items.Count < 1)
                return;

            // Check index
            if (index < 0 || index > comboBox.Items.Count - 1)
                index = 0;

            // Select item
            comboBox.SelectedItem = comboBox.Items[index];
        }

        /// <summary>
        /// Removes Databindings from the control (including sub-controls).
        /// But ONLY if these Databindings are bound to Schein object.
        /// </summary>
        /// <param name="control"></param>
        private void RemoveScheinDataBindings(Control control)
        {
            // Step ahead
            foreach (Control ctl in control.Controls)
            {
                // Children are handled first, recursively, so bindings anywhere in the control
                // tree are reached.
                RemoveScheinDataBindings(ctl);
            }

            // Remove Schein-Databindings
            for (int i = control.DataBindings.Count - 1; i >= 0; i--)
            {
                // Only bindings whose DataSource is a Schein, or a subtype of it, are removed; all
                // others stay. The loop runs backwards because RemoveAt shifts later indexes.
                if (control.DataBindings[i].DataSource is Schein)
                {
                    control.DataBindings.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// OnLoad overriden
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Runs the base load first, then colors the control and sets its header from the
            // record.
            base.OnLoad(e);

            // Requires Schein to be set before the control loads. An unknown ScheinType leaves the
            // header empty.
            Color backColor = _Schein.ScheinColor;
            string headerText = string.Empty;
            switch (_Schein.ScheinType)
            {
                case ScheinType.Privat: headerText = SR.ScheinManagement_Private; break;
                case ScheinType.IGel: headerText = SR.ScheinManagement_IGelSchein; break;
                case ScheinType.Kostenerstattung: headerText = SR.ScheinManagement_Kostenersattung; break;
            }

            // The record's color becomes the background of this control. When the control is
            // hosted in a form, that form also gets the color and takes the header as its caption.
            this.BackColor = backColor;
            labelScheinType.Text = headerText;
            //Redmine: #51136 color setting parent form
            if (this.ParentForm != null)
            {
                this.ParentForm.BackColor = backColor;
                this.ParentForm.Text = headerText;
            }

            // The placeholder gives the checkbox handler and SaveSchein an object to work on.
            if(VariantInvoiceRecipient == null)
                VariantInvoiceRecipient = new VariantInvoiceRecipient(); //dummy variant invoice recipient
        }
               
        private void RechnungsStellungCheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler. Only the button that is now checked can
            // prompt, so one click, which also unchecks the other button, asks only once.
            RadioButton rbAllCheck = sender as RadioButton;
            string rbCheckText = string.Empty;
            bool setAccountingAsInvoice = false;

            // An unchecked rbPVS writes Rechnung into the record, also during initialization; only
            // the prompt below is suppressed then. Setting the other button's Checked re-enters
            // this handler.
            if (rbPVS.Checked)
            {
                _Schein.RechnungsStellung = RechnungsStellung.Abdruck_und_DTA;
                rbRechnung.Checked = false;
                rbCheckText = "über PVS";
                setAccountingAsInvoice = false;
            }
            else
            {
                _Schein.RechnungsStellung = RechnungsStellung.Rechnung;
                rbPVS.Checked = false;
                rbCheckText = "als Rechnung";
                setAccountingAsInvoice = true;
            }

            // Write to DB if user wants
            if (!_Initializing && 
                rbAllCheck != null &&
                rbAllCheck.Checked &&
                !string.IsNullOrEmpty(rbCheckText))
            {
                // On Yes, the choice is stored as the boolean AccountingAsInvoice for the current
                // user under a path containing the workstation name: true for Rechnung, false for
                // PVS.
                if (MessageDialog.YesNo(this, "Soll die Einstellung 'Abrechnung " + rbCheckText + "' künftig als Standard verwendet werden?") == DialogResult.Yes)
                {
                    IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/PLAccounting/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
                    container.SetBoolean("AccountingAsInvoice", setAccountingAsInvoice);
                    AppRuntime.PropertyService.SaveProperties(container);
                }
            }
        }

        /// <summary>
        /// This method will restore the data from the schein-db
        /// </summary>
        public void UndoScheinChanges()
        {
            // Each call deserializes a fresh object from the snapshot instead of using the cached
            // UnchangedSchein. The method returns without changes when the snapshot yields nothing
            // or no record is set.
            PrivatSchein originalScheinData = ContainerTools.DeserializeObjectFromXml(_UnchangedScheinData, typeof(PrivatSchein)) as PrivatSchein;
            if (originalScheinData == null || _Schein == null)
                return;

            // The values are copied onto the existing instance rather than replacing it, because
            // the bindings point to that instance. Read-only properties are skipped.
            foreach (var property in originalScheinData.GetType().GetProperties())
            {
                // GetSetMethod(false) returns only public setters, so properties with a non-public
                // setter also keep their current value.
                if (property.GetSetMethod(false) == null) continue;
                property.SetValue(_Schein, property.GetValue(originalScheinData, null), null);
            }
        }

        /// <summary>
        /// Writes the edited record and its recipient back through the services. Accounted or
        /// deleted records return at once. Only a cancelled card save sets e.Cancel, and it stops
        /// the save before the record is touched.
        /// </summary>
        public void SaveSchein(System.ComponentModel.CancelEventArgs e)
        {
            if (_Schein.Accounted || _Schein.Deleted) //#51278
                return;

            // Pre-save KVK if necessary
            if (kvkDataControl.ContainsModifiedKvkData)
            {
                kvkDataControl.SaveKvk(e);
                // A cancelled card save aborts before the record is written.
                if (e.Cancel)
                    return;

                // The record points to the card that was just saved.
                _Schein.KvkId = this.Kvk.KVKID;
            }

            // The creation date edited in the card control is taken back into the record before
            // the validity dates are derived from its year.
            _Schein.CreationDate = kvkDataControl.ScheinCreationDate.Value;
            // Validity starts on January 1 of the creation year and runs to a fixed far-future
            // year end.
            _Schein.ValidFrom = new DateTime(_Schein.CreationDate.Year, 1, 1);
            _Schein.ValidUntil = new DateTime(2200, 12, 31);
            // The VAT rate is the selected item's Tag, converted through double to float. A typed
            // rate is in the list after CbMwstSatz_Leave, so it is saved too. For example, the 7 %
            // entry gives 7f.
            _Schein.MwstSatz = (float)Convert.ToDouble(((ComboBoxItem)cbMwstSatz.SelectedItem).Tag);
            _Schein.LaboratoryAccounting = cbLaboratoryAccounting.Checked;

            // Insert
            if (_Schein.ScheinId <= 0)
            {
                // A new record also takes the card, the patient and the creation date before the
                // insert.
                _Schein.KvkId = kvkDataControl.Kvk.KVKID;
                _Schein.PatientId = _Patient.PatientID;
                _Schein.CreationDate = kvkDataControl.ScheinCreationDate.Value;

                // New records start flagged as having diagnosis and service errors.
                _Schein.DiagnosisError = true;
                _Schein.LeistungError = true;

                // The insert returns the new ID. Storing it makes a second SaveSchein on this
                // instance take the update branch instead of inserting again.
                long newId = SmService.InsertSchein(_Schein, this);
                _Schein.ScheinId = newId;
            }
            // Update
            else
            {
                // A stored record is written back through the service.
                SmService.UpdateSchein(_Schein);
            }

            // The recipient is the same object across these steps. A new one (ID below 1) is first
            // stored as the patient default with UsePatient. Any UsePatient recipient, whether
            // just inserted or loaded as the patient default, is then stored again as a copy tied
            // to this record, with ID -1 and the checkbox state as usage. Every path ends in an
            // update with the checkbox state. After this its usage is no longer UsePatient, so a
            // later save goes straight to the update.
            if( VariantInvoiceRecipient == null)
                return;

            //insert new Variant invoice recipient if id < 1
            if(VariantInvoiceRecipient.VariantInvoiceReceiptID <1)
            {
                VariantInvoiceRecipient.Usage = VariantInvoiceRecipientUsageType.MailToPatient;
                VariantInvoiceRecipient.PatientID = Schein.PatientId; //set patient id of related patient
                SmService.InsertVariantInvoiceRecipient(VariantInvoiceRecipient, this); //this->new settings
            }

            //insert new variant invoice recipient for the schein if usage is UsePatient
            if(VariantInvoiceRecipient.Usage == VariantInvoiceRecipientUsageType.MailToPatient)
            {
                VariantInvoiceRecipient.VariantInvoiceReceiptID = -1;
                VariantInvoiceRecipient.Usage = checkBoxVarInvoiceRecipient.Checked ? VariantInvoiceRecipientUsageType.ActiveOnSchein : VariantInvoiceRecipientUsageType.DefaultRecipient;
                VariantInvoiceRecipient.ScheinId = Schein.ScheinId;
                SmService.InsertVariantInvoiceRecipient(VariantInvoiceRecipient, this); //patient settings
               
            }
            
            VariantInvoiceRecipient.Usage = checkBoxVarInvoiceRecipient.Checked ? VariantInvoiceRecipientUsageType.ActiveOnSchein : VariantInvoiceRecipientUsageType.DefaultRecipient;
            SmService.UpdateVariantInvoiceRecipient(VariantInvoiceRecipient, this);

        }
        #endregion

        #region Events
        /// <summary>
        /// Keeps the date editor usable only while postponing is checked.
        /// </summary>
        private void CheckBoxPostpone_CheckedChanged(object sender, EventArgs e)
        {
            dtePostponedDate.Enabled = checkBoxPostpone.Checked;
        }

        /// <summary>
        /// A null value leaves the inpatient group as it is.
        /// </summary>
        private void CbTextKennzeichen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTextKennzeichen.SelectedValue == null)
                return;

            // Only Ambulant hides the inpatient group; any other value shows it.
            if (cbTextKennzeichen.SelectedValue is PrivatTextKennzeichen
                && (PrivatTextKennzeichen)cbTextKennzeichen.SelectedValue == PrivatTextKennzeichen.Ambulant)
            {
                gbStationaereBehandlung.Visible = false;
            }
            else
            {
                gbStationaereBehandlung.Visible = true;
            }
        }

        /// <summary>
        /// Handles a VAT rate typed into the masked combo. While an entry is selected,
        /// SelectedValue is not null and nothing happens.
        /// </summary>
        private void CbMwstSatz_Leave(object sender, EventArgs e)
        {
            if (cbMwstSatz.SelectedValue == null)
            {
                // MaskCompleted is true once every required position of the mask is filled.
                if (cbMwstSatz.MaskCompleted)
                {
                    // The number is the first five characters of the mask "00.00 %" and is parsed
                    // with the current culture; for example "05.50 %" gives 5.5. Its Tag is a
                    // float, like the predefined tags.
                    ComboBoxItem item = new ComboBoxItem(cbMwstSatz.Text, (float)Convert.ToDouble(cbMwstSatz.Text.Substring(0, 5).Replace('_', ' ')));

                    BindingList<ComboBoxItem> newBindingList = cbMwstSatz.DataSource as BindingList<ComboBoxItem>;
                    bool foundItem = false;
                    foreach (var cbItem in newBindingList)
                    {
                        if (((ComboBoxItem)cbItem).Tag.Equals(item.Tag))
                        {
                            foundItem = true;
                            // The listed item is selected instead of adding the rate again.
                            item = cbItem;
                            break;
                        }
                    }
                    if (!foundItem)
                    {
                        // The list is rebuilt from the predefined rates plus the typed one, so a
                        // custom rate added earlier, including one added by the Schein setter, is
                        // dropped.
                        newBindingList.Clear();
                        foreach (var preDefinedItem in _PreDefinedMwstItems)
                        {
                            newBindingList.Add(preDefinedItem);
                        }
                        newBindingList.Add(item);
                        cbMwstSatz.DataSource = newBindingList;
                    }
                    // Selects the listed or newly added entry, so SelectedValue is no longer null
                    // and SaveSchein can read its Tag.
                    cbMwstSatz.SelectedItem = cbMwstSatz.Items[cbMwstSatz.Items.IndexOf(item)];
                }
                else
                {
                    // An incomplete mask keeps the focus in the box.
                    cbMwstSatz.Focus();
                }
            }
        }

        /// <summary>
        /// The recipient text box is enabled only while the checkbox is checked. This handler
        /// requires a recipient; OnLoad creates a placeholder when none exists.
        /// </summary>
        private void CheckBoxVarInvoiceRecipient_CheckedChanged(object sender, EventArgs e)
        {
            tbVarInvoiceRecipient.Enabled = checkBoxVarInvoiceRecipient.Checked;

            // UsePatient recipients keep their usage until SaveSchein converts them into a copy
            // for this record.
            if (VariantInvoiceRecipient.Usage == VariantInvoiceRecipientUsageType.MailToPatient)
                return;

            VariantInvoiceRecipient.Usage = checkBoxVarInvoiceRecipient.Checked ? VariantInvoiceRecipientUsageType.ActiveOnSchein : VariantInvoiceRecipientUsageType.DefaultRecipient;
        }

        private void ButtonEditVarInvoiceRecipient_Click(object sender, EventArgs e)
        {
            bool updated = false;
            // The editor dialog is rebuilt and reopened until the fields validate. Cancel or a
            // missing ContentPanel leaves without refreshing the display.
            while (!updated)
            {
                // A new editor for the same recipient is made on each pass, because disposing the
                // dialog at the end of the using block also disposes the editor added to it.
                BeoEditControl<VariantInvoiceRecipient> ec = SmService.CreateVariantInvoiceRecipientEditControl(VariantInvoiceRecipient);
                using (DialogBase lannetor = new DialogBase())
                {

                // The dialog's content area is found by name, searching all nested controls.
                Control[] ctrls = lannetor.Controls.Find("ContentPanel", true);
                if (ctrls == null || ctrls.Length < 1)
                    return;

                Control ctrl = ctrls[0];
                // Anything already in the content panel is removed before the editor is added.
                ctrl.Controls.Clear();
                // The dialog grows or shrinks by the size difference, so its content panel fits
                // the editor.
                lannetor.Height += ec.Height - ctrl.Height;
                lannetor.Width += ec.Width - ctrl.Width;
                lannetor.Text = ec.DefaultTitle;

                ec.Dock = DockStyle.Fill;
                ctrl.Controls.Add(ec);
                // Any result but OK leaves the handler with no save and no refresh.
                if (lannetor.ShowDialog(this) != DialogResult.OK)
                    return;

                // Valid fields are saved with SaveChanges(false), which ends the loop. Otherwise
                // an error is shown and the dialog opens again.
                if (ec.ValidateFields())
                {
                    updated = true;
                    ec.SaveChanges(false);
                }
                else
                {
                    MessageDialog.ShowError(SR.VariantInvoiceReceiptControl_MandantoryFields);
                }
                }
            }
            // Assigning to itself reruns the setter to refresh the text and the checkbox.
            VariantInvoiceRecipient = VariantInvoiceRecipient;
        }

        #region Vertragsart & Steigerungsfaktoren

        private void cbVertragsart_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns null for Z_KVB and any unlisted value; OD_KVB shares the DBen factors.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae.SteigerungsFaktor GetSteigerungsFaktor(VertragsartPrivat vp)
        {
            Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae.SteigerungsFaktor result = null;
            // Each call creates a new factor-set instance. Basistarif and Standard have their own
            // sets.
            switch (vp)
            {
                case VertragsartPrivat.Privat:
                    result = new Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae.SteigerungsFaktorPrivat();
                    break;

                case VertragsartPrivat.Basistarif:
                    result = new Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae.SteigerungsFaktorBasis();
                    break;

                case VertragsartPrivat.Standard:
                    result = new Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae.SteigerungsFaktorStandard();
                    break;

                case VertragsartPrivat.KVB:
                    result = new Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae.SteigerungsFaktorKVB();
                    break;

                case VertragsartPrivat.OD_KVB:
                case VertragsartPrivat.PostB:
                    result = new Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae.SteigerungsFaktorPostB();
                    break;

                case VertragsartPrivat.Z_KVB:
                    break;
            }

            return result;
        }

        private void cbVertragsart_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changes made while the constructor or the Schein setter runs are ignored, so the
            // factors loaded or chosen there survive.
            if (!_Initializing)
            {
                Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae.SteigerungsFaktor sf = null;
                VertragsartPrivat vp = VertragsartPrivat.Privat;
                // SelectedValue can be either a ComboBoxItem or the enum itself.
                if (cbVertragsart.SelectedValue is ComboBoxItem)
                {
                    vp = (VertragsartPrivat)((ComboBoxItem)cbVertragsart.SelectedValue).Tag;
                }
                else
                {
                    vp = (VertragsartPrivat)cbVertragsart.SelectedValue;
                }

                // The record's contract type is updated even when no factor set exists for it.
                Schein.Vertragsart = vp;

                sf = GetSteigerungsFaktor(vp);

                // A user change resets all three factors to the MinVal defaults, replacing manual
                // entries. A null factor set leaves them as they are.
                if(sf != null)
                { 
                // Setzen der Defaultwerte für die einzelnen Steigerungsfaktoren
                Schein.SteigerungsfaktorAerztlich = sf.MedizinischeLeistung.MinVal;
                tbSFAerztlich.Value = sf.MedizinischeLeistung.MinVal;
                Schein.SteigerungsfaktorTechnisch = sf.TechnischeLeistung.MinVal;
                tbSFTechnisch.Value = sf.TechnischeLeistung.MinVal;
                Schein.SteigerungsfaktorLabor = sf.LaborLeistung.MinVal;
                tbSFLabor.Value = sf.LaborLeistung.MinVal;
                }
            }
        }
        #endregion

        #endregion

        #region Designer

        /// <summary>
        /// Designer container; cbMwstSatz is created with it, and Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Embedded card control. It also holds the record's creation date between the Schein
        /// setter and SaveSchein.
        /// </summary>
        private KvkDataControl kvkDataControl;
        private System.Windows.Forms.Label labelScheinType;
        private System.Windows.Forms.GroupBox gbCareProvider;
        private System.Windows.Forms.Label labelCareprovider;
        private System.Windows.Forms.ComboBox cbCareProvider;
        private System.Windows.Forms.Label labelVertragsart;
        private System.Windows.Forms.ComboBox cbVertragsart;
        private System.Windows.Forms.CheckBox checkBoxVarInvoiceRecipient;
        private System.Windows.Forms.TextBox tbVarInvoiceRecipient;
        private System.Windows.Forms.GroupBox gbSteigerungsfaktor;
        private System.Windows.Forms.Label labelSFAerztlich;
        private System.Windows.Forms.Label labelSFTechnisch;
        private System.Windows.Forms.Label labelSFLabor;
        private System.Windows.Forms.GroupBox gbProperties;
        private System.Windows.Forms.Label labelOstAbschlag;
        private System.Windows.Forms.Label labelMwstSatz;
        private System.Windows.Forms.Label labelTextKennzeichen;
        private System.Windows.Forms.Label labelAbzugKennzeichen;
        private System.Windows.Forms.ComboBox cbOstabschlag;
        private System.Windows.Forms.ComboBox cbTextKennzeichen;
        private System.Windows.Forms.ComboBox cbAbzugKennzeichen;
        private System.Windows.Forms.CheckBox checkBoxPostpone;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtePostponedDate;
        private System.Windows.Forms.RadioButton rbPVS;
        private System.Windows.Forms.RadioButton rbRechnung;
        private System.Windows.Forms.GroupBox gbStationaereBehandlung;
        private System.Windows.Forms.Label labelAufnahme;
        private System.Windows.Forms.Label labelEntlassung;
        private System.Windows.Forms.Label labelAufenthaltstage;
        private System.Windows.Forms.Label labelKlasse;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteAufnahme;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteEntlassung;
        private System.Windows.Forms.ComboBox cbKlasse;
        private System.Windows.Forms.NumericUpDown tbAufenthaltstage;
        /// <summary>
        /// Factor editors for doubles from 0 to 100 with six decimals and wrapping spin buttons.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSFAerztlich;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSFTechnisch;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSFLabor;
        /// <summary>
        /// Masked VAT combo with the mask 00.00 % and sorted entries; typed rates are handled by
        /// CbMwstSatz_Leave.
        /// </summary>
        private MaskedComboBox cbMwstSatz;
        private System.Windows.Forms.Button buttonEditVarInvoiceRecipient;
        private System.Windows.Forms.TextBox tbAccountingInformation;
        private System.Windows.Forms.Label lblAccountingInformation;
        private System.Windows.Forms.CheckBox cbLaboratoryAccounting;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose; the base call then
            // releases the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Texts, sizes and positions come from the resource file. The handlers
        /// are wired here: the two contract type combo events, both billing radio buttons to
        /// RechnungsStellungCheckedChanged, the recipient and postpone checkboxes, the text code
        /// combo, the Leave event of the VAT combo and the recipient edit button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheinPrivatEditControl));
            this.labelScheinType = new System.Windows.Forms.Label();
            this.gbCareProvider = new System.Windows.Forms.GroupBox();
            this.cbCareProvider = new System.Windows.Forms.ComboBox();
            this.labelCareprovider = new System.Windows.Forms.Label();
            this.labelVertragsart = new System.Windows.Forms.Label();
            this.cbVertragsart = new System.Windows.Forms.ComboBox();
            this.checkBoxVarInvoiceRecipient = new System.Windows.Forms.CheckBox();
            this.tbVarInvoiceRecipient = new System.Windows.Forms.TextBox();
            this.gbSteigerungsfaktor = new System.Windows.Forms.GroupBox();
            this.tbSFLabor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbSFTechnisch = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbSFAerztlich = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelSFLabor = new System.Windows.Forms.Label();
            this.labelSFTechnisch = new System.Windows.Forms.Label();
            this.labelSFAerztlich = new System.Windows.Forms.Label();
            this.gbProperties = new System.Windows.Forms.GroupBox();
            this.cbMwstSatz = new MaskedComboBox(this.components);
            this.cbAbzugKennzeichen = new System.Windows.Forms.ComboBox();
            this.cbTextKennzeichen = new System.Windows.Forms.ComboBox();
            this.cbOstabschlag = new System.Windows.Forms.ComboBox();
            this.labelAbzugKennzeichen = new System.Windows.Forms.Label();
            this.labelTextKennzeichen = new System.Windows.Forms.Label();
            this.labelMwstSatz = new System.Windows.Forms.Label();
            this.labelOstAbschlag = new System.Windows.Forms.Label();
            this.checkBoxPostpone = new System.Windows.Forms.CheckBox();
            this.dtePostponedDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.rbPVS = new System.Windows.Forms.RadioButton();
            this.rbRechnung = new System.Windows.Forms.RadioButton();
            this.gbStationaereBehandlung = new System.Windows.Forms.GroupBox();
            this.tbAufenthaltstage = new System.Windows.Forms.NumericUpDown();
            this.cbKlasse = new System.Windows.Forms.ComboBox();
            this.dteEntlassung = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteAufnahme = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelKlasse = new System.Windows.Forms.Label();
            this.labelAufenthaltstage = new System.Windows.Forms.Label();
            this.labelEntlassung = new System.Windows.Forms.Label();
            this.labelAufnahme = new System.Windows.Forms.Label();
            this.kvkDataControl = new KvkDataControl();
            this.buttonEditVarInvoiceRecipient = new System.Windows.Forms.Button();
            this.tbAccountingInformation = new System.Windows.Forms.TextBox();
            this.lblAccountingInformation = new System.Windows.Forms.Label();
            this.cbLaboratoryAccounting = new System.Windows.Forms.CheckBox();
            this.gbCareProvider.SuspendLayout();
            this.gbSteigerungsfaktor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSFLabor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSFTechnisch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSFAerztlich)).BeginInit();
            this.gbProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePostponedDate)).BeginInit();
            this.gbStationaereBehandlung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAufenthaltstage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEntlassung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteAufnahme)).BeginInit();
            this.SuspendLayout();
            // 
            // labelScheinType
            // 
            resources.ApplyResources(this.labelScheinType, "labelScheinType");
            this.labelScheinType.Name = "labelScheinType";
            // 
            // gbCareProvider
            // 
            this.gbCareProvider.Controls.Add(this.cbCareProvider);
            this.gbCareProvider.Controls.Add(this.labelCareprovider);
            resources.ApplyResources(this.gbCareProvider, "gbCareProvider");
            this.gbCareProvider.Name = "gbCareProvider";
            this.gbCareProvider.TabStop = false;
            // 
            // cbCareProvider
            // 
            this.cbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCareProvider.FormattingEnabled = true;
            resources.ApplyResources(this.cbCareProvider, "cbCareProvider");
            this.cbCareProvider.Name = "cbCareProvider";
            // 
            // labelCareprovider
            // 
            resources.ApplyResources(this.labelCareprovider, "labelCareprovider");
            this.labelCareprovider.Name = "labelCareprovider";
            // 
            // labelVertragsart
            // 
            resources.ApplyResources(this.labelVertragsart, "labelVertragsart");
            this.labelVertragsart.Name = "labelVertragsart";
            // 
            // cbVertragsart
            // 
            this.cbVertragsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVertragsart.FormattingEnabled = true;
            resources.ApplyResources(this.cbVertragsart, "cbVertragsart");
            this.cbVertragsart.Name = "cbVertragsart";
            this.cbVertragsart.SelectedIndexChanged += new System.EventHandler(this.cbVertragsart_SelectedIndexChanged);
            this.cbVertragsart.SelectedValueChanged += new System.EventHandler(this.cbVertragsart_SelectedValueChanged);
            // 
            // checkBoxVarInvoiceRecipient
            // 
            resources.ApplyResources(this.checkBoxVarInvoiceRecipient, "checkBoxVarInvoiceRecipient");
            this.checkBoxVarInvoiceRecipient.Name = "checkBoxVarInvoiceRecipient";
            this.checkBoxVarInvoiceRecipient.UseVisualStyleBackColor = true;
            this.checkBoxVarInvoiceRecipient.CheckedChanged += new System.EventHandler(this.CheckBoxVarInvoiceRecipient_CheckedChanged);
            // 
            // tbVarInvoiceRecipient
            // 
            resources.ApplyResources(this.tbVarInvoiceRecipient, "tbVarInvoiceRecipient");
            this.tbVarInvoiceRecipient.Name = "tbVarInvoiceRecipient";
            this.tbVarInvoiceRecipient.ReadOnly = true;
            // 
            // gbSteigerungsfaktor
            // 
            this.gbSteigerungsfaktor.Controls.Add(this.tbSFLabor);
            this.gbSteigerungsfaktor.Controls.Add(this.tbSFTechnisch);
            this.gbSteigerungsfaktor.Controls.Add(this.tbSFAerztlich);
            this.gbSteigerungsfaktor.Controls.Add(this.labelSFLabor);
            this.gbSteigerungsfaktor.Controls.Add(this.labelSFTechnisch);
            this.gbSteigerungsfaktor.Controls.Add(this.labelSFAerztlich);
            resources.ApplyResources(this.gbSteigerungsfaktor, "gbSteigerungsfaktor");
            this.gbSteigerungsfaktor.Name = "gbSteigerungsfaktor";
            this.gbSteigerungsfaktor.TabStop = false;
            // 
            // tbSFLabor
            // 
            this.tbSFLabor.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.tbSFLabor.FormatString = "0.000000";
            resources.ApplyResources(this.tbSFLabor, "tbSFLabor");
            this.tbSFLabor.MaskInput = "{double:2.6}";
            this.tbSFLabor.MaxValue = 100;
            this.tbSFLabor.MinValue = 0;
            this.tbSFLabor.Name = "tbSFLabor";
            this.tbSFLabor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSFLabor.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbSFLabor.SpinWrap = true;
            // 
            // tbSFTechnisch
            // 
            this.tbSFTechnisch.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.tbSFTechnisch.FormatString = "0.000000";
            resources.ApplyResources(this.tbSFTechnisch, "tbSFTechnisch");
            this.tbSFTechnisch.MaskInput = "{double:2.6}";
            this.tbSFTechnisch.MaxValue = 100;
            this.tbSFTechnisch.MinValue = 0;
            this.tbSFTechnisch.Name = "tbSFTechnisch";
            this.tbSFTechnisch.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSFTechnisch.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbSFTechnisch.SpinWrap = true;
            // 
            // tbSFAerztlich
            // 
            this.tbSFAerztlich.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.tbSFAerztlich.FormatString = "0.000000";
            resources.ApplyResources(this.tbSFAerztlich, "tbSFAerztlich");
            this.tbSFAerztlich.MaskInput = "{double:2.6}";
            this.tbSFAerztlich.MaxValue = 100;
            this.tbSFAerztlich.MinValue = 0;
            this.tbSFAerztlich.Name = "tbSFAerztlich";
            this.tbSFAerztlich.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSFAerztlich.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbSFAerztlich.SpinWrap = true;
            // 
            // labelSFLabor
            // 
            resources.ApplyResources(this.labelSFLabor, "labelSFLabor");
            this.labelSFLabor.Name = "labelSFLabor";
            // 
            // labelSFTechnisch
            // 
            resources.ApplyResources(this.labelSFTechnisch, "labelSFTechnisch");
            this.labelSFTechnisch.Name = "labelSFTechnisch";
            // 
            // labelSFAerztlich
            // 
            resources.ApplyResources(this.labelSFAerztlich, "labelSFAerztlich");
            this.labelSFAerztlich.Name = "labelSFAerztlich";
            // 
            // gbProperties
            // 
            this.gbProperties.Controls.Add(this.cbMwstSatz);
            this.gbProperties.Controls.Add(this.cbAbzugKennzeichen);
            this.gbProperties.Controls.Add(this.cbTextKennzeichen);
            this.gbProperties.Controls.Add(this.cbOstabschlag);
            this.gbProperties.Controls.Add(this.labelAbzugKennzeichen);
            this.gbProperties.Controls.Add(this.labelTextKennzeichen);
            this.gbProperties.Controls.Add(this.labelMwstSatz);
            this.gbProperties.Controls.Add(this.labelOstAbschlag);
            resources.ApplyResources(this.gbProperties, "gbProperties");
            this.gbProperties.Name = "gbProperties";
            this.gbProperties.TabStop = false;
            // 
            // cbMwstSatz
            // 
            resources.ApplyResources(this.cbMwstSatz, "cbMwstSatz");
            this.cbMwstSatz.MaskInput = "00.00 %";
            this.cbMwstSatz.Name = "cbMwstSatz";
            this.cbMwstSatz.Sorted = true;
            this.cbMwstSatz.Leave += new System.EventHandler(this.CbMwstSatz_Leave);
            // 
            // cbAbzugKennzeichen
            // 
            this.cbAbzugKennzeichen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAbzugKennzeichen.FormattingEnabled = true;
            resources.ApplyResources(this.cbAbzugKennzeichen, "cbAbzugKennzeichen");
            this.cbAbzugKennzeichen.Name = "cbAbzugKennzeichen";
            // 
            // cbTextKennzeichen
            // 
            this.cbTextKennzeichen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTextKennzeichen.FormattingEnabled = true;
            resources.ApplyResources(this.cbTextKennzeichen, "cbTextKennzeichen");
            this.cbTextKennzeichen.Name = "cbTextKennzeichen";
            this.cbTextKennzeichen.SelectedIndexChanged += new System.EventHandler(this.CbTextKennzeichen_SelectedIndexChanged);
            // 
            // cbOstabschlag
            // 
            this.cbOstabschlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOstabschlag.FormattingEnabled = true;
            resources.ApplyResources(this.cbOstabschlag, "cbOstabschlag");
            this.cbOstabschlag.Name = "cbOstabschlag";
            // 
            // labelAbzugKennzeichen
            // 
            resources.ApplyResources(this.labelAbzugKennzeichen, "labelAbzugKennzeichen");
            this.labelAbzugKennzeichen.Name = "labelAbzugKennzeichen";
            // 
            // labelTextKennzeichen
            // 
            resources.ApplyResources(this.labelTextKennzeichen, "labelTextKennzeichen");
            this.labelTextKennzeichen.Name = "labelTextKennzeichen";
            // 
            // labelMwstSatz
            // 
            resources.ApplyResources(this.labelMwstSatz, "labelMwstSatz");
            this.labelMwstSatz.Name = "labelMwstSatz";
            // 
            // labelOstAbschlag
            // 
            resources.ApplyResources(this.labelOstAbschlag, "labelOstAbschlag");
            this.labelOstAbschlag.Name = "labelOstAbschlag";
            // 
            // checkBoxPostpone
            // 
            resources.ApplyResources(this.checkBoxPostpone, "checkBoxPostpone");
            this.checkBoxPostpone.Name = "checkBoxPostpone";
            this.checkBoxPostpone.UseVisualStyleBackColor = true;
            this.checkBoxPostpone.CheckedChanged += new System.EventHandler(this.CheckBoxPostpone_CheckedChanged);
            // 
            // dtePostponedDate
            // 
            resources.ApplyResources(this.dtePostponedDate, "dtePostponedDate");
            this.dtePostponedDate.Name = "dtePostponedDate";
            // 
            // rbPVS
            // 
            resources.ApplyResources(this.rbPVS, "rbPVS");
            this.rbPVS.Name = "rbPVS";
            this.rbPVS.TabStop = true;
            this.rbPVS.UseVisualStyleBackColor = true;
            this.rbPVS.CheckedChanged += new System.EventHandler(this.RechnungsStellungCheckedChanged);
            // 
            // rbRechnung
            // 
            resources.ApplyResources(this.rbRechnung, "rbRechnung");
            this.rbRechnung.Name = "rbRechnung";
            this.rbRechnung.TabStop = true;
            this.rbRechnung.UseVisualStyleBackColor = true;
            this.rbRechnung.CheckedChanged += new System.EventHandler(this.RechnungsStellungCheckedChanged);
            // 
            // gbStationaereBehandlung
            // 
            this.gbStationaereBehandlung.Controls.Add(this.tbAufenthaltstage);
            this.gbStationaereBehandlung.Controls.Add(this.cbKlasse);
            this.gbStationaereBehandlung.Controls.Add(this.dteEntlassung);
            this.gbStationaereBehandlung.Controls.Add(this.dteAufnahme);
            this.gbStationaereBehandlung.Controls.Add(this.labelKlasse);
            this.gbStationaereBehandlung.Controls.Add(this.labelAufenthaltstage);
            this.gbStationaereBehandlung.Controls.Add(this.labelEntlassung);
            this.gbStationaereBehandlung.Controls.Add(this.labelAufnahme);
            resources.ApplyResources(this.gbStationaereBehandlung, "gbStationaereBehandlung");
            this.gbStationaereBehandlung.Name = "gbStationaereBehandlung";
            this.gbStationaereBehandlung.TabStop = false;
            // 
            // tbAufenthaltstage
            // 
            resources.ApplyResources(this.tbAufenthaltstage, "tbAufenthaltstage");
            this.tbAufenthaltstage.Name = "tbAufenthaltstage";
            // 
            // cbKlasse
            // 
            this.cbKlasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKlasse.FormattingEnabled = true;
            resources.ApplyResources(this.cbKlasse, "cbKlasse");
            this.cbKlasse.Name = "cbKlasse";
            // 
            // dteEntlassung
            // 
            resources.ApplyResources(this.dteEntlassung, "dteEntlassung");
            this.dteEntlassung.Name = "dteEntlassung";
            // 
            // dteAufnahme
            // 
            resources.ApplyResources(this.dteAufnahme, "dteAufnahme");
            this.dteAufnahme.Name = "dteAufnahme";
            // 
            // labelKlasse
            // 
            resources.ApplyResources(this.labelKlasse, "labelKlasse");
            this.labelKlasse.Name = "labelKlasse";
            // 
            // labelAufenthaltstage
            // 
            resources.ApplyResources(this.labelAufenthaltstage, "labelAufenthaltstage");
            this.labelAufenthaltstage.Name = "labelAufenthaltstage";
            // 
            // labelEntlassung
            // 
            resources.ApplyResources(this.labelEntlassung, "labelEntlassung");
            this.labelEntlassung.Name = "labelEntlassung";
            // 
            // labelAufnahme
            // 
            resources.ApplyResources(this.labelAufnahme, "labelAufnahme");
            this.labelAufnahme.Name = "labelAufnahme";
            // 
            // kvkDataControl
            // 
            this.kvkDataControl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.kvkDataControl, "kvkDataControl");
            this.kvkDataControl.Name = "kvkDataControl";
            this.kvkDataControl.ProofOfInsuranceCheckable = true;
            this.kvkDataControl.ProofOfInsuranceChecked = false;
            // 
            // buttonEditVarInvoiceRecipient
            // 
            resources.ApplyResources(this.buttonEditVarInvoiceRecipient, "buttonEditVarInvoiceRecipient");
            this.buttonEditVarInvoiceRecipient.Name = "buttonEditVarInvoiceRecipient";
            this.buttonEditVarInvoiceRecipient.UseVisualStyleBackColor = true;
            this.buttonEditVarInvoiceRecipient.Click += new System.EventHandler(this.ButtonEditVarInvoiceRecipient_Click);
            // 
            // tbAccountingInformation
            // 
            resources.ApplyResources(this.tbAccountingInformation, "tbAccountingInformation");
            this.tbAccountingInformation.Name = "tbAccountingInformation";
            // 
            // lblAccountingInformation
            // 
            resources.ApplyResources(this.lblAccountingInformation, "lblAccountingInformation");
            this.lblAccountingInformation.Name = "lblAccountingInformation";
            // 
            // cbLaboratoryAccounting
            // 
            resources.ApplyResources(this.cbLaboratoryAccounting, "cbLaboratoryAccounting");
            this.cbLaboratoryAccounting.Name = "cbLaboratoryAccounting";
            this.cbLaboratoryAccounting.UseVisualStyleBackColor = true;
            // 
            // ScheinPrivatEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbLaboratoryAccounting);
            this.Controls.Add(this.tbAccountingInformation);
            this.Controls.Add(this.lblAccountingInformation);
            this.Controls.Add(this.buttonEditVarInvoiceRecipient);
            this.Controls.Add(this.gbStationaereBehandlung);
            this.Controls.Add(this.rbRechnung);
            this.Controls.Add(this.rbPVS);
            this.Controls.Add(this.dtePostponedDate);
            this.Controls.Add(this.checkBoxPostpone);
            this.Controls.Add(this.gbProperties);
            this.Controls.Add(this.gbSteigerungsfaktor);
            this.Controls.Add(this.tbVarInvoiceRecipient);
            this.Controls.Add(this.checkBoxVarInvoiceRecipient);
            this.Controls.Add(this.cbVertragsart);
            this.Controls.Add(this.labelVertragsart);
            this.Controls.Add(this.gbCareProvider);
            this.Controls.Add(this.labelScheinType);
            this.Controls.Add(this.kvkDataControl);
            this.Name = "ScheinPrivatEditControl";
            this.gbCareProvider.ResumeLayout(false);
            this.gbCareProvider.PerformLayout();
            this.gbSteigerungsfaktor.ResumeLayout(false);
            this.gbSteigerungsfaktor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSFLabor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSFTechnisch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSFAerztlich)).EndInit();
            this.gbProperties.ResumeLayout(false);
            this.gbProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePostponedDate)).EndInit();
            this.gbStationaereBehandlung.ResumeLayout(false);
            this.gbStationaereBehandlung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAufenthaltstage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEntlassung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteAufnahme)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
