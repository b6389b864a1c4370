/*
 * Lets the user edit one BG Schein. The caller assigns Patient before Schein, because the Schein
 * setter reads the patient's KVK for a new Schein. The setter then takes an XML snapshot, fills
 * defaults when ScheinId is not positive, copies the four times into masked boxes and binds the
 * remaining fields with OnPropertyChanged updates. Employer and BG are not bound: their contact
 * IDs sit in the Tag of read-only text boxes, are changed by the search and erase buttons, and are
 * written back by SaveSchein. SaveSchein then inserts or updates the Schein, and UndoScheinChanges
 * copies the snapshot's values back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using World = Dorrezo.Evlerio.Security.World;
using System.Diagnostics;
using System.ComponentModel;
using IPatientManagementService = Dorrezo.Evlerio.Client.Services.IPatientManagementService;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// KVK Editor
    /// </summary>
    [ToolboxItem(false)]
    public partial class ScheinBGEditControl : UserControl
    {
        //***********************************************************************************************
        //
        // Fields
        //
        //***********************************************************************************************

        private BGSchein _Schein;
        /// <summary>
        /// Copy deserialized from _UnchangedScheinData. UnchangedSchein builds it on first read,
        /// and each new Schein assignment resets it to null.
        /// </summary>
        private BGSchein _UnchangedSchein;
        /// <summary>
        /// XML snapshot of the Schein, taken when it is assigned. Both UnchangedSchein and
        /// UndoScheinChanges rebuild from this string, so they see the state at assignment, not the
        /// current edits.
        /// </summary>
        private String _UnchangedScheinData;
        /// <summary>
        /// SaveSchein copies PatientID from this patient into a new Schein, and the Schein setter
        /// reads its KVK.
        /// </summary>
        private Patient _Patient;
        /// <summary>
        /// Each of the three services is resolved on first use by its property getter and cached
        /// here.
        /// </summary>
        private IScheinManagementService _SmService;
        private IPatientManagementService _PmService;
        private IUserManagementService _UmService;
        /// <summary>
        /// True while the constructor or the Schein setter fills controls.
        /// RechnungsStellungCheckedChanged checks it, so programmatic radio button changes never
        /// ask about a default.
        /// </summary>
        private Boolean _Initializing;


        //***********************************************************************************************
        //
        // Properties
        //
        //***********************************************************************************************

        /// <summary>
        /// Name of the Schein "Arztbrief", "Krankenhauseinweisung(Verlegung)",...
        /// </summary>
        public String ScheinName
        {
            get
            {
                // With no Schein assigned, this falls back to the generic BG resource text.
                if (_Schein != null)
                    return _Schein.GetScheinTypeText;
                else
                    return SR.BG;
            }
        }

        /// <summary>
        /// Schein the Control works on
        /// </summary>
        public BGSchein Schein
        {
            get { return _Schein; }
            // Assigning null only clears the field; bindings and control contents from the
            // previous Schein stay in place.
            set
            {
                _Schein = value;

                if (_Schein != null)
                {
                    // Setting the radio buttons below fires their CheckedChanged handler, and this
                    // flag keeps it from prompting the user.
                    this._Initializing = true;

                    // The snapshot is taken before defaults are applied. For a new Schein it
                    // therefore holds the values as passed in.
                    this._UnchangedScheinData = ContainerTools.SerializeObjectToXml(_Schein);
                    this._UnchangedSchein = null;

                    // WinForms throws if a second binding targets the same control property, so
                    // bindings to any earlier Schein are removed first.
                    RemoveScheinDataBindings(this);

                    // A non-positive ScheinId marks a Schein that was never inserted; it gets
                    // creation data and the UvGoae fee schedule here.
                    if (_Schein.ScheinId <= 0)
                    {
                        _Schein.CreationDate = DateTime.Now;
                        _Schein.FK4101 = SmService.GetFK4101Value(DateTime.Now);
                        _Schein.FK4106 = Ktab.None;
                        _Schein.FK4121 = GebuehrenOrdnung.UvGoae;
                        _Schein.FK4122 = AbrechnungsGebiet.Undefiniert;
                        _Schein.FK4123 = PersonenKreis.Undefiniert;
                        _Schein.FK4202 = false;

                        // Billing and treatment defaults are only set when the patient has a KVK.
                        // Patient must already be assigned, or this call has no patient to read.
                        if (Patient.GetKvk() != null)
                        {
                            if (UmService.SelectedCareProvider != null)
                            {
                                // H_Doctor is tested first, so a provider with both flags gets
                                // Privat. Only a provider with D_Doctor and no H_Doctor gets
                                // Selektiv.
                                if (UmService.SelectedCareProvider.H_Doctor)
                                    _Schein.Abrechnungsart = AbrechnungsArt.Privat;
                                else
                                {
                                    if (UmService.SelectedCareProvider.D_Doctor)
                                        _Schein.Abrechnungsart = AbrechnungsArt.Selektiv;
                                    else
                                        _Schein.Abrechnungsart = AbrechnungsArt.Privat;
                                }
                            }

                            _Schein.Behandlungsart = BehandlungsArt.Konsultation;
                        }
                    }

                    // SaveSchein later reads this date back from the KVK control as the Schein's
                    // CreationDate.
                    this.kvkDataControl.ScheinCreationDate = _Schein.CreationDate;

                    // Each change of Checked runs RechnungsStellungCheckedChanged, which writes
                    // RechnungsStellung back: PVS when rbPVS is checked, otherwise Rechnung.
                    this.rbPVS.Checked = this._Schein.RechnungsStellung == RechnungsStellung.PVS;
                    this.rbRechnung.Checked = this._Schein.RechnungsStellung == RechnungsStellung.Rechnung;

                    // Times are shown as four digits with hour then minute, so 9:05 becomes
                    // "0905". SaveSchein parses the box text back through GetFormattedTime,
                    // because these boxes are not data bound.
                    if (this._Schein.TimeOfAccident.HasValue)
                        this.mtbTimeOfAccident.Text = this._Schein.TimeOfAccident.Value.Hour.ToString("00") + this._Schein.TimeOfAccident.Value.Minute.ToString("00");

                    if (this._Schein.TimeArrivedOn.HasValue)
                        this.mtbTimeArrivedOn.Text = this._Schein.TimeArrivedOn.Value.Hour.ToString("00") + this._Schein.TimeArrivedOn.Value.Minute.ToString("00");

                    if (this._Schein.StartWorkingTime.HasValue)
                        this.mtbStartWorkingTime.Text = this._Schein.StartWorkingTime.Value.Hour.ToString("00") + this._Schein.StartWorkingTime.Value.Minute.ToString("00");

                    if (this._Schein.StopWorkingTime.HasValue)
                        this.mtbStopWorkingTime.Text = this._Schein.StopWorkingTime.Value.Hour.ToString("00") + this._Schein.StopWorkingTime.Value.Minute.ToString("00");

                    // A Schein without a surgery takes the single cost center the constructor put
                    // into cbCostCenter. If the constructor could not fill that box, SelectedValue
                    // is null and this cast throws.
                    if (_Schein.SurgeryId < 1)
                    {
                        _Schein.SurgeryId = ((long)cbCostCenter.SelectedValue);
                    }

                    // OnPropertyChanged writes each selection straight into _Schein, and ReadValue
                    // pushes the Schein's current value into the control now. The helper then
                    // selects the first item only if the binding selected nothing.
                    this.cbCostCenter.DataBindings.Add("SelectedValue", _Schein, "SurgeryId", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    PreselectFirstComboBoxItem(cbCostCenter);

                    this.cbAbrechnungsArt.DataBindings.Add("SelectedValue", _Schein, "AbrechnungsArt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    PreselectFirstComboBoxItem(cbAbrechnungsArt);

                    this.cbBehandlungsArt.DataBindings.Add("SelectedValue", _Schein, "BehandlungsArt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    PreselectFirstComboBoxItem(cbBehandlungsArt);

                    this.tbEmployedAs.DataBindings.Add("Text", _Schein, "EmployedAs", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // The constructor's preselected country is replaced by the Schein's
                    // Nationality code through ReadValue. No first-item fallback is applied to
                    // this box.
                    this.cbCountry.DataBindings.Add("SelectedValue", _Schein, "Nationality", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    this.tbPlaceOfAccident.DataBindings.Add("Text", _Schein, "PlaceOfAccident", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    this.tbReferenceNumber.DataBindings.Add("Text", _Schein, "ReferenceNumber", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    //EmployedSince
                    this.dteEmployedSince.DataBindings.Add("Value", _Schein, "EmployedSince", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    //DayOfAccident
                    this.dteDayOfAccident.DataBindings.Add("Value", _Schein, "DayOfAccident", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    //DayArrivedOn
                    this.dteDayArrivedOn.DataBindings.Add("Value", _Schein, "DayArrivedOn", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    //staff Accident
                    this.cbStaffAccident.DataBindings.Add("Checked", _Schein, "StaffAccident", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // The KVK control gets the Schein only after all bindings exist.
                    this.kvkDataControl.Schein = _Schein;
                    // Runs after PreselectFirstComboBoxItem, which may have enabled the box, so
                    // the cost center stays read-only in every case.
                    this.cbCostCenter.Enabled = false;

                    // Accounted or deleted Scheine are shown read-only; SaveSchein also returns
                    // without writing for them.
                    Enabled = !_Schein.Accounted && !_Schein.Deleted;

                    // The employer's display text is loaded by ID and shown only if exactly one
                    // contact matches. The Tag keeps the ID, which SaveSchein unboxes as Int64.
                    if (_Schein.EmployerId > 0)
                    {
                        using (IContactService cos = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
                        {

                            var request = new ContactListRequest()
                            {
                                ContactId = _Schein.EmployerId
                            };

                            var result = new List<Contact>(cos.GetContactsBy(request));

                            if (result.Count == 1)
                            {
                                this.tbEmployer.Text = result[0].ToString();
                                this.tbEmployer.Tag = _Schein.EmployerId;

                                // The tooltip is only set when the contact found really is an
                                // Employer.
                                if (result[0] is Employer)
                                    toolTip1.SetToolTip(tbEmployer,(result[0] as Employer).ToString());
                            }
                        }
                    }

                    // Same lookup as for the employer, with the BG's full name as tooltip.
                    if (_Schein.BG_ID > 0)
                    {
                        using (IContactService cos = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
                        {

                            var request = new ContactListRequest()
                            {
                                ContactId = _Schein.BG_ID
                            };

                            var result = new List<Contact>(cos.GetContactsBy(request));

                            if (result.Count == 1)
                            {
                                this.tbBGIK.Text = result[0].ToString();
                                this.tbBGIK.Tag = Schein.BG_ID;

                                if (result[0] is BG)
                                    toolTip1.SetToolTip(tbBGIK, (result[0] as BG).BGFullName);
                            }
                        }
                    }

                    // Only reached for a non-null Schein, which also clears a flag the constructor
                    // left set when it returned early.
                    this._Initializing = false;
                }

            }
        }

        /// <summary>
        /// The unchanged Schein object
        /// </summary>
        [Browsable(false)]
        protected BGSchein UnchangedSchein
        {
            // Returns null until a Schein with a snapshot is assigned. The copy is deserialized
            // once per assignment and then reused, so it stays separate from the edited object.
            get
            {
                if (String.IsNullOrEmpty(this._UnchangedScheinData) || _Schein == null)
                    return null;

                if (_UnchangedSchein == null)
                {
                    _UnchangedSchein = ContainerTools.DeserializeObjectFromXml(this._UnchangedScheinData, typeof(BGSchein)) as BGSchein;
                }

                return _UnchangedSchein;
            }
        }

        /// <summary>
        /// kvk the Control works on
        /// </summary>
        public KVK Kvk
        {
            get
            {
                return this.kvkDataControl.Kvk;
            }
            // A null KVK only shows an error and keeps the current one. An assigned KVK makes the
            // proof-of-insurance box uncheckable.
            set
            {
                if (value == null)
                {
                    MessageDialog.ShowError(this, SR.KvkDataControl_NoKVK);
                    return;
                }

                this.kvkDataControl.Kvk = value;
                this.kvkDataControl.ProofOfInsuranceCheckable = false;
            }
        }

        /// <summary>
        /// Reference of the <see cref="KvkDataControl"/> control
        /// </summary>
        internal KvkDataControl KvkDataControl
        {
            get { return this.kvkDataControl; }
        }

        /// <summary>
        /// Patient of the Schein
        /// </summary>
        public Patient Patient
        {
            get { return _Patient; }
            // Null is rejected, and the patient is also handed to the KVK control.
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                _Patient = value;
                this.kvkDataControl.Patient = _Patient;
            }
        }

        /// <summary>
        /// A valid <see cref="IScheinManagementService"/> instance
        /// </summary>
        protected IScheinManagementService SmService
        {
            // Resolved once from ServiceManager. A missing registration throws on every access
            // until one exists; the two getters below work the same way.
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                        throw new Exception("sm service not found.");
                }

                return _SmService;
            }
        }

        /// <summary>
        /// A valid <see cref="IUserManagementService"/> instance
        /// </summary>
        protected IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                        throw new Exception("um service not found.");
                }

                return _UmService;
            }
        }

        /// <summary>
        /// A valid <see cref="IPatientManagementService"/> instance
        /// </summary>
        protected IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                        throw new Exception("pm service not found.");
                }

                return _PmService;
            }
        }

        //***********************************************************************************************
        //
        // Constructors / Destructors
        //
        //***********************************************************************************************

        /// <summary>
        /// Default constructor
        /// </summary>
        public ScheinBGEditControl()
        {
            InitializeComponent();

            // Stays true until the end, or until a Schein is assigned if the cost center lookup
            // fails and the method returns early.
            _Initializing = true;

            // The enum combo boxes are filled before any Schein binds their SelectedValue, so the
            // binding can find matching items.
            ContainerTools.FillComboBoxEnum(this.cbAbrechnungsArt, typeof(AbrechnungsArt), false, new int[] { -1 });
            ContainerTools.FillComboBoxEnum(this.cbBehandlungsArt, typeof(BehandlungsArt), false, new int[] { -1 });

            if (!this.DesignMode)
            {
                // Country items carry the name as Text and the code as Tag. With ValueMember
                // "Tag", SelectedValue and the Nationality binding work on codes. An empty country
                // list leaves the box without a data source.
                using (var cs = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
                {
                    var cList = new List<Country>(cs.GetCountries());
                    var _ComboBoxItems = new List<ComboBoxItem>();

                    if (cList.Count > 0)
                    {
                        foreach (var country in cList)
                        {
                            _ComboBoxItems.Add(new ComboBoxItem(country.Name, country.Code));
                        }

                        this.cbCountry.DataSource = _ComboBoxItems;
                        this.cbCountry.DisplayMember = "Text";
                        this.cbCountry.ValueMember = "Tag";
                        this.cbCountry.SelectedValue = "D";
                    }
                }

                try
                {

                    // Only the currently selected cost center is offered, so the box has one item,
                    // and PreselectFirstComboBoxItem leaves it disabled.
                    var costCenter = UmService.GetSelectedCostCenter();

                    var _ComboBoxItems = new List<ComboBoxItem>();

                    _ComboBoxItems.Add(new ComboBoxItem(costCenter.Name, costCenter.ID));

                    this.cbCostCenter.DataSource = _ComboBoxItems;
                    this.cbCostCenter.DisplayMember = "Text";
                    this.cbCostCenter.ValueMember = "Tag";

                }
                catch (Exception ex)
                {
                    // The error is only traced and the method returns, so the search button image
                    // below is not set in that case.
                    Trace.TraceError(ex.Message);
                    return;
                }
            }

            this.pbEmployerSearch.Image = SR.SearchDoctor_Small.ToBitmap();

            _Initializing = false;
        }

        //***********************************************************************************************
        //
        // Methods
        //
        //***********************************************************************************************

        /// <summary>
        /// Preselect the first item of a combobox if no one could be determined otherwise
        /// </summary>
        /// <param name="comboBox">The combo box</param>
        /// <param name="index"></param>
        protected void PreselectFirstComboBoxItem(ComboBox comboBox, Int32 index = 0)
        {
            // The box is enabled only with two or more items. A selection is forced only when
            // nothing is selected, and an out-of-range index falls back to 0, e.g. index 5 on
            // three items selects the first.
            if (comboBox == null)
                throw new ArgumentNullException("comboBox");

            comboBox.Enabled = (comboBox.Items.Count > 1);

            if ((comboBox.SelectedValue == null) && (comboBox.SelectedIndex < 0) && (comboBox.Items.Count >= 1))
            {
                if (index < 0 || index > comboBox.Items.Count - 1)
                    index = 0;

                comboBox.SelectedItem = comboBox.Items[index];
            }
        }

        /// <summary>
        /// Preselect a combo box value if no one could be determined otherwise
        /// </summary>
        /// <param name="comboBox">The combo box</param>
        /// <param name="value">The value</param>
        protected void PreselectComboBoxItem(ComboBox comboBox, String value)
        {
            // Uses the same enabling rule as PreselectFirstComboBoxItem, but sets SelectedValue to
            // the given value when nothing is selected.
            if (comboBox == null)
                throw new ArgumentNullException("comboBox");

            comboBox.Enabled = (comboBox.Items.Count > 1);

            if ((comboBox.SelectedValue == null) && (comboBox.SelectedIndex < 0) && (comboBox.Items.Count >= 1))
                comboBox.SelectedValue = value;
        }

        /// <summary>
        /// Child controls are handled first and recursively. Bindings are walked from the end so
        /// RemoveAt does not shift entries still to be checked, and only bindings whose source is a
        /// Schein are removed.
        /// </summary>
        private void RemoveScheinDataBindings(Control control)
        {
            foreach (Control ct in control.Controls)
                RemoveScheinDataBindings(ct);

            for (Int32 i = control.DataBindings.Count - 1; i >= 0; i--)
            {
                if (control.DataBindings[i].DataSource is Schein)
                {
                    control.DataBindings.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// <see cref="UserControl.OnLoad"/>.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Schein must be assigned before the control loads, since its color is read here. The
            // parent form takes the same color and title.
            base.OnLoad(e);

            this.BackColor = this.Schein.ScheinColor;
            this.labelScheinType.Text = SR.ScheinManagement_BGSchein;

            if (this.ParentForm != null)
            {
                this.ParentForm.BackColor = this.BackColor;
                this.ParentForm.Text = SR.ScheinManagement_BGSchein;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so one user switch fires it twice: once for the
        /// button that becomes unchecked and once for the one that becomes checked.
        /// </summary>
        private void RechnungsStellungCheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            String text = String.Empty;
            Boolean value = false;

            if (this.rbPVS.Checked == true)
            {
                this._Schein.RechnungsStellung = RechnungsStellung.PVS;
                this.rbRechnung.Checked = false;
                text = "über PVS";
                value = false;
            }
            else
            {
                this._Schein.RechnungsStellung = RechnungsStellung.Rechnung;
                this.rbPVS.Checked = false;
                text = "als Rechnung";
                value = true;
            }

            // The prompt appears only for the sender that is now checked and only outside
            // initialization, giving one question per user switch.
            if (!_Initializing && rb != null && rb.Checked && !String.IsNullOrEmpty(text))
            {
                if (MessageDialog.YesNo(this, "Soll die Einstellung 'Abrechnung " + text + "' künftig als Standard verwendet werden?") == DialogResult.Yes)
                {
                    // The choice is stored per user, under a path that includes this workstation's
                    // name: AccountingAsInvoice is true for Rechnung and false for PVS.
                    IPropertyContainer prop = AppRuntime.PropertyService.GetPropertyContainer(((Dorrezo.Evlerio.Security.Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/BGAccounting/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
                    prop.SetBoolean("AccountingAsInvoice", value);
                    AppRuntime.PropertyService.SaveProperties(prop);
                }
            }
        }

        /// <summary>
        /// Rescindes the Schein changes
        /// </summary>
        public void UndoScheinChanges()
        {
            // Deserializes a fresh copy from the snapshot instead of reusing UnchangedSchein.
            // Values are copied onto the existing _Schein object, so its bindings stay attached.
            BGSchein orgSchein = ContainerTools.DeserializeObjectFromXml(this._UnchangedScheinData, typeof(BGSchein)) as BGSchein;

            if (orgSchein == null || _Schein == null)
                return;

            foreach (System.Reflection.PropertyInfo pi in orgSchein.GetType().GetProperties())
            {
                // Only properties with a public setter are restored. The masked time boxes and the
                // employer and BG boxes are not touched by this copy.
                if (pi.GetSetMethod(false) != null) // Setter exists
                    pi.SetValue(_Schein, pi.GetValue(orgSchein, new object[0]), new object[0]);
            }
        }

        /// <summary>
        /// Gets a formatted time from a given string 
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private DateTime? GetFormattedTime(String time)
        {
            // Expects non-null text. Right padding first and then left padding after Trim means "
            // 5" becomes "  50", then "50", then "0050", giving 00:50. A single "9" becomes
            // "9000", hour 90, and so null. Any other non-digit makes Convert.ToInt32 throw
            // FormatException.
            if (time.Length > 0)
            {
                while (time.Length < 4)
                    time = time + "0";

                time = time.Trim();

                while (time.Length < 4)
                    time = "0" + time;

                // Only hours and minutes matter; the date part is always 2000-01-01. Input is the
                // mask's digits without literals, e.g. "1430" gives 14:30 and "143" is padded
                // right to "1430". Empty text or a time outside 00:00-23:59 gives null, which
                // clears the stored time.
                Int32 hour = Convert.ToInt32(time.Substring(0, 2));
                Int32 minute = Convert.ToInt32(time.Substring(2, 2));

                if (hour > 23 || minute > 59)
                    return null;

                return new DateTime(2000, 1, 1, hour, minute, 0);
            }
            else
                return null;
        }

        /// <summary>
        /// Called from the OnHide event to persist the Schein
        /// </summary>
        /// <param name="e">Event arguments</param>
        public void SaveSchein(System.ComponentModel.CancelEventArgs e)
        {

            // Accounted or deleted Scheine are never written.
            if (_Schein.Accounted || _Schein.Deleted)
            {
                return;
            }

            // Changed KVK data is saved first. If that save sets e.Cancel, nothing on the Schein
            // is changed; otherwise the Schein points at the saved KVK.
            if (this.kvkDataControl.ContainsModifiedKvkData)
            {
                this.kvkDataControl.SaveKvk(e);

                if (e.Cancel)
                    return;

                this._Schein.KvkId = this.Kvk.KVKID;
            }

            // An empty box or an impossible time, such as "2575", stores null for that field.
            _Schein.TimeOfAccident = GetFormattedTime(this.mtbTimeOfAccident.Text);
            _Schein.TimeArrivedOn = GetFormattedTime(this.mtbTimeArrivedOn.Text);
            _Schein.StartWorkingTime = GetFormattedTime(this.mtbStartWorkingTime.Text);
            _Schein.StopWorkingTime = GetFormattedTime(this.mtbStopWorkingTime.Text);

            _Schein.CreationDate = kvkDataControl.ScheinCreationDate.Value;
            // Validity starts on January 1 of the creation year, whatever the month of creation.
            _Schein.ValidFrom = new DateTime(_Schein.CreationDate.Year, 1, 1);
            _Schein.ValidUntil = new DateTime(2200, 12, 31);

            // The Tag holds the contact ID set by loading or searching. An erased field has a null
            // Tag and stores 0.
            if (tbEmployer.Tag != null)
            {
                _Schein.EmployerId = (Int64)tbEmployer.Tag;
            }
            else
            {
                _Schein.EmployerId = 0;
            }

            if (tbBGIK.Tag != null)
            {
                _Schein.BG_ID = (Int64)tbBGIK.Tag;
            }
            else
            {
                _Schein.BG_ID = 0;
            }
                       

            // A new Schein gets its KVK, patient and both error flags before insertion. The
            // returned ID is kept, so a second save updates instead of inserting again.
            if (_Schein.ScheinId <= 0)
            {
                _Schein.KvkId = this.kvkDataControl.Kvk.KVKID;
                _Schein.PatientId = _Patient.PatientID;
                _Schein.CreationDate = kvkDataControl.ScheinCreationDate.Value;

                _Schein.DiagnosisError = true;
                _Schein.LeistungError = true;

                Int64 id = this.SmService.InsertSchein(_Schein, this);
                _Schein.ScheinId = id;
            }
            else
            {
                this.SmService.UpdateSchein(_Schein);
            }
        }

        private void CheckBoxPostpone_CheckedChanged(object sender, EventArgs e)
        {
            // The postpone date can only be edited while the postpone box is checked.
            dtePostponedDate.Enabled = checkBoxPostpone.Checked;
        }

        private void cbAbrechnungsArt_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbBehandlungsArt_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void pbBGSearch_Click(object sender, EventArgs e)
        {
            // A cancelled search returns null and leaves the current BG as it is.
            BG bg = PmService.SearchContact(ContactTypes.BG, false) as BG;

            if (bg != null)
            {
                this.tbBGIK.Text = bg.ToString();
                this.tbBGIK.Tag = bg.ContactID;
                toolTip1.SetToolTip(tbBGIK, bg.BGFullName);
            }
        }

        private void pbEmployerSearch_Click(object sender, EventArgs e)
        {
            // The employer is chosen among this patient's contacts. If it has a BG_IK, all BG
            // contacts are loaded and the first with an equal BG_IK replaces the BG field; with no
            // match, the BG field stays unchanged.
            Employer em = PmService.SelectContact(this.Patient, ContactTypes.Employer) as Employer;

            if (em != null)
            {
                this.tbEmployer.Text = em.ToString();
                this.tbEmployer.Tag = em.ContactID;
                toolTip1.SetToolTip(tbEmployer, em.ToString());


                if (!String.IsNullOrEmpty(em.BG_IK))
                {
                    using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IContactService cos = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IContactService>())
                    {
                        var request = new ContactListRequest();
                        request.ContactTypes.Add(ContactTypes.BG);

                        var result = new List<Contact>(cos.GetContactsBy(request));

                        if (result.Count > 0)
                        {
                            BG bg = result.Find(delegate (Contact p)
                                        {
                                            return (p as BG).BG_IK.Equals(em.BG_IK);
                                        }
                                    ) as BG;

                            if (bg != null)
                            {
                                this.tbBGIK.Text = bg.ToString();
                                this.tbBGIK.Tag = bg.ContactID;
                                toolTip1.SetToolTip(tbBGIK, bg.BGFullName);
                            }
                        }
                    }
                }
            }
        }

        private void pbEraseBG_Click(object sender, EventArgs e)
        {
            // Clearing the Tag makes SaveSchein store 0 as BG_ID.
            this.tbBGIK.Text = String.Empty;
            this.tbBGIK.Tag = null;
            toolTip1.SetToolTip(tbBGIK, String.Empty);


        }
        private void pbEraseEmployer_Click(object sender, EventArgs e)
        {
            // Clearing the Tag makes SaveSchein store 0 as EmployerId.
            this.tbEmployer.Text = String.Empty;
            this.tbEmployer.Tag = null;
            toolTip1.SetToolTip(tbEmployer, String.Empty);
        }
    }
}
