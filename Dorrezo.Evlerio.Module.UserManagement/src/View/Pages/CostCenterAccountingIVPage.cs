/*
 * Edits the IV billing settings of a cost center inside a tree-based user-management view. These
 * settings are the BSNR, with the KV code and billing office derived from its first two digits.
 * When the global ShowOBVINOR property is on, they also include OBVINOR certificates, an
 * emergency-case flag and two interval values. InitializePage loads the cost center or its unsaved
 * data into the controls, reads the property containers and fills the care-provider list and
 * certificate tree; SetCostCenterChanges validates the input and writes it back to the data object
 * and the property store. The _Initializing flag mutes selection handlers while lists are rebuilt,
 * and PageWasInitialized gates the KV lookup and the HasChangedIV event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement.Dialogs;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    [ToolboxItem(false)]
    public class CostCenterAccountingIVPage : ViewPageUMBase
    {
        /// <summary>
        /// Data being edited; for a saved cost center it is that object's Data, otherwise the
        /// standalone data object of the selection.
        /// </summary>
        private CostCenterData _CostCenterData;

        /// <summary>
        /// Null while the selection carries only data; the per-cost-center property container and
        /// certificate lookups are then skipped.
        /// </summary>
        private CostCenter _CostCenter;

        /// <summary>
        /// Raised from BsnrTextChanged only while the page is visible, so another page can mirror
        /// the BSNR.
        /// </summary>
        internal EventHandler KVNrWasChanged;

        /// <summary>
        /// First two BSNR characters from the last text change of two or more characters.
        /// </summary>
        private string _CurrentKVNr = string.Empty;

        private bool _Initializing;

        /// <summary>
        /// Resolved once per page instance when the object is constructed; all certificate reads
        /// and creations go through it.
        /// </summary>
        private IHausarztPlusService _HAService = Dorrezo.Common.Services.ServiceManager.GetService<IHausarztPlusService>();

        #region constructor

        /// <summary>
        /// The TextChanged handler is wired here, after InitializeComponent, so designer setup
        /// raises no lookup; the nine-digit mask matches the length check in SetCostCenterChanges.
        /// </summary>
        public CostCenterAccountingIVPage( )
		{
			InitializeComponent();

            _BsnrTextBox.TextChanged += BsnrTextChanged;
		    _BsnrTextBox.InputMask = "999999999";
            Description = SR.CareProviderSelection_IV;
		    Key = PageKeys.CostCenterIVPage;
		}

        #endregion

        #region methods

        protected override void Discard(EventArgs e)
        {
            // A selection holding only CostCenterData and no business object is a cost center that
            // has not been saved, so the tree selection is refreshed to drop it; Parent must be a
            // TreeDocumentBaseView or the cast throws.
            if (TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is CostCenterData)
            {
                ((TreeDocumentBaseView)Parent).RefreshCurrentSelection(); //Kann nur für neue CostCenter gelten
            }
            base.Discard(e);
        }

        /// <summary>
        /// Order matters: fields are filled first, then _Initializing is raised around the list and
        /// certificate setup, and focus is set last.
        /// </summary>
        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);

            // The page is disabled while the stored values are copied into the controls and
            // re-enabled afterwards, but only when a business object exists.
            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                Enabled = false;
            }

            // These checks read the TripleOfSBOD property, not the parameter passed in.
            if (TripleOfSBOD.SecurityBusinessObject is CostCenter)
            {
                _CostCenterData = ((CostCenter) TripleOfSBOD.SecurityBusinessObject).Data;
                _CostCenter = (CostCenter) TripleOfSBOD.SecurityBusinessObject;
            }
            else
            {
                // This branch requires SecurityBusinessObjectData to be CostCenterData; any other
                // type makes the cast throw.
                _CostCenterData = (CostCenterData) TripleOfSBOD.SecurityBusinessObjectData;
                _CostCenter = (CostCenter) TripleOfSBOD.SecurityBusinessObject; // kann auch null sein
            }

            _AbrechnungsstelleTextBox.Text = _CostCenterData.Abrechnungsstelle;
			_KVKennungTextBox.Text = _CostCenterData.KVBezirk;
            _BsnrTextBox.Text = _CostCenterData.BSNR;

            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                Enabled = true;
            }

            // Keeps cmbCareProvider_SelectedIndexChanged from toggling the certificate buttons
            // while the list is rebound; they are disabled explicitly below.
            _Initializing = true;
            FillCareProvider();

            bool showOBVINOR = false;
            // Owner 0 addresses the global OBVINOR container; a missing container aborts
            // initialization with ArgumentNullException.
            var pc = AppRuntime.PropertyService.GetPropertyContainer(0,
                     UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"/System/OBVINOR/")));

            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }
            showOBVINOR = pc.GetBoolean(UncPathHelper.ExtractKey("ShowOBVINOR"), false);

            gbOBVINOR.Visible = showOBVINOR;

            if (showOBVINOR)
            {
                FillOBVINORCertificates();
                btnAddCertificate.Enabled = false;
                btnRefreshCertificate.Enabled = false;

                bool show = false;

                // Cleared so that a new cost center, which has no ID, leaves pc null and skips
                // both the emergency check and the reset.
                pc = null;
                if (_CostCenter != null)
                {
                    pc = AppRuntime.PropertyService.GetPropertyContainer(_CostCenter.ID, 
                        UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"/System/OBVINOR/")));
                }
                // The flag counts only if its stored date parses and lies less than one day back:
                // a flag set 10 hours ago gives date plus one day 14 hours ahead, so the box is
                // checked; one set 30 hours ago fails and is cleared below.
                if (pc != null && pc.GetBoolean("EmergencyCase", false))
                {
                    DateTime date = DateTime.MinValue;
                    if (DateTime.TryParse(pc.GetString("EmergencyCaseDate", string.Empty), out date) && 
                        date != DateTime.MinValue &&
                        (date.AddDays(1) > DateTime.Now))
                    {
                        show = true;        
                    }
                }
                if (show)
                {
                    cbOBVINOREmergencyCase.Checked = true;
                }
                else
                {
                    // An expired, unparsable or absent flag is reset and saved at once, during
                    // initialization and before any user save.
                    if (pc != null)
                    {
                        pc.SetBoolean("EmergencyCase", false);
                        pc.SetProperty("EmergencyCaseDate", string.Empty);
                        AppRuntime.PropertyService.SaveProperties(pc);
                    }
                }

                pc =
                        AppRuntime.PropertyService.GetPropertyContainer(0,
                                                                        UncPathHelper.BuildDbsUncPath(
                                                                            UncPathHelper.ExtractPath(@"/System/OBVINOR/")));
                // Defaults are 24 and 60 when the keys are missing; a stored value above the
                // Maximum set in InitializeComponent makes the NumericUpDown Value setter throw.
                nudGetConfirmationReceipt.Value = pc.GetInt32("GetConfirmationReceipt", 24);
                nudGeteLetters.Value = pc.GetInt32("geteLetters", 60);
            }

            _Initializing = false;
		    // Focus is moved to the BSNR box once all fields are filled.
		    Select(true, true);
		    _BsnrTextBox.Focus();
		}

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                _BsnrTextBox.Focus();
                _BsnrTextBox.Select();

                // PageWasInitialized is set only once the page is nested three parents deep, i.e.
                // hosted in its view; until then BSNR changes do no KV lookup and control changes
                // raise no HasChangedIV.
                if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
                {
                    PageWasInitialized = true;
                }
            }
        }

        /// <summary>
        /// Validates the page and copies its values into data, then stores the OBVINOR settings;
        /// data is updated before the property saves, so a later failure leaves it already changed.
        /// </summary>
        internal void SetCostCenterChanges(ref CostCenterData data)
        {
            var argsCancel = new CancelEventArgs(false);

            if (argsCancel.Cancel == false)
            {
                try
                {
                    // Checks the fields registered with the mandatory extender before the
                    // BSNR-specific rules run.
                    mandatoryFieldExtender.ValidateFields();

                    string lblBsnNrText = GetCleanLabelText(_BsnrLabel);
                    // The BSNR must have exactly nine digits; the label text, cleaned of markers,
                    // names the field in the message.
                    if (IsValidFieldLenght(_BsnrTextBox, 9) == false)
                    {
                        _BsnrTextBox.Select();
                        throw new Exception(string.Format(SR.UM_Nummer_Need9Digits, lblBsnNrText));
                    }

                    string errMsg;
                    bool hasError = CheckKvNummerOrBSNR(_BsnrTextBox.Text, _BsnrLabel.Text, out errMsg);
                    if (hasError)
                    {
                        throw new Exception(errMsg);
                    }

                    data.BSNR = _BsnrTextBox.Text;
                    data.Abrechnungsstelle = _AbrechnungsstelleTextBox.Text;
                    data.KVBezirk = _KVKennungTextBox.Text;

                    IPropertyContainer pc = null;

                    if (_CostCenter != null)
                    {
                        pc = AppRuntime.PropertyService.GetPropertyContainer(_CostCenter.ID,
                        UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"/System/OBVINOR/")));

                        // A new date is written only when the flag turns on, so re-saving an
                        // already flagged cost center keeps the original timestamp and its one-day
                        // window from InitializePage.
                        if (cbOBVINOREmergencyCase.Checked && (pc.GetBoolean("EmergencyCase", false) == false))
                        {
                            pc.SetBoolean("EmergencyCase", true);

                            pc.SetProperty("EmergencyCaseDate", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
                        }
                        else if (cbOBVINOREmergencyCase.Checked == false)
                        {
                            pc.SetBoolean("EmergencyCase", false);
                            pc.SetProperty("EmergencyCaseDate", string.Empty);
                        }
                        AppRuntime.PropertyService.SaveProperties(pc);
                    }

                    // The two interval values are global (owner 0) and are saved even when no cost
                    // center exists yet.
                    pc =
                        AppRuntime.PropertyService.GetPropertyContainer(0,
                                                                        UncPathHelper.BuildDbsUncPath(
                                                                            UncPathHelper.ExtractPath(@"/System/OBVINOR/")));
                    pc.SetInt32("GetConfirmationReceipt", (int) nudGetConfirmationReceipt.Value);
                    pc.SetInt32("geteLetters", (int) nudGeteLetters.Value);
                    AppRuntime.PropertyService.SaveProperties(pc);
                }
                catch (Exception exp)
                {
                    SelectPageWithIndex(3);
                    throw exp;
                }
            }
        }

        /// <summary>
        /// Offers care providers only when the cost center bills by IV, and only those with a
        /// non-empty IDCode; otherwise the list is bound empty.
        /// </summary>
        void FillCareProvider()
        {
            var items = new List<ComboBoxItem>();

            List<CareProvider> cpList = new List<CareProvider>();
            if (_CostCenter != null && _CostCenter.AbrechnungsArtIV)
            {
                foreach (CareProvider prov in _CostCenter.CareProviders)
                {
                    if (!string.IsNullOrEmpty(prov.IDCode))
                    {
                        cpList.Add(prov);
                    }
                }
            }

            foreach (CareProvider prov in cpList)
            {
                ComboBoxItem item = new ComboBoxItem(prov.ToString(), prov);
                items.Add(item);
            }
            
            cmbCareProvider.DataSource = items;
            cmbCareProvider.DisplayMember = "Text";
            cmbCareProvider.ValueMember = "Tag";
            // No item is preselected, so the add button stays disabled until the user picks a
            // provider.
            cmbCareProvider.SelectedIndex = -1;
            cmbCareProvider.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the tree with two root nodes, valid and expired; root nodes carry no Tag, which
        /// the selection handlers use to tell them from certificates.
        /// </summary>
        void FillOBVINORCertificates()
        {
            tvCertificates.Nodes.Clear();
            tvCertificates.TreeViewNodeSorter = new NodeSorter();

            TreeNode nodeValid = new TreeNode("Gültige Zertifikate");
            TreeNode nodeNotValid = new TreeNode("nicht mehr gültige Zertifikate");
            tvCertificates.Nodes.Add(nodeValid);
            tvCertificates.Nodes.Add(nodeNotValid);

            if (this._CostCenter != null)
            {
                // Certificates are loaded for this cost center's ID; a new cost center gets only
                // the two empty roots.
                List<OBVINORCertificate> list = _HAService.CertificateFromDB(0, _CostCenter.ID, false, false);
                if (list != null && list.Count > 0)
                {
                    foreach (OBVINORCertificate cert in list)
                    {
                        TreeNode node = new TreeNode();
                        node.Tag = cert;
                        node.Text = cert.Info.CertInfo;

                        // A certificate without an end date counts as valid; one whose end date is
                        // before today is expired, while one ending today is still valid.
                        if (cert.Info.Until != null)
                        {
                            if (cert.Info.Until.Value < System.DateTime.Today)
                            {
                                nodeNotValid.Nodes.Add(node);
                                continue;
                            }
                        }
                        nodeValid.Nodes.Add(node);
                    }
                    tvCertificates.ExpandAll();
                }
            }
        }
		
        /// <summary>
        /// The viewer is cleared first so a node whose Tag is not a certificate leaves it empty.
        /// </summary>
        void ProcessNodeSelection(TreeNode node)
        {
            certViewer.HACertificate = null;
            if (node != null && (node.Tag) is OBVINORCertificate)
            {
                certViewer.HACertificate = (node.Tag as OBVINORCertificate);
            }
        }
        #endregion

        #region events / event handling

        internal event EventHandler HasChangedIV;
        /// <summary>
        /// Forwards control edits to HasChangedIV only after the page is hosted, so values set
        /// during initialization do not mark the page changed.
        /// </summary>
        void LocalControlChanged(object sender, EventArgs e)
        {
            if (HasChangedIV != null && PageWasInitialized)
            {
                HasChangedIV(sender, e);
            }
        }

        /// <summary>
        /// Below two characters the derived fields are cleared; from two characters on, the first
        /// two digits drive the lookup, e.g. "72" from a BSNR starting "72".
        /// </summary>
        private void BsnrTextChanged(object sender, EventArgs e)
        {
            if (_BsnrTextBox.Text.Length < 2)
            {
			    _KVKennungTextBox.Text = string.Empty;
                _AbrechnungsstelleTextBox.Text = string.Empty;
            }

            if (_BsnrTextBox.Text.Length > 1)
            {
                SetKVKennungForBSNR(_BsnrTextBox.Text.Substring(0, 2), DateTime.Now);
                _CurrentKVNr = _BsnrTextBox.Text.Substring(0, 2);
            }

            // Raised only while visible, so a hidden page updated through RecievChangedBSNR does
            // not pass the change on again.
            if (KVNrWasChanged != null && Visible)
            {
                KVNrWasChanged(sender, e);
            }
        }

        /// <summary>
        /// Mirrors a BSNR typed elsewhere; the sender must be an UltraMaskedEdit or the cast
        /// throws, and setting Text runs BsnrTextChanged.
        /// </summary>
        internal void RecievChangedBSNR(object sender, EventArgs e)
        {
            // Marks the page initialized first so the following text change can already trigger
            // the KV lookup.
            if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
            {
                PageWasInitialized = true;
            }
            _BsnrTextBox.Text = ((Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit) sender).Text;
        }

        /// <summary>
        /// Converts the two-digit prefix to an int and asks the SDKV service for the mapping valid
        /// on the given date; Convert.ToInt32 throws on non-digits, which the mask normally
        /// prevents.
        /// </summary>
        void SetKVKennungForBSNR(string kvNr, DateTime date)
        {
            if (kvNr.Length > 0 && PageWasInitialized)
            {
                UKV2OKV ukv2OKV = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ISdkvService>().GetUkv2Okv(Convert.ToInt32(kvNr), date, this);
                
                // A UKV of zero or less means no mapping, and both derived fields are cleared.
                if (ukv2OKV.UKV > 0)
                {
				    _KVKennungTextBox.Text = ukv2OKV.KVKennungOkv;
                    _AbrechnungsstelleTextBox.Text = ukv2OKV.AbrechnungsstelleUkv;
                }
                else
                {
                    _KVKennungTextBox.Text = string.Empty;
                    _AbrechnungsstelleTextBox.Text = string.Empty;
                }
            }
        }

        void ButtonValidKvBereiche_Click(object sender, EventArgs e)
        {
            ShowValidKvListDialog();
        }

        private void ValidKvBereicheButton_Clicked(object sender, EventArgs e)
        {
            ShowValidKvListDialog();
        }

        /// <summary>
        /// An empty BSNR is left to the mandatory-field check in SetCostCenterChanges.
        /// </summary>
        void _BsnrTextBox_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(_BsnrTextBox.Text))
            {
                UserManagementHelper.ValidateBSNR(_BsnrTextBox.Text); // wirft ggf. exceptions 
            }
        }

        #endregion

        private void txtIDCode_TextChanged(object sender, EventArgs e)
        {
            // Adding needs a selected provider and a password; refreshing also needs a certificate
            // node, not a root node, selected.
            btnAddCertificate.Enabled = (cmbCareProvider.SelectedIndex > -1 && !string.IsNullOrEmpty(txtPW.Text));
            btnRefreshCertificate.Enabled = (cmbCareProvider.SelectedIndex > -1 && !string.IsNullOrEmpty(txtPW.Text) && tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null);
        }
        private void txtPW_TextChanged(object sender, EventArgs e)
        {
            btnAddCertificate.Enabled = (cmbCareProvider.SelectedIndex > -1 && !string.IsNullOrEmpty(txtPW.Text));
            btnRefreshCertificate.Enabled = (cmbCareProvider.SelectedIndex > -1 && !string.IsNullOrEmpty(txtPW.Text) && tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null);
        }
        /// <summary>
        /// Uses the first certificate stored for the selected care provider plus the password to
        /// create a cost center certificate; with no provider certificate or no saved cost center
        /// nothing happens and no message is shown.
        /// </summary>
        private void btnAddCertificate_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPW.Text) && cmbCareProvider.SelectedIndex > -1 && cmbCareProvider.SelectedItem != null)
            {
                Cursor = Cursors.WaitCursor;
                string msg = string.Empty;

                CareProvider careProvider = (CareProvider)((ComboBoxItem)cmbCareProvider.SelectedItem).Tag;

                List<OBVINORCertificate> list = _HAService.CertificateFromDB(0, careProvider.ID, false, false);
                if (list != null && list.Count > 0 && _CostCenter != null)
                {
                    OBVINORCertificate cert = _HAService.CreateCostCenterOBVINORCertificate(_CostCenter.ID, careProvider.ID, list[0].Certificate, txtPW.Text);
                    if (cert != null)
                    {
                        if (!cert.HasErrors)
                        {
                            // The rebuild is muted so AfterSelect ignores the cleared tree; the
                            // explicit selection afterwards runs the handler normally and shows
                            // the certificate.
                            _Initializing = true;

                            FillOBVINORCertificates();
                            _Initializing = false;

                            tvCertificates.SelectedNode = (tvCertificates.Nodes[0]).FirstNode;
                        }
                        else
                        {
                            msg = cert.ErrorMessage;
                        }
                    }
                    else
                    {
                        msg = "Beim Erzeugen des Zertifikates ist ein Fehler aufgetreten";
                    }
                }
                // Errors are shown only after the cursor is reset, so the dialog does not appear
                // with a wait cursor.
                Cursor = Cursors.Default;

                if (!string.IsNullOrEmpty(msg))
                {
                    MessageDialog.ShowError(msg);
                }
            }
        }

        private void cmbCareProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while FillCareProvider rebinds the list.
            if (!(_Initializing))
            {
                btnAddCertificate.Enabled = (cmbCareProvider.SelectedIndex > -1 && !string.IsNullOrEmpty(txtPW.Text));
                btnRefreshCertificate.Enabled = (cmbCareProvider.SelectedIndex > -1 && !string.IsNullOrEmpty(txtPW.Text) && tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null);
            }
        }

        private void btnRefreshCertificate_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPW.Text) && cmbCareProvider.SelectedIndex > -1 &&
                tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null)
            {
                // Asks for confirmation with No as the default button, then requires the password
                // dialog to be confirmed with a non-empty password before anything is created.
                if (MessageDialog.YesNo(this, 
                        "Das erneute Erzeugen des Zertifikates sollte nur dann durchgeführt werden, wenn das bisherige Zertifikat ungültig ist", 
                        MessageBoxDefaultButton.Button2) == 
                    DialogResult.Yes)
                {
                    using (PasswordDialog lannetor = new PasswordDialog())
                    if (lannetor.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(lannetor.PassWord))
                    {
                        Cursor = Cursors.WaitCursor;
                        string msg = string.Empty;

                        CareProvider careProvider = (CareProvider)((ComboBoxItem)cmbCareProvider.SelectedItem).Tag;

                        List<OBVINORCertificate> list = _HAService.CertificateFromDB(0, careProvider.ID, false, false);
                        if (list != null && list.Count > 0 && _CostCenter != null)
                        {

                            OBVINORCertificate cert = _HAService.CreateCostCenterOBVINORCertificate(_CostCenter.ID, careProvider.ID, list[0].Certificate, txtPW.Text);
                            if (cert != null)
                            {
                                if (!cert.HasErrors)
                                {
                                    _Initializing = true;
                                    FillOBVINORCertificates();
                                    _Initializing = false;

                                    tvCertificates.SelectedNode = (tvCertificates.Nodes[0]).FirstNode;
                                }
                                else
                                {
                                    msg = cert.ErrorMessage;
                                }
                            }
                            else
                            {
                                msg = "Beim Erneuern des Zertifikates ist ein Fehler aufgetreten";
                            }
                        }
                        Cursor = Cursors.Default;

                        if (!string.IsNullOrEmpty(msg))
                        {
                            MessageDialog.ShowError(msg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Suppressed during tree rebuilds; selecting a root node clears the viewer and disables
        /// refresh.
        /// </summary>
        private void tvCertificates_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (_Initializing)
            {
                return;
            }

            if (tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null)
            {
                ProcessNodeSelection(tvCertificates.SelectedNode);
                // Here only a selected provider is required; the click handler still checks the
                // password and node before acting.
                btnRefreshCertificate.Enabled = (cmbCareProvider.SelectedIndex > -1);
            }
            else
            {
                certViewer.HACertificate = null;
                btnRefreshCertificate.Enabled = false;
            }
        }

        /// <summary>
        /// Both interval controls report edits through LocalControlChanged, like the emergency
        /// checkbox.
        /// </summary>
        private void nudGetConfirmationReceipt_ValueChanged(object sender, EventArgs e)
        {
            LocalControlChanged(sender, e);
        }

        private void nudGeteLetters_ValueChanged(object sender, EventArgs e)
        {
            LocalControlChanged(sender, e);
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region designer

        private GroupBox _AbrechNewGroupBox;
        private Label _AbrechnungsstelleLabel;
        private Button _ValidKvBereicheButton;
        private Label _BsnrLabel;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _BsnrTextBox;
        private Label _KVKennungLabel;
        private TextBox _AbrechnungsstelleTextBox;
        private TextBox _KVKennungTextBox;
        private GroupBox gbOBVINOR;
        private Button btnRefreshCertificate;
        private TreeView tvCertificates;
        private Button btnAddCertificate;
        private Label lblExistingCerts;
        private CertificateViewer certViewer;
        private ComboBox cmbCareProvider;
        private Label label2;
        private TextBox txtPW;
        private Label lblPW;
        private CheckBox cbOBVINOREmergencyCase;
        private Label label3;
        private NumericUpDown nudGetConfirmationReceipt;
        private Label label1;
        private Label label4;
        private NumericUpDown nudGeteLetters;
        private Label label5;

        /// <summary>
        /// Sets the intervals' maxima to 24 and 240, marks the BSNR as a forced mandatory input,
        /// and makes the KV code and billing office read-only fields filled only by the lookup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CostCenterAccountingIVPage));
            _AbrechNewGroupBox = new GroupBox();
            _AbrechnungsstelleLabel = new Label();
            _ValidKvBereicheButton = new Button();
            _BsnrLabel = new Label();
            _BsnrTextBox = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            _KVKennungLabel = new Label();
            _AbrechnungsstelleTextBox = new TextBox();
            _KVKennungTextBox = new TextBox();
            gbOBVINOR = new GroupBox();
            label3 = new Label();
            nudGetConfirmationReceipt = new NumericUpDown();
            label1 = new Label();
            cbOBVINOREmergencyCase = new CheckBox();
            txtPW = new TextBox();
            lblPW = new Label();
            cmbCareProvider = new ComboBox();
            label2 = new Label();
            btnRefreshCertificate = new Button();
            tvCertificates = new TreeView();
            btnAddCertificate = new Button();
            lblExistingCerts = new Label();
            certViewer = new CertificateViewer();
            label4 = new Label();
            nudGeteLetters = new NumericUpDown();
            label5 = new Label();
            _AbrechNewGroupBox.SuspendLayout();
            gbOBVINOR.SuspendLayout();
            ((ISupportInitialize)nudGetConfirmationReceipt).BeginInit();
            ((ISupportInitialize)nudGeteLetters).BeginInit();
            SuspendLayout();
            // 
            // _AbrechNewGroupBox
            // 
            _AbrechNewGroupBox.Controls.Add(_AbrechnungsstelleLabel);
            _AbrechNewGroupBox.Controls.Add(_ValidKvBereicheButton);
            _AbrechNewGroupBox.Controls.Add(_BsnrLabel);
            _AbrechNewGroupBox.Controls.Add(_BsnrTextBox);
            _AbrechNewGroupBox.Controls.Add(_KVKennungLabel);
            _AbrechNewGroupBox.Controls.Add(_AbrechnungsstelleTextBox);
            _AbrechNewGroupBox.Controls.Add(_KVKennungTextBox);
            resources.ApplyResources(_AbrechNewGroupBox, "_AbrechNewGroupBox");
            _AbrechNewGroupBox.Name = "_AbrechNewGroupBox";
            _AbrechNewGroupBox.TabStop = false;
            // 
            // _AbrechnungsstelleLabel
            // 
            resources.ApplyResources(_AbrechnungsstelleLabel, "_AbrechnungsstelleLabel");
            _AbrechnungsstelleLabel.ForeColor = SystemColors.ControlText;
            _AbrechnungsstelleLabel.Name = "_AbrechnungsstelleLabel";
            // 
            // _ValidKvBereicheButton
            // 
            resources.ApplyResources(_ValidKvBereicheButton, "_ValidKvBereicheButton");
            _ValidKvBereicheButton.Name = "_ValidKvBereicheButton";
            _ValidKvBereicheButton.UseVisualStyleBackColor = true;
            _ValidKvBereicheButton.Click += ValidKvBereicheButton_Clicked;
            // 
            // _BsnrLabel
            // 
            resources.ApplyResources(_BsnrLabel, "_BsnrLabel");
            _BsnrLabel.ForeColor = Color.Red;
            _BsnrLabel.Name = "_BsnrLabel";
            _BsnrLabel.Tag = "lblKVBillingNumber";
            // 
            // _BsnrTextBox
            // 
            resources.ApplyResources(_BsnrTextBox, "_BsnrTextBox");
            mandatoryFieldExtender.SetDescription(_BsnrTextBox, resources.GetString("_BsnrTextBox.Description"));
            mandatoryFieldExtender.SetDescriptionControl(_BsnrTextBox, _BsnrLabel);
            mandatoryFieldExtender.SetForceInput(_BsnrTextBox, true);
            mandatoryFieldExtender.SetIsMandatoryField(_BsnrTextBox, true);
            _BsnrTextBox.Name = "_BsnrTextBox";
            mandatoryFieldExtender.SetSortIndex(_BsnrTextBox, 0);
            _BsnrTextBox.Tag = "txtKVBillingNumber";
            _BsnrTextBox.Validating += _BsnrTextBox_Validating;
            // 
            // _KVKennungLabel
            // 
            resources.ApplyResources(_KVKennungLabel, "_KVKennungLabel");
            _KVKennungLabel.ForeColor = SystemColors.ControlText;
            _KVKennungLabel.Name = "_KVKennungLabel";
            // 
            // _AbrechnungsstelleTextBox
            // 
            resources.ApplyResources(_AbrechnungsstelleTextBox, "_AbrechnungsstelleTextBox");
            mandatoryFieldExtender.SetDescription(_AbrechnungsstelleTextBox, resources.GetString("_AbrechnungsstelleTextBox.Description"));
            mandatoryFieldExtender.SetDescriptionControl(_AbrechnungsstelleTextBox, _AbrechnungsstelleLabel);
            mandatoryFieldExtender.SetForceInput(_AbrechnungsstelleTextBox, false);
            mandatoryFieldExtender.SetIsMandatoryField(_AbrechnungsstelleTextBox, true);
            _AbrechnungsstelleTextBox.Name = "_AbrechnungsstelleTextBox";
            _AbrechnungsstelleTextBox.ReadOnly = true;
            mandatoryFieldExtender.SetSortIndex(_AbrechnungsstelleTextBox, 1);
            // 
            // _KVKennungTextBox
            // 
            resources.ApplyResources(_KVKennungTextBox, "_KVKennungTextBox");
            mandatoryFieldExtender.SetDescription(_KVKennungTextBox, resources.GetString("_KVKennungTextBox.Description"));
            mandatoryFieldExtender.SetDescriptionControl(_KVKennungTextBox, _KVKennungLabel);
            mandatoryFieldExtender.SetForceInput(_KVKennungTextBox, false);
            mandatoryFieldExtender.SetIsMandatoryField(_KVKennungTextBox, true);
            _KVKennungTextBox.Name = "_KVKennungTextBox";
            _KVKennungTextBox.ReadOnly = true;
            mandatoryFieldExtender.SetSortIndex(_KVKennungTextBox, 0);
            // 
            // gbOBVINOR
            // 
            gbOBVINOR.Controls.Add(label4);
            gbOBVINOR.Controls.Add(nudGeteLetters);
            gbOBVINOR.Controls.Add(label5);
            gbOBVINOR.Controls.Add(label3);
            gbOBVINOR.Controls.Add(nudGetConfirmationReceipt);
            gbOBVINOR.Controls.Add(label1);
            gbOBVINOR.Controls.Add(cbOBVINOREmergencyCase);
            gbOBVINOR.Controls.Add(txtPW);
            gbOBVINOR.Controls.Add(lblPW);
            gbOBVINOR.Controls.Add(cmbCareProvider);
            gbOBVINOR.Controls.Add(label2);
            gbOBVINOR.Controls.Add(btnRefreshCertificate);
            gbOBVINOR.Controls.Add(tvCertificates);
            gbOBVINOR.Controls.Add(btnAddCertificate);
            gbOBVINOR.Controls.Add(lblExistingCerts);
            gbOBVINOR.Controls.Add(certViewer);
            resources.ApplyResources(gbOBVINOR, "gbOBVINOR");
            gbOBVINOR.Name = "gbOBVINOR";
            gbOBVINOR.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // nudGetConfirmationReceipt
            // 
            mandatoryFieldExtender.SetDescription(nudGetConfirmationReceipt, resources.GetString("nudGetConfirmationReceipt.Description"));
            mandatoryFieldExtender.SetDescriptionControl(nudGetConfirmationReceipt, null);
            mandatoryFieldExtender.SetForceInput(nudGetConfirmationReceipt, false);
            mandatoryFieldExtender.SetIsMandatoryField(nudGetConfirmationReceipt, false);
            resources.ApplyResources(nudGetConfirmationReceipt, "nudGetConfirmationReceipt");
            nudGetConfirmationReceipt.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            nudGetConfirmationReceipt.Name = "nudGetConfirmationReceipt";
            mandatoryFieldExtender.SetSortIndex(nudGetConfirmationReceipt, -1);
            nudGetConfirmationReceipt.ValueChanged += nudGetConfirmationReceipt_ValueChanged;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // cbOBVINOREmergencyCase
            // 
            resources.ApplyResources(cbOBVINOREmergencyCase, "cbOBVINOREmergencyCase");
            cbOBVINOREmergencyCase.Name = "cbOBVINOREmergencyCase";
            cbOBVINOREmergencyCase.UseVisualStyleBackColor = true;
            cbOBVINOREmergencyCase.CheckedChanged += LocalControlChanged;
            // 
            // txtPW
            // 
            resources.ApplyResources(txtPW, "txtPW");
            mandatoryFieldExtender.SetDescription(txtPW, resources.GetString("txtPW.Description"));
            mandatoryFieldExtender.SetDescriptionControl(txtPW, null);
            mandatoryFieldExtender.SetForceInput(txtPW, false);
            mandatoryFieldExtender.SetIsMandatoryField(txtPW, false);
            txtPW.Name = "txtPW";
            mandatoryFieldExtender.SetSortIndex(txtPW, -1);
            txtPW.TextChanged += txtPW_TextChanged;
            // 
            // lblPW
            // 
            resources.ApplyResources(lblPW, "lblPW");
            lblPW.ForeColor = SystemColors.ControlText;
            lblPW.Name = "lblPW";
            // 
            // cmbCareProvider
            // 
            mandatoryFieldExtender.SetDescription(cmbCareProvider, resources.GetString("cmbCareProvider.Description"));
            mandatoryFieldExtender.SetDescriptionControl(cmbCareProvider, null);
            cmbCareProvider.DropDownStyle = ComboBoxStyle.DropDownList;
            mandatoryFieldExtender.SetForceInput(cmbCareProvider, false);
            cmbCareProvider.FormattingEnabled = true;
            mandatoryFieldExtender.SetIsMandatoryField(cmbCareProvider, false);
            resources.ApplyResources(cmbCareProvider, "cmbCareProvider");
            cmbCareProvider.Name = "cmbCareProvider";
            mandatoryFieldExtender.SetSortIndex(cmbCareProvider, -1);
            cmbCareProvider.SelectedIndexChanged += cmbCareProvider_SelectedIndexChanged;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = SystemColors.ControlText;
            label2.Name = "label2";
            // 
            // btnRefreshCertificate
            // 
            resources.ApplyResources(btnRefreshCertificate, "btnRefreshCertificate");
            btnRefreshCertificate.Name = "btnRefreshCertificate";
            btnRefreshCertificate.UseVisualStyleBackColor = true;
            btnRefreshCertificate.Click += btnRefreshCertificate_Click;
            // 
            // tvCertificates
            // 
            resources.ApplyResources(tvCertificates, "tvCertificates");
            tvCertificates.HideSelection = false;
            tvCertificates.Name = "tvCertificates";
            tvCertificates.AfterSelect += tvCertificates_AfterSelect;
            // 
            // btnAddCertificate
            // 
            resources.ApplyResources(btnAddCertificate, "btnAddCertificate");
            btnAddCertificate.Name = "btnAddCertificate";
            btnAddCertificate.UseVisualStyleBackColor = true;
            btnAddCertificate.Click += btnAddCertificate_Click;
            // 
            // lblExistingCerts
            // 
            resources.ApplyResources(lblExistingCerts, "lblExistingCerts");
            lblExistingCerts.Name = "lblExistingCerts";
            // 
            // certViewer
            // 
            certViewer.Certificate = null;
            certViewer.HACertificate = null;
            resources.ApplyResources(certViewer, "certViewer");
            certViewer.Name = "certViewer";
            certViewer.ShowCSRStatus = false;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // nudGeteLetters
            // 
            mandatoryFieldExtender.SetDescription(nudGeteLetters, resources.GetString("nudGeteLetters.Description"));
            mandatoryFieldExtender.SetDescriptionControl(nudGeteLetters, null);
            mandatoryFieldExtender.SetForceInput(nudGeteLetters, false);
            mandatoryFieldExtender.SetIsMandatoryField(nudGeteLetters, false);
            resources.ApplyResources(nudGeteLetters, "nudGeteLetters");
            nudGeteLetters.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            nudGeteLetters.Name = "nudGeteLetters";
            mandatoryFieldExtender.SetSortIndex(nudGeteLetters, -1);
            nudGeteLetters.ValueChanged += nudGeteLetters_ValueChanged;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // CostCenterAccountingIVPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(gbOBVINOR);
            Controls.Add(_AbrechNewGroupBox);
            Name = "CostCenterAccountingIVPage";
            _AbrechNewGroupBox.ResumeLayout(false);
            _AbrechNewGroupBox.PerformLayout();
            gbOBVINOR.ResumeLayout(false);
            gbOBVINOR.PerformLayout();
            ((ISupportInitialize)nudGetConfirmationReceipt).EndInit();
            ((ISupportInitialize)nudGeteLetters).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
