using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using IPatientManagementService = Dorrezo.Evlerio.Client.Services.IPatientManagementService;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Editor of a KV Schein: the card data (KvkDataControl), the quarter (FK4101), the Schein
    /// subgroup (FK4239) and the defer check box; the Schein kinds 0101-0104 put their own fields
    /// into panelScheinSpecificContent and groupBoxSdk. CreateByScheinType picks the editor.
    /// </summary>
    [ToolboxItem(false)]
    public class ScheinEditControl : UserControl
    {
        private Schein _Schein;
        private string _UnchangedScheinData;
        private Patient _Patient;
        private IScheinManagementService _SmService;
        private IUserManagementService _UmService;
        private IPatientManagementService _PmService;
        private bool _Initializing;

        private IContainer components;
        private KvkDataControl kvkDataControl;
        private Label labelQuarter;
        private ComboBox comboBoxQuarter;
        private Label labelScheinuntergruppe;
        private ComboBox comboBoxScheinuntergruppe;
        protected internal Panel panelScheinSpecificContent;
        protected internal GroupBox groupBoxSdk;
        protected internal CheckBox checkBoxDeferSchein;
        protected MandatoryFieldExtender mandatoryFieldExtender;
        protected ToolTip toolTip;

        public ScheinEditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the editor of a Schein kind: 0101 ambulant treatment, 0102 referral, 0103
        /// Belegarzt treatment, 0104 emergency; any other kind gets this general editor.
        /// hasASVContext marks a Schein of the ASV (ambulante spezialfachärztliche Versorgung).
        /// </summary>
        public static ScheinEditControl CreateByScheinType(ScheinType scheinType, bool hasASVContext)
        {
            ScheinEditControl result;
            switch (scheinType)
            {
                case ScheinType.AmbulanteBehandlung:
                    result = new Schein0101EditControl();
                    break;
                case ScheinType.Ueberweisung:
                    result = new Schein0102EditControl();
                    break;
                case ScheinType.BelegaerztlicheBehandlung:
                    result = new Schein0103EditControl();
                    break;
                case ScheinType.Notfall:
                    result = new Schein0104EditControl();
                    break;
                default:
                    result = new ScheinEditControl();
                    break;
            }
            result.HasASVContext = hasASVContext;
            return result;
        }

        /// <summary>
        /// True when the Schein is edited in an ASV context.
        /// </summary>
        public bool HasASVContext { get; set; }

        /// <summary>
        /// Name of the Schein kind, the caption of the edit form.
        /// </summary>
        public virtual string ScheinName
        {
            get { return SR.ScheinNameGeneral; }
        }

        /// <summary>
        /// Schein the control works on. Assigning it keeps a copy for UndoScheinChanges, shows
        /// its quarter and subgroup and hands it and its quarter on to the card data.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Schein Schein
        {
            get { return _Schein; }
            set
            {
                _Schein = value;
                if (_Schein == null)
                {
                    _UnchangedScheinData = null;
                    return;
                }
                _UnchangedScheinData = ContainerTools.SerializeObjectToXml(_Schein);
                kvkDataControl.ScheinCreationDate = _Schein.ScheinId > 0 ? (DateTime?)_Schein.CreationDate : null;
                checkBoxDeferSchein.Checked = _Schein.Postpone;
                FillQuarters();
                kvkDataControl.Quarter = _Schein.FK4101;
                kvkDataControl.Schein = _Schein;
                FillScheinuntergruppen();
            }
        }

        /// <summary>
        /// Card data the Schein is written on.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KVK Kvk
        {
            get { return kvkDataControl.Kvk; }
            set
            {
                if (value == null)
                {
                    MessageDialog.ShowError(this, SR.KvkDataControl_NoKVK);
                    return;
                }
                kvkDataControl.Kvk = value;
            }
        }

        internal KvkDataControl KvkDataControl
        {
            get { return kvkDataControl; }
        }

        /// <summary>
        /// Patient of the Schein.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Patient Patient
        {
            get { return _Patient; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                _Patient = value;
                kvkDataControl.Patient = _Patient;
            }
        }

        protected IScheinManagementService SmService
        {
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

        /// <summary>
        /// Checks the mandatory fields and asks for default values of empty ones.
        /// </summary>
        public virtual ScheinReadyToSave CheckReadyToSave()
        {
            if (_Schein == null || !kvkDataControl.ScheinCreationDate.HasValue)
                return ScheinReadyToSave.MissingMandatoryFieldValues;
            if (CheckDefaultValuesRequested())
                return ScheinReadyToSave.DefaultValuesRequested;
            return ScheinReadyToSave.Ok;
        }

        /// <summary>
        /// Returns true to stop saving because a field the kind needs is empty and its default was
        /// declined.
        /// </summary>
        protected virtual bool CheckDefaultValuesRequested()
        {
            return false;
        }

        /// <summary>
        /// Stores the card data and the Schein (insert for a new one, else update).
        /// </summary>
        public virtual void SaveSchein(CancelEventArgs e)
        {
            if (_Schein == null || _Schein.Accounted || _Schein.Deleted)
                return;

            if (kvkDataControl.ContainsModifiedKvkData)
            {
                kvkDataControl.SaveKvk(e);
                if (e.Cancel)
                    return;
                _Schein.KvkId = Kvk.KVKID;
            }

            _Schein.Postpone = checkBoxDeferSchein.Checked;
            if (kvkDataControl.ScheinCreationDate.HasValue)
                _Schein.CreationDate = kvkDataControl.ScheinCreationDate.Value;

            if (_Schein.ScheinId <= 0)
            {
                _Schein.KvkId = Kvk.KVKID;
                _Schein.PatientId = _Patient.PatientID;
                _Schein.DiagnosisError = true;
                _Schein.LeistungError = true;
                // Valid from its creation day (a case split has set its own start) to the end of
                // its quarter, as an IV Schein and a reopened one are.
                if (_Schein.ValidFrom == DateTime.MinValue)
                    _Schein.ValidFrom = _Schein.CreationDate.Date;
                if (_Schein.ValidUntil == DateTime.MinValue)
                    _Schein.ValidUntil = SmService.GetLastDataOfQuarter(_Schein.FK4101);
                _Schein.ScheinId = SmService.InsertSchein(_Schein, this);
            }
            else
            {
                SmService.UpdateSchein(_Schein);
            }
            _UnchangedScheinData = ContainerTools.SerializeObjectToXml(_Schein);
        }

        /// <summary>
        /// Puts the values the Schein had when it was assigned back into it.
        /// </summary>
        public void UndoScheinChanges()
        {
            if (string.IsNullOrEmpty(_UnchangedScheinData) || _Schein == null)
                return;
            object orgSchein = ContainerTools.DeserializeObjectFromXml(_UnchangedScheinData, _Schein.GetType());
            if (orgSchein == null)
                return;
            foreach (System.Reflection.PropertyInfo pi in _Schein.GetType().GetProperties())
            {
                if (pi.GetSetMethod(false) != null && pi.GetIndexParameters().Length == 0)
                    pi.SetValue(_Schein, pi.GetValue(orgSchein, null), null);
            }
        }

        /// <summary>
        /// After a case split the card and creation date start afresh.
        /// </summary>
        protected virtual void ResetBasicControlsAfterFalltrennung()
        {
            kvkDataControl.ScheinCreationDate = null;
            checkBoxDeferSchein.Checked = false;
        }

        /// <summary>
        /// Writes the chosen quarter into FK4101 and refreshes the subgroups valid in it.
        /// </summary>
        protected virtual void ComboBoxQuarter_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_Initializing || _Schein == null || !(comboBoxQuarter.SelectedItem is int))
                return;
            _Schein.FK4101 = (int)comboBoxQuarter.SelectedItem;
            kvkDataControl.Quarter = _Schein.FK4101;
            FillScheinuntergruppen();
        }

        /// <summary>
        /// Writes the chosen subgroup into FK4239.
        /// </summary>
        protected virtual void ComboBoxScheinuntergruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_Initializing || _Schein == null || !(comboBoxScheinuntergruppe.SelectedItem is ScheinUntergruppe))
                return;
            _Schein.FK4239 = (ScheinUntergruppe)comboBoxScheinuntergruppe.SelectedItem;
        }

        /// <summary>
        /// Shows a quarter number as quarter/year (42026 as 4/2026), as QuarterSelection does.
        /// </summary>
        private void ComboBoxQuarter_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem is int)
                e.Value = string.Format("{0}/{1}", (int)e.ListItem / 10000, (int)e.ListItem % 10000);
        }

        /// <summary>
        /// Shows a subgroup by its display text.
        /// </summary>
        private void ComboBoxScheinuntergruppe_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem is ScheinUntergruppe)
                e.Value = ContainerTools.GetDisplayText(e.ListItem);
        }

        /// <summary>
        /// The Schein's quarter and the current one (quarter numbers as FK4101 writes them: 12008
        /// is the first quarter of 2008).
        /// </summary>
        private void FillQuarters()
        {
            _Initializing = true;
            comboBoxQuarter.Items.Clear();
            int current = SmService.GetQuarter(DateTime.Today);
            if (_Schein.FK4101 > 0 && _Schein.FK4101 != current)
                comboBoxQuarter.Items.Add(_Schein.FK4101);
            comboBoxQuarter.Items.Add(current);
            if (_Schein.FK4101 <= 0)
                _Schein.FK4101 = current;
            comboBoxQuarter.SelectedItem = _Schein.FK4101;
            _Initializing = false;
        }

        private void FillScheinuntergruppen()
        {
            _Initializing = true;
            comboBoxScheinuntergruppe.Items.Clear();
            List<ScheinUntergruppe> valid = null;
            if (Kvk != null && Kvk.KVBereich != null)
                valid = SmService.GetFK4239ValidValues(_Schein.ScheinType, Kvk.KVBereich, SmService.GetFirstDateOfQuarter(_Schein.FK4101));
            if (valid != null)
            {
                foreach (ScheinUntergruppe item in valid)
                    comboBoxScheinuntergruppe.Items.Add(item);
            }
            if (!comboBoxScheinuntergruppe.Items.Contains(_Schein.FK4239))
                comboBoxScheinuntergruppe.Items.Insert(0, _Schein.FK4239);
            comboBoxScheinuntergruppe.SelectedItem = _Schein.FK4239;
            _Initializing = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.kvkDataControl = new KvkDataControl();
            this.labelQuarter = new Label();
            this.comboBoxQuarter = new ComboBox();
            this.labelScheinuntergruppe = new Label();
            this.comboBoxScheinuntergruppe = new ComboBox();
            this.panelScheinSpecificContent = new Panel();
            this.groupBoxSdk = new GroupBox();
            this.checkBoxDeferSchein = new CheckBox();
            this.mandatoryFieldExtender = new MandatoryFieldExtender(this.components);
            this.toolTip = new ToolTip(this.components);
            this.groupBoxSdk.SuspendLayout();
            this.SuspendLayout();
            // 
            // kvkDataControl
            // 
            this.kvkDataControl.Dock = DockStyle.Top;
            this.kvkDataControl.Name = "kvkDataControl";
            this.kvkDataControl.TabIndex = 0;
            // 
            // groupBoxSdk
            // 
            this.groupBoxSdk.Controls.Add(this.labelQuarter);
            this.groupBoxSdk.Controls.Add(this.comboBoxQuarter);
            this.groupBoxSdk.Controls.Add(this.labelScheinuntergruppe);
            this.groupBoxSdk.Controls.Add(this.comboBoxScheinuntergruppe);
            this.groupBoxSdk.Dock = DockStyle.Top;
            this.groupBoxSdk.Name = "groupBoxSdk";
            this.groupBoxSdk.Size = new Size(600, 76);
            this.groupBoxSdk.TabIndex = 1;
            this.groupBoxSdk.TabStop = false;
            // 
            // labelQuarter
            // 
            this.labelQuarter.AutoSize = true;
            this.labelQuarter.Location = new Point(8, 22);
            this.labelQuarter.Name = "labelQuarter";
            this.labelQuarter.Text = "Quartal:";
            // 
            // comboBoxQuarter
            // 
            this.comboBoxQuarter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxQuarter.Location = new Point(120, 19);
            this.comboBoxQuarter.Name = "comboBoxQuarter";
            this.comboBoxQuarter.Size = new Size(120, 21);
            this.comboBoxQuarter.TabIndex = 0;
            this.comboBoxQuarter.FormattingEnabled = true;
            this.comboBoxQuarter.Format += new ListControlConvertEventHandler(this.ComboBoxQuarter_Format);
            this.comboBoxQuarter.SelectedValueChanged += new EventHandler(this.ComboBoxQuarter_SelectedValueChanged);
            // 
            // labelScheinuntergruppe
            // 
            this.labelScheinuntergruppe.AutoSize = true;
            this.labelScheinuntergruppe.Location = new Point(8, 49);
            this.labelScheinuntergruppe.Name = "labelScheinuntergruppe";
            this.labelScheinuntergruppe.Text = "Scheinuntergruppe:";
            // 
            // comboBoxScheinuntergruppe
            // 
            this.comboBoxScheinuntergruppe.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxScheinuntergruppe.Location = new Point(120, 46);
            this.comboBoxScheinuntergruppe.Name = "comboBoxScheinuntergruppe";
            this.comboBoxScheinuntergruppe.Size = new Size(300, 21);
            this.comboBoxScheinuntergruppe.TabIndex = 1;
            this.comboBoxScheinuntergruppe.FormattingEnabled = true;
            this.comboBoxScheinuntergruppe.Format += new ListControlConvertEventHandler(this.ComboBoxScheinuntergruppe_Format);
            this.comboBoxScheinuntergruppe.SelectedValueChanged += new EventHandler(this.ComboBoxScheinuntergruppe_SelectedValueChanged);
            // 
            // panelScheinSpecificContent
            // 
            this.panelScheinSpecificContent.Dock = DockStyle.Fill;
            this.panelScheinSpecificContent.Name = "panelScheinSpecificContent";
            this.panelScheinSpecificContent.TabIndex = 2;
            // 
            // checkBoxDeferSchein
            // 
            this.checkBoxDeferSchein.AutoSize = true;
            this.checkBoxDeferSchein.Dock = DockStyle.Bottom;
            this.checkBoxDeferSchein.Name = "checkBoxDeferSchein";
            this.checkBoxDeferSchein.TabIndex = 3;
            this.checkBoxDeferSchein.Text = "Schein zurückstellen";
            // 
            // ScheinEditControl
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelScheinSpecificContent);
            this.Controls.Add(this.groupBoxSdk);
            this.Controls.Add(this.kvkDataControl);
            this.Controls.Add(this.checkBoxDeferSchein);
            this.Name = "ScheinEditControl";
            this.Size = new Size(600, 560);
            this.groupBoxSdk.ResumeLayout(false);
            this.groupBoxSdk.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
