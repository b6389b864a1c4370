/*
 * Collects search criteria for private liquidation accounting and passes them to a caller-supplied
 * callback. Init fills the combo boxes from the chosen cost center and from services, and restores
 * the current user's saved minimum amount. The search button, or StartSearch, checks that a
 * callback and a care provider are set, saves the minimum amount, builds an
 * AccountingDataCacheRequest from the controls and hands it to StartAccountingProcessMethod. The
 * callback must be assigned and Init must have run before a search. Otherwise
 * CheckMissingSelections makes the click do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Search criteria for the private liquidation accounting.
    /// </summary>
    [ToolboxItem(false)]
    public class PLAccountingControl : UserControl
    {
        #region Instance Variables

        private GroupBox _GbSearchInput;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
        private TextBox _tbPatient;
        private Button _btnStartSearch;
        private ComboBox _cbDisplay;
        private Label _lblTime;
        private Label _lblDisplay;
        private Label _lblScheinType;
        private ComboBox _cbVertragsArt;
        /// <summary>
        /// Set by GetPatientSearchString when the patient text is "#" followed by a number.
        /// </summary>
        private bool _SearchPatientId;
        private CostCenterBase _CurrentCostCenter;
        /// <summary>
        /// Holds the main window's accept button from before the last enabling call to
        /// SetAccountingStartButtonAsAcceptButton, so that it can be put back later.
        /// </summary>
        private IButtonControl _FormerAcceptButton;
        private IScheinManagementService _SmService;
        private Label _LblPatient;
        private Label _lblInvoiceAccountingType;
        private ComboBox _cbInvoiceAccountingType;
        private ComboBox comboBoxCareProviders;
        private Label label1;
        private TextBox _tbPatientNumber;
        private Label label2;
        /// <summary>
        /// Receives the finished request. While it is null, CheckMissingSelections blocks every
        /// search.
        /// </summary>
        private StartAccountingProcess _StartAccountingProcessMethod;
        private Label label3;
        private ComboBox _cbInvoiceType;
        /// <summary>
        /// The minimum amount is saved under this key per user, read back in Init and written on
        /// each search.
        /// </summary>
        private const string _PropertyContainerKey = "/PrivateLiquidation/Accounting/";
        private const string _PropertyAmount = "MinimumAmount";
        private TextBox tbMinimumAmount;
        private Label label4;
        /// <summary>
        /// Cleared only for the length of a StartSearch call.
        /// </summary>
        bool _ShowSearchResultMessage = true;
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private CheckBox cbLaboratoryAccounting;
        #endregion Instance Variables

        #region CTor
        public PLAccountingControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion CTor

        #region Properties

        private IScheinManagementService SmService
        {
            get
            {
                // The service is looked up once and then cached. If it is not registered, every
                // access throws and nothing is cached.
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }
                return _SmService;
            }
        }
        #endregion

        #region event handling methods

        private void _btnStartSearch_Click(object sender, System.EventArgs e)
        {
            if (CheckMissingSelections())
                return;

            // The entered minimum amount is saved as raw text before it is parsed, even if it is
            // empty or not a number. If no container comes back, nothing is saved and the search
            // still goes on.
            IPropertyContainer property = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(_PropertyContainerKey), false);
            if (property != null)
            {
                property.SetProperty(_PropertyAmount, tbMinimumAmount.Text);
                AppRuntime.PropertyService.SaveProperties(property);
            }

            // The casts rely on Init having selected index 0 in each combo. The care provider
            // value is already known to be a long from CheckMissingSelections.
            AccountingDataCacheRequest accountingDataCacheRequest = new AccountingDataCacheRequest() {
                CareProviderId = (long)comboBoxCareProviders.SelectedValue,
                From = GetStartDate(), Until = GetEndDate(),
                InvoiceAccountingType = (InvoiceAccountingType)_cbInvoiceAccountingType.SelectedValue,
                VertragsArt = (VertragsartPrivat)_cbVertragsArt.SelectedValue, PatientName = _tbPatient.Text,
                PatientNumber = _tbPatientNumber.Text,
                LaboratoryAccounting = cbLaboratoryAccounting.Checked
            };
            // If the user-management service is missing, or the user's flag is not 0,
            // SearchForPEDVNumber keeps its default.
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            if (userManagementService != null)
                if (userManagementService.GetPatientSearchFlagByUser(World.Instance.CurrentUser) == 0)
                    accountingDataCacheRequest.SearchForPEDVNumber = true;

            // The "Alle" entry carries -1, so choosing it leaves InvoiceType unset and does not
            // filter by invoice type.
            if ((int)_cbInvoiceType.SelectedValue >= 0)
                accountingDataCacheRequest.InvoiceType = (InvoiceType)_cbInvoiceType.SelectedValue;

            float minimumAmount = 0;
            // The text is parsed with float.TryParse. Empty or unparsable text leaves
            // MinimumAmount unset instead of sending 0.
            if (!string.IsNullOrEmpty(tbMinimumAmount.Text) && float.TryParse(tbMinimumAmount.Text, out minimumAmount))
            {
                accountingDataCacheRequest.MinimumAmount = minimumAmount;
            }
            StartAccountingProcessMethod(accountingDataCacheRequest);
        }

        private void _dtpStartDate_ValueChanged(object sender, System.EventArgs e)
        {
            if (_dtpStartDate.Value == null) return;

            // CloseUp shuts the open drop-down before the dialog shows. Assigning DateTime.Now
            // raises ValueChanged again, but that value is not after today, so the handler stops
            // there.
            if (_dtpStartDate.DateTime.Date > DateTime.Today)
            {
                _dtpStartDate.CloseUp();
                MessageDialog.Show(this, SR.SearchCriteriaControlDateForwardError);
                _dtpStartDate.Value = DateTime.Now;
            }
        }

        private void _dtpMaxDate_ValueChanged(object sender, System.EventArgs e)
        {
            if (_dtpMaxDate.Value != null)
            {

                // Von-Zeitpunkt darf nicht nach Bis-Zeitpunkt liegen
                if (_dtpStartDate.Value == null)
                    return;
                // Both reset values are today. Today cannot be before a valid start date, because
                // the start date may not be in the future, so the re-raised event passes both
                // checks. When the start date is empty, neither check runs.
                if (_dtpMaxDate.DateTime.Date < _dtpStartDate.DateTime.Date)
                {
                    _dtpMaxDate.CloseUp();
                    MessageDialog.Show(this, SR.DateFailure);
                    _dtpMaxDate.Value = DateTime.Today;
                }

                // Zeitpunkt darf nicht in der Zukunft liegen
                if (_dtpMaxDate.DateTime.Date > DateTime.Today)
                {
                    _dtpMaxDate.CloseUp();
                    MessageDialog.Show(this, SR.SearchCriteriaControlDateForwardError);
                    _dtpMaxDate.Value = DateTime.Today;
                }
            }
            else
            {   // Null-Datum
                MessageDialog.Show(this, SR.DateMissing);
                _dtpMaxDate.Value = DateTime.Today;
            }
        }

        /// <summary>
        /// Fills every criterion for the given cost center and leaves the start date empty and the
        /// end date at today. The invoice-type combo is enabled only when the cost center has a
        /// Privat accounting entry.
        /// </summary>
        internal void Init(CostCenterBase selectedCostcenter)
        {
            // Accounting Combobox befüllen
            List<AbrechnungsInfo> infos = new List<AbrechnungsInfo>(selectedCostcenter.AbrechnungsInfos);
            bool enableAll = (infos != null) && infos.Exists(p => p.AbrechnungsArt.Equals(AccountingMode.Privat));

            //InvoiceType comboBox
            List<ComboBoxItem> invoiceTypes = new List<ComboBoxItem>();
            // The -1 sentinel means "all" and is read back in the search handler.
            invoiceTypes.Insert(0, new ComboBoxItem("Alle", -1));
            foreach (InvoiceType eachEnum in Enum.GetValues(typeof(InvoiceType)))
                invoiceTypes.Add(new ComboBoxItem(eachEnum.GetDisplayText(), eachEnum));
            _cbInvoiceType.DataSource = invoiceTypes;
            _cbInvoiceType.DisplayMember = "Text";
            _cbInvoiceType.ValueMember = "Tag";

            _cbInvoiceType.Enabled = _cbInvoiceType.Items.Count > 1 & enableAll;
            _cbInvoiceType.SelectedIndex = 0;

            //InvoiceAccountingType combobox
            ContainerTools.FillComboBoxEnum(_cbInvoiceAccountingType, typeof(InvoiceAccountingType));
            _cbInvoiceAccountingType.Enabled = _cbInvoiceAccountingType.Items.Count > 1;
            _cbInvoiceAccountingType.SelectedIndex = 0;

            // VertragsartPrivat combobox
            ContainerTools.FillComboBoxEnum(_cbVertragsArt, SmService.GetAllValidVertragsArten(true));
            _cbVertragsArt.Enabled = _cbVertragsArt.Items.Count > 1;
            _cbVertragsArt.SelectedIndex = 0;


            _CurrentCostCenter = selectedCostcenter;

            // An empty start date is allowed here. The start-date handler returns early on null.
            _dtpStartDate.Value = null;
            _dtpMaxDate.Value = DateTime.Today;

            _cbDisplay.Items.Add(SR.DisplayAscending);
            _cbDisplay.Items.Add(SR.DisplayDescending);
            _cbDisplay.SelectedIndex = 0;


            IPropertyContainer property = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(_PropertyContainerKey), false);
            if (property != null)
                tbMinimumAmount.Text = property.GetString(_PropertyAmount, string.Empty);

            // The combo is cleared and disabled first, so if FillCareProviders returns early (no
            // cost center or no user), no provider is selected and searches are blocked.
            comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;

            FillCareProviders();
        }
        /// <summary>
        /// Builds the care-provider list from the current user's accounting infos for the cost
        /// center, keeping only Privat and IGEL modes. Example: infos A(Privat), A(IGEL),
        /// B(Privat), C(other) give C removed, A kept once, then "Alle", A, B with the combo
        /// enabled. A single provider gives one selected entry with the combo disabled.
        /// </summary>
        internal void FillCareProviders()
        {
            if (_CurrentCostCenter == null)
                return;

            if (World.Instance.CurrentUser == null)
                return;

            // A null result from the cost center is treated as an empty list.
            List<AbrechnungsInfo> result = new List<AbrechnungsInfo>(_CurrentCostCenter.GetAbrechnungsInfos(World.Instance.CurrentUser) ?? new AbrechnungsInfo[] { });
            //nur Abrechnungsart Fach und Haus Arzt (2/5)
            for (int index = result.Count - 1; index >= 0; index--)
            {
                if (result[index].AbrechnungsArt == AccountingMode.Privat || result[index].AbrechnungsArt == AccountingMode.IGEL)
                    continue;

                result.RemoveAt(index);
            }
            List<System.Collections.Generic.KeyValuePair<long, string>> caredersource = new List<System.Collections.Generic.KeyValuePair<long, string>>();
            foreach (AbrechnungsInfo info in result)
            {
                bool entryFound = false;
                // A linear scan removes duplicates by provider ID. The first info seen for a
                // provider supplies its display text.
                foreach (System.Collections.Generic.KeyValuePair<long, string> kvp in caredersource)
                {
                    if (kvp.Key != info.RelatedCareProvider.ID)
                        continue;

                    entryFound = true;
                    break;
                }
                if (entryFound)
                    continue;
                caredersource.Add(new System.Collections.Generic.KeyValuePair<long, string>(info.RelatedCareProvider.ID,info.RelatedCareProvider.ToString()));
            }
            if (caredersource.Count > 1)
            {
                // The -1 "all" entry is added only when there is more than one provider to pick
                // from.
                caredersource.Insert(0, new System.Collections.Generic.KeyValuePair<long, string>(-1, SR.Alle));
            }
            comboBoxCareProviders.DataSource = caredersource;
            comboBoxCareProviders.DisplayMember = "Value";
            comboBoxCareProviders.ValueMember = "Key";
            comboBoxCareProviders.Enabled = caredersource.Count > 1;
            if (caredersource.Count > 0)
            {
                comboBoxCareProviders.SelectedIndex = 0;
            }
            comboBoxCareProviders.Enabled = caredersource.Count > 1;
        }

        /// <summary>
        /// Calls should come in pairs, enabling before disabling. Disabling first puts back a null
        /// accept button, and enabling twice saves this control's own button as the former one.
        /// </summary>
        public void SetAccountingStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = _btnStartSearch;
                _btnStartSearch.Focus();
                _btnStartSearch.Select();
            }
            else
            {
                AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
        }

        /// <summary>
        /// Manuelles triggern der Suche
        /// </summary>
        internal void StartSearch(object sender)
        {
            // The flag is restored after the handler returns. If the handler throws, the restore
            // line does not run.
            _ShowSearchResultMessage = false;
            _btnStartSearch_Click(sender, EventArgs.Empty);
            _ShowSearchResultMessage = true;
        }

        /// <summary>
        /// Callback that starts the accounting process.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal StartAccountingProcess StartAccountingProcessMethod
        {
            get
            {
                return _StartAccountingProcessMethod;
            }
            set
            {
                _StartAccountingProcessMethod = value;
            }
        }


        #endregion

        #region private methods

        /// <summary>
        /// Prüft ob alle nötigen SuchKriterien ausgefüllt sind.
        /// </summary>
        private bool CheckMissingSelections()
        {
            // The search may run only when the callback is set and a care provider is selected.
            // The selected value is a long because the combo is bound to the Key of
            // KeyValuePair<long, string>.
            if (null != StartAccountingProcessMethod
                && null != comboBoxCareProviders.SelectedValue
                && comboBoxCareProviders.SelectedValue is long)
            {
                return false;
            }
            return true;
        }

        private string GetPatientSearchString()
        {
            if (_ShowSearchResultMessage || _SearchPatientId)
            {
            }

            // A one-character entry throws. Empty text or text of two or more characters goes on.
            if (_tbPatient.Text.Length != 0 && _tbPatient.Text.Length < 2)
                throw new Exception(SR.PatientSearchFieldToShort);

            // Suche nach PatientNo
            long lPatientId;
            // For example, "#123" returns "123" and marks an ID search, while "#12a" fails the
            // parse and goes to the patient-management service as free text.
            if (_tbPatient.Text.StartsWith("#") && long.TryParse(_tbPatient.Text.Substring(1), out lPatientId))
            {
                _SearchPatientId = true;
                return _tbPatient.Text.Substring(1);
            }
            _SearchPatientId = false;
            return ServiceManager.GetService<IPatientManagementService>().CreateFindPatientSearchString(_tbPatient.Text);
        }

        private DateTime GetEndDate()
        {
            // Moves the chosen end day to 23:59:59, so the search range covers the whole last day.
            return _dtpMaxDate.DateTime.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
        }

        private DateTime GetStartDate()
        {
            return _dtpStartDate.DateTime.Date;
        }

        private bool GetSortOrder()
        {
            // Compares the selected display text with the ascending resource string. Any other
            // selection, including none, means descending.
            if (_cbDisplay.SelectedItem as string == SR.DisplayAscending)
                return true;
            return false;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and texts come from the resource file. Only the two date ValueChanged handlers
        /// and the button Click handler are wired here. StartSearch calls the click handler
        /// directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLAccountingControl));
            this._GbSearchInput = new System.Windows.Forms.GroupBox();
            this.cbLaboratoryAccounting = new System.Windows.Forms.CheckBox();
            this.tbMinimumAmount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._cbInvoiceType = new System.Windows.Forms.ComboBox();
            this._tbPatientNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbPatient = new System.Windows.Forms.TextBox();
            this._btnStartSearch = new System.Windows.Forms.Button();
            this._cbDisplay = new System.Windows.Forms.ComboBox();
            this._lblTime = new System.Windows.Forms.Label();
            this._lblDisplay = new System.Windows.Forms.Label();
            this._lblScheinType = new System.Windows.Forms.Label();
            this._cbVertragsArt = new System.Windows.Forms.ComboBox();
            this._LblPatient = new System.Windows.Forms.Label();
            this._lblInvoiceAccountingType = new System.Windows.Forms.Label();
            this._cbInvoiceAccountingType = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._GbSearchInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).BeginInit();
            this.SuspendLayout();
            // 
            // _GbSearchInput
            // 
            resources.ApplyResources(this._GbSearchInput, "_GbSearchInput");
            this._GbSearchInput.Controls.Add(this.cbLaboratoryAccounting);
            this._GbSearchInput.Controls.Add(this.tbMinimumAmount);
            this._GbSearchInput.Controls.Add(this.label4);
            this._GbSearchInput.Controls.Add(this.label3);
            this._GbSearchInput.Controls.Add(this._cbInvoiceType);
            this._GbSearchInput.Controls.Add(this._tbPatientNumber);
            this._GbSearchInput.Controls.Add(this.label2);
            this._GbSearchInput.Controls.Add(this.comboBoxCareProviders);
            this._GbSearchInput.Controls.Add(this.label1);
            this._GbSearchInput.Controls.Add(this._dtpStartDate);
            this._GbSearchInput.Controls.Add(this._dtpMaxDate);
            this._GbSearchInput.Controls.Add(this._tbPatient);
            this._GbSearchInput.Controls.Add(this._btnStartSearch);
            this._GbSearchInput.Controls.Add(this._cbDisplay);
            this._GbSearchInput.Controls.Add(this._lblTime);
            this._GbSearchInput.Controls.Add(this._lblDisplay);
            this._GbSearchInput.Controls.Add(this._lblScheinType);
            this._GbSearchInput.Controls.Add(this._cbVertragsArt);
            this._GbSearchInput.Controls.Add(this._LblPatient);
            this._GbSearchInput.Controls.Add(this._lblInvoiceAccountingType);
            this._GbSearchInput.Controls.Add(this._cbInvoiceAccountingType);
            this._GbSearchInput.Name = "_GbSearchInput";
            this._GbSearchInput.TabStop = false;
            // 
            // cbLaboratoryAccounting
            // 
            resources.ApplyResources(this.cbLaboratoryAccounting, "cbLaboratoryAccounting");
            this.cbLaboratoryAccounting.Name = "cbLaboratoryAccounting";
            this.cbLaboratoryAccounting.UseVisualStyleBackColor = true;
            // 
            // tbMinimumAmount
            // 
            resources.ApplyResources(this.tbMinimumAmount, "tbMinimumAmount");
            this.tbMinimumAmount.Name = "tbMinimumAmount";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _cbInvoiceType
            // 
            this._cbInvoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbInvoiceType.FormattingEnabled = true;
            resources.ApplyResources(this._cbInvoiceType, "_cbInvoiceType");
            this._cbInvoiceType.Name = "_cbInvoiceType";
            // 
            // _tbPatientNumber
            // 
            resources.ApplyResources(this._tbPatientNumber, "_tbPatientNumber");
            this._tbPatientNumber.Name = "_tbPatientNumber";
            this.toolTip1.SetToolTip(this._tbPatientNumber, resources.GetString("_tbPatientNumber.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxCareProviders
            // 
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _dtpStartDate
            // 
            resources.ApplyResources(this._dtpStartDate, "_dtpStartDate");
            this._dtpStartDate.Name = "_dtpStartDate";
            this._dtpStartDate.ValueChanged += new System.EventHandler(this._dtpStartDate_ValueChanged);
            // 
            // _dtpMaxDate
            // 
            resources.ApplyResources(this._dtpMaxDate, "_dtpMaxDate");
            this._dtpMaxDate.Name = "_dtpMaxDate";
            this._dtpMaxDate.ValueChanged += new System.EventHandler(this._dtpMaxDate_ValueChanged);
            // 
            // _tbPatient
            // 
            resources.ApplyResources(this._tbPatient, "_tbPatient");
            this._tbPatient.Name = "_tbPatient";
            this.toolTip1.SetToolTip(this._tbPatient, resources.GetString("_tbPatient.ToolTip"));
            // 
            // _btnStartSearch
            // 
            resources.ApplyResources(this._btnStartSearch, "_btnStartSearch");
            this._btnStartSearch.Name = "_btnStartSearch";
            this._btnStartSearch.UseVisualStyleBackColor = true;
            this._btnStartSearch.Click += new System.EventHandler(this._btnStartSearch_Click);
            // 
            // _cbDisplay
            // 
            this._cbDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDisplay.FormattingEnabled = true;
            resources.ApplyResources(this._cbDisplay, "_cbDisplay");
            this._cbDisplay.Name = "_cbDisplay";
            // 
            // _lblTime
            // 
            resources.ApplyResources(this._lblTime, "_lblTime");
            this._lblTime.Name = "_lblTime";
            // 
            // _lblDisplay
            // 
            resources.ApplyResources(this._lblDisplay, "_lblDisplay");
            this._lblDisplay.Name = "_lblDisplay";
            // 
            // _lblScheinType
            // 
            resources.ApplyResources(this._lblScheinType, "_lblScheinType");
            this._lblScheinType.Name = "_lblScheinType";
            // 
            // _cbVertragsArt
            // 
            this._cbVertragsArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbVertragsArt.FormattingEnabled = true;
            resources.ApplyResources(this._cbVertragsArt, "_cbVertragsArt");
            this._cbVertragsArt.Name = "_cbVertragsArt";
            // 
            // _LblPatient
            // 
            resources.ApplyResources(this._LblPatient, "_LblPatient");
            this._LblPatient.Name = "_LblPatient";
            // 
            // _lblInvoiceAccountingType
            // 
            resources.ApplyResources(this._lblInvoiceAccountingType, "_lblInvoiceAccountingType");
            this._lblInvoiceAccountingType.Name = "_lblInvoiceAccountingType";
            // 
            // _cbInvoiceAccountingType
            // 
            this._cbInvoiceAccountingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbInvoiceAccountingType.FormattingEnabled = true;
            resources.ApplyResources(this._cbInvoiceAccountingType, "_cbInvoiceAccountingType");
            this._cbInvoiceAccountingType.Name = "_cbInvoiceAccountingType";
            // 
            // PLAccountingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GbSearchInput);
            this.Name = "PLAccountingControl";
            this._GbSearchInput.ResumeLayout(false);
            this._GbSearchInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion




    }
}
