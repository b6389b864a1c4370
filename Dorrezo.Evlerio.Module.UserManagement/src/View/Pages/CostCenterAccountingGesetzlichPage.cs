/*
 * Edits the statutory billing data of a cost center: the nine-digit BSNR, the KV identifier and
 * Abrechnungsstelle derived from it, the Versorgungsauftrag and Versorgungsbereich selections, and
 * an optional hospital IK with department. InitializePage takes the CostCenterData from either the
 * existing CostCenter or the search result data, fills both combo boxes from the Leistungsvergabe
 * service, and records which combo index stands for which code. Typing in the BSNR field looks up
 * the KV region through the Sdkv service and raises KVNrWasChanged, so another page can mirror the
 * number through RecievChangedKVNr. SetCostCenterChanges validates every field before it writes
 * anything into the passed data. Change notifications and KV lookups stay silent until
 * PageWasInitialized is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    [ToolboxItem(false)]
    public class CostCenterAccountingGesetzlichPage : ViewPageUMBase
    {
        #region Fields

        /// <summary>
        /// The data being edited, taken in InitializePage either from the existing CostCenter or
        /// from the raw SecurityBusinessObjectData of a new entry.
        /// </summary>
        private CostCenterData _CostCenterData;
        /// <summary>
        /// Raised by LocalControlChanged for user edits, but only once PageWasInitialized is true.
        /// </summary>
        internal event EventHandler HasChangedGesetzlich;
        /// <summary>
        /// A plain delegate field rather than an event; it is invoked from the BSNR TextChanged
        /// handler while the page is visible.
        /// </summary>
        internal EventHandler KVNrWasChanged;

        /// <summary>
        /// The current KV nr.
        /// </summary>
        private string _CurrentKVNr = string.Empty;

        /// <summary>
        /// The dictionary with the indices of the versorgungsauftrag combobox
        /// </summary>
        private Dictionary<int, string> _DictVersorgungsauftragIndices;

        /// <summary>
        /// The dictionary with the indices of the versorgungsbereich combobox
        /// </summary>
        private Dictionary<int, string> _DictVersorgungsbereichIndices;

        #endregion

        #region Constructors

        public CostCenterAccountingGesetzlichPage()
        {
            InitializeComponent();

            umeBSNR.TextChanged += UmeKVAbrechnungsnummer_TextChanged;
            // Nine mask positions, matching the nine-digit length check in SetCostCenterChanges.
            umeBSNR.InputMask = "999999999";
            umeKhkIK.InputMask = "999999999";

            Description = SR.GUI_BillingTypes_Public;
            Key = PageKeys.CostCenterGesetzlichPage;

            // Default Versorgungsbereich entries. InitializePage replaces them only when the
            // service returns Fachgruppen data; otherwise the selected index itself is stored as
            // the code.
            cbxVersorgungsbereich.Items.AddRange(new object[]
                                                     {
                                                         SR.VersorgungsbereichUnbekannt,
                                                         SR.VersorgungsbereichHausarzt,
                                                         SR.VersorgungsbereichFacharzt,
                                                         SR.VersorgungsbereichHausarztFacharzt,
                                                         SR.VersorgungsbereichErmaechtigterArzt
                                                     });

            _DictVersorgungsauftragIndices = new Dictionary<int, string>();
            _DictVersorgungsbereichIndices = new Dictionary<int, string>();
        }

        protected override void Discard(EventArgs e)
        {
            // A new entry has no business object yet, so the tree view re-selects its current node
            // before the base discard runs. The Parent cast throws if the page sits in any other
            // container.
            if (TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is CostCenterData)
            {
                ((TreeDocumentBaseView) Parent).RefreshCurrentSelection();
            }
            base.Discard(e);
        }

        #endregion

        #region Protected Methods

        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);

            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                Enabled = false;
            }

            // The SBO is null if we want to create a new entity
            // Than we've to get the data from search result DS
            if (TripleOfSBOD.SecurityBusinessObject is CostCenter)
            {
                _CostCenterData = ((CostCenter) TripleOfSBOD.SecurityBusinessObject).Data;
            }
            else
            {
                _CostCenterData = (CostCenterData) TripleOfSBOD.SecurityBusinessObjectData;
            }


            var leistungService = ServiceManager.GetService<ILeistungsvergabeService>();

            var parentDictionary = leistungService.GetFachgruppenInfo(this);

            // Same dictionary instance as parentDictionary; its keys are codes and its values are
            // the combo texts.
            var costCenterDict = parentDictionary;

            txtAbrechnungsstelle.Text = _CostCenterData.Abrechnungsstelle;
            txtKVKennung.Text = _CostCenterData.KVBezirk;
            umeBSNR.Text = _CostCenterData.BSNR;
            umeKhkIK.Text = _CostCenterData.KrankenhausIK;
            _KhAbteilungTextBox.Text = _CostCenterData.KrankenhausAbteilung;

            chkKhkIK.Checked = !string.IsNullOrEmpty(_CostCenterData.KrankenhausIK);

            // Both combos are filled from service data only when Fachgruppen info exists;
            // otherwise the else branch uses the static list and disables the combos.
            if (costCenterDict.Count > 0)
            {
                #region Parentkostenstelle

                // Setzen der KV-Bereichs-Kennung und der Abrechnungsstelle
                if (umeBSNR.Text.Length > 0)
                {
                    var kvRegion = BSNRValidator.GetKVRegionFromBSNR(umeBSNR.Text);

                    // SetKVKennung does nothing unless PageWasInitialized is true, so on a first
                    // load the stored KVBezirk and Abrechnungsstelle set above stay in place.
                    SetKVKennung(kvRegion, DateTime.Now);
                }

                #endregion

                #region Task Of Medical Care

                cbxVersorgungsauftrag.Items.Clear();
                _DictVersorgungsauftragIndices.Clear();

                foreach (var dict in costCenterDict)
                {
                    // Items.Add returns the new item's index, so the dictionary maps combo index
                    // to code. For keys K1 and K2 added in that order, index 0 maps to K1 and
                    // index 1 to K2, and SetCostCenterChanges reads the code back through this
                    // map.
                    _DictVersorgungsauftragIndices.Add(cbxVersorgungsauftrag.Items.Add(dict.Value), dict.Key);
                }
                if (_CostCenterData.VersorgungsauftragEBMCode != null)
                {
                    // A stored code missing from the service dictionary makes the indexer throw
                    // KeyNotFoundException.
                    cbxVersorgungsauftrag.Text = costCenterDict[_CostCenterData.VersorgungsauftragEBMCode];
                }
                else
                {
                    if (cbxVersorgungsauftrag.Items.Count > 0)
                    {
                        // Stepping through index 0 and back to -1 leaves the combo with nothing
                        // selected, so the user must choose an entry.
                        cbxVersorgungsauftrag.SelectedIndex = 0;
                        cbxVersorgungsauftrag.SelectedIndex = -1;
                    }
                }

                #endregion

                #region Area Of Medical Care

                // Replaces the five static entries from the constructor with the service list.
                var areaOfMedicalCareDict = leistungService.GetVersorgungsbereichInfo(this);

                cbxVersorgungsbereich.Items.Clear();
                _DictVersorgungsbereichIndices.Clear();

                foreach (var dict in areaOfMedicalCareDict)
                {
                    _DictVersorgungsbereichIndices.Add(cbxVersorgungsbereich.Items.Add(dict.Value), dict.Key);
                }

                if (_CostCenterData.VersorgungsbereichEBMCode != null)
                {
                    cbxVersorgungsbereich.Text = areaOfMedicalCareDict[_CostCenterData.VersorgungsbereichEBMCode];
                }
                else
                {
                    if (cbxVersorgungsbereich.Items.Count > 0)
                    {
                        cbxVersorgungsbereich.SelectedIndex = 0;
                        cbxVersorgungsbereich.SelectedIndex = -1;
                    }
                }

                #endregion
            }
            else
            {
                if (cbxVersorgungsbereich.Items.Count > 0)
                {
                    // The stored code doubles as an index into the static list. Code "2" selects
                    // the third entry. A null code converts to 0, and a non-numeric code makes
                    // Convert.ToInt32 throw.
                    if (TripleOfSBOD.SecurityBusinessObject is CostCenter &&
                        Convert.ToInt32(_CostCenterData.VersorgungsbereichEBMCode) < cbxVersorgungsbereich.Items.Count)
                    {
                        cbxVersorgungsbereich.SelectedIndex = Convert.ToInt32(_CostCenterData.VersorgungsbereichEBMCode);
                    }
                    else
                    {
                        // New entries, or codes beyond the list, get no selection, and the
                        // mandatory extender stops forcing input for that combo.
                        this.mandatoryFieldExtender.SetForceInput(cbxVersorgungsbereich, false);
                        cbxVersorgungsbereich.SelectedIndex = -1;
                    }
                }

                if (costCenterDict.Count == 0)
                {
                    this.mandatoryFieldExtender.SetForceInput(cbxVersorgungsauftrag, false);
                }

                // Without Fachgruppen data the combos are read-only displays of the stored values.
                cbxVersorgungsauftrag.Enabled = false;
                cbxVersorgungsbereich.Enabled = false;
            }

            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                Enabled = true;
            }

            RefreshAKRControl();
            // Trick: This moves the focus to the first MandatoryField (and also form the other pages)
            Select(true, true);
            // Runs after the mandatory-field selection, so the BSNR field ends up with the focus.
            umeBSNR.Focus();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Visible)
            {
                umeBSNR.Focus();
                umeBSNR.Select ();

                // The flag is set only once the page is nested at least three levels deep. Until
                // then LocalControlChanged and SetKVKennung stay inactive.
                if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
                {
                    PageWasInitialized = true;
                }

                RefreshAKRControl();
            }
        }

        #endregion

        #region internal Methods

        /// <summary>
        /// Sets the cost center changes.
        /// </summary>
        /// <param name="data">The data.</param>
        internal void SetCostCenterChanges(ref CostCenterData data)
        {
            // New Validation Mechanics
            string errorMessage = null;
            try
            {
                // Check the KV-Nummer
                var fieldLabel = GetCleanLabelText(lblBSNR);
                // The exception carries a localized message for the user; the catch below switches
                // to the page and rethrows it to the caller.
                if (!IsValidFieldLenght(umeBSNR, 9))
                {
                    umeBSNR.Select();
                    throw new Exception(string.Format(SR.UM_Nummer_Need9Digits, fieldLabel));
                }

                var selectedLength = umeBSNR.Text.Length;

                // A true return means the number failed the check, and errorMessage holds the text
                // to show.
                if (CheckKvNummerOrBSNR(umeBSNR.Text, fieldLabel, out errorMessage))
                {
                    throw new Exception(errorMessage);
                }

                // The IK is checked only when the hospital checkbox is on; an unchecked box allows
                // an empty IK.
                if (chkKhkIK.Checked && HasErrorIKs(umeKhkIK))
                {
                    umeKhkIK.Select();
                    throw new Exception(string.Format(SR.UM_Nummer_Need7Or9Digits, GetCleanLabelText(chkKhkIK)));
                }

                mandatoryFieldExtender.ValidateFields();
            }
            catch (Exception exception)
            {
                // Because validation runs before any assignment, a failed check leaves data
                // untouched.
                SelectPageWithIndex(1);
                throw exception;
            }

            // When statutory billing is off, data keeps its values even though the fields passed
            // validation.
            if (data.AbrechnungsArtGesetzlich)
            {
                data.BSNR = umeBSNR.Text;
                data.Abrechnungsstelle = txtAbrechnungsstelle.Text;
                data.KVBezirk = txtKVKennung.Text;

                // With no selection, the previously stored code is kept.
                if (cbxVersorgungsauftrag.SelectedIndex != -1)
                {
                    data.VersorgungsauftragEBMCode = _DictVersorgungsauftragIndices[cbxVersorgungsauftrag.SelectedIndex];
                }

                if (cbxVersorgungsbereich.SelectedIndex != -1)
                {
                    if (_DictVersorgungsbereichIndices.Count > 0)
                    {
                        data.VersorgungsbereichEBMCode = _DictVersorgungsbereichIndices[cbxVersorgungsbereich.SelectedIndex];
                    }
                    else
                    {
                        data.VersorgungsbereichEBMCode = cbxVersorgungsbereich.SelectedIndex.ToString();
                    }
                }

                data.KrankenhausIK = umeKhkIK.Text;
                data.KrankenhausAbteilung = _KhAbteilungTextBox.Text;
            }
        }

        #endregion

        #region privat Methods

        private void RefreshAKRControl()
        {
            // A new entry has no CostCenter yet, so the control receives ID -1 and the default
            // data.
            var costCenter = TripleOfSBOD.SecurityBusinessObject as CostCenter;

            if (costCenter != null)
            {
                activateAKRControl1.CostCenterID = costCenter.ID;
                activateAKRControl1.OwnCostCenterData = costCenter.Data;
            }
            else
            {
                activateAKRControl1.CostCenterID = -1;
                activateAKRControl1.OwnCostCenterData = CostCenterData.Default;
            }            
        }

        private void LocalControlChanged(object sender, EventArgs e)
        {
            // Suppresses notifications caused by filling controls before PageWasInitialized is
            // set.
            if (HasChangedGesetzlich != null && PageWasInitialized)
            {
                HasChangedGesetzlich(sender, e);
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the umeKVAbrechnungsnummer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UmeKVAbrechnungsnummer_TextChanged(object sender, EventArgs e)
        {
            // One character is too short for a region, so the derived fields are cleared. From two
            // characters on, the region is looked up. For "1" the fields clear; for "12" a lookup
            // runs.
            if (umeBSNR.Text.Length < 2)
            {
                txtKVKennung.Text = string.Empty;
                txtAbrechnungsstelle.Text = string.Empty;
            }

            if (umeBSNR.Text.Length > 1)
            {
                var kvRegion = BSNRValidator.GetKVRegionFromBSNR(umeBSNR.Text);

                SetKVKennung(kvRegion, DateTime.Now);

                _CurrentKVNr = kvRegion;
            }

            // Lets a listener copy the number to another page; this does not happen while the page
            // is hidden.
            if (KVNrWasChanged != null && Visible)
            {
                KVNrWasChanged(sender, e);
            }
        }


        /// <summary>
        /// Matches the KVNrWasChanged signature; sender must be an UltraMaskedEdit. Setting the
        /// text raises this page's TextChanged handler, which repeats the KV lookup.
        /// </summary>
        internal void RecievChangedKVNr(object sender, EventArgs e)
        {
            if (!PageWasInitialized)
            {
                if (((Control) sender).Parent != null && ((Control) sender).Parent.Parent.Visible)
                {
                    PageWasInitialized = true;
                }
            }
            umeBSNR.Text = ((UltraMaskedEdit) sender).Text;
        }

        /// <summary>
        /// Reads KV_Kennung and Abrechnungsstelle from KV-Table and
        /// writes this values to the text fields.
        /// </summary>
        private void SetKVKennung(string kvNr, DateTime date)
        {
            // Convert.ToInt32 throws if the region string is not numeric. A result with UKV of 0
            // or less counts as not found and clears both fields.
            if (kvNr.Length > 0 && PageWasInitialized)
            {
                var dic = ServiceManager.GetService<ISdkvService>().GetUkv2Okv(Convert.ToInt32(kvNr), date, this);


                if (dic.UKV > 0)
                {
                    txtKVKennung.Text = dic.KVKennungOkv;
                    txtAbrechnungsstelle.Text = dic.AbrechnungsstelleUkv;
                }
                else
                {
                    txtKVKennung.Text = string.Empty;
                    txtAbrechnungsstelle.Text = string.Empty;
                }
            }
        }

        #endregion

        #region Event Handling Methods

        private void CostCenterAccountingGesetzlichPage_Load(object sender, EventArgs e)
        {
        }

        private void ButtonValidKvBereicheClicked(object sender, EventArgs e)
        {
            ShowValidKvListDialog();
        }

        private void CheckBoxKhkIK_CheckedChanged(object sender, EventArgs e)
        {
            // The IK and department become editable, and the IK becomes mandatory, only while the
            // box is checked.
            umeKhkIK.ReadOnly = !chkKhkIK.Checked;
            _KhAbteilungTextBox.ReadOnly = !chkKhkIK.Checked;

            mandatoryFieldExtender.SetForceInput(umeKhkIK, chkKhkIK.Checked);

            if (chkKhkIK.Checked)
            {
                LocalControlChanged(sender, e);
                umeKhkIK.Focus();
            }
            else
            {
                // Clearing both fields on uncheck makes SetCostCenterChanges store empty values.
                umeKhkIK.Text = string.Empty;
                _KhAbteilungTextBox.Text = string.Empty;
            }
        }

        private void CostCenterAccountingGesetzlichPage_Validating(object sender, CancelEventArgs e)
        {
        }

        private void umeBSNR_Validating(object sender, CancelEventArgs e)
        {
            // An empty BSNR is left to the mandatory-field check; the handler never sets e.Cancel.
            if (!string.IsNullOrEmpty(umeBSNR.Text))
            {
                UserManagementHelper.ValidateBSNR(umeBSNR.Text);
            }
        }
        #endregion

        #region Dispose / InitializeComponent

        /// <summary> 
        /// Bereinigen, alle verwendeten Ressourcen freigeben.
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
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(CostCenterAccountingGesetzlichPage));
            umeBSNR = new UltraMaskedEdit();
            lblBSNR = new Label();
            cbxVersorgungsauftrag = new ComboBox();
            lblVersorgungsauftrag = new Label();
            cbxVersorgungsbereich = new ComboBox();
            lblVersorgungsbereich = new Label();
            txtAbrechnungsstelle = new TextBox();
            txtKVKennung = new TextBox();
            lblAbrechnungsstelle = new Label();
            lblKVKennung = new Label();
            btnValidKvBereiche = new Button();
            chkKhkIK = new CheckBox();
            umeKhkIK = new UltraMaskedEdit();
            _KhAbteilungTextBox = new TextBox();
            _AbteilungLabel = new Label();
            activateAKRControl1 = new ActivateAKRControl();
            SuspendLayout();
            // 
            // umeBSNR
            // 
            resources.ApplyResources(umeBSNR, "umeBSNR");
            mandatoryFieldExtender.SetDescription(umeBSNR, resources.GetString("umeBSNR.Description"));
            mandatoryFieldExtender.SetDescriptionControl(umeBSNR, lblBSNR);
            mandatoryFieldExtender.SetForceInput(umeBSNR, true);
            mandatoryFieldExtender.SetIsMandatoryField(umeBSNR, true);
            umeBSNR.Name = "umeBSNR";
            mandatoryFieldExtender.SetSortIndex(umeBSNR, 0);
            umeBSNR.Tag = "txtKVBillingNumber";
            umeBSNR.TextChanged += LocalControlChanged;
            umeBSNR.Validating += umeBSNR_Validating;
            // 
            // lblBSNR
            // 
            resources.ApplyResources(lblBSNR, "lblBSNR");
            lblBSNR.ForeColor = Color.Red;
            lblBSNR.Name = "lblBSNR";
            lblBSNR.Tag = "lblKVBillingNumber";
            // 
            // cbxVersorgungsauftrag
            // 
            resources.ApplyResources(cbxVersorgungsauftrag, "cbxVersorgungsauftrag");
            mandatoryFieldExtender.SetDescription(cbxVersorgungsauftrag, resources.GetString("cbxVersorgungsauftrag.Description"));
            mandatoryFieldExtender.SetDescriptionControl(cbxVersorgungsauftrag, lblVersorgungsauftrag);
            cbxVersorgungsauftrag.DropDownStyle = ComboBoxStyle.DropDownList;
            mandatoryFieldExtender.SetForceInput(cbxVersorgungsauftrag, true);
            cbxVersorgungsauftrag.FormattingEnabled = true;
            mandatoryFieldExtender.SetIsMandatoryField(cbxVersorgungsauftrag, true);
            cbxVersorgungsauftrag.Name = "cbxVersorgungsauftrag";
            mandatoryFieldExtender.SetSortIndex(cbxVersorgungsauftrag, 4);
            cbxVersorgungsauftrag.Tag = "cbxTaskOfMedicalCare";
            cbxVersorgungsauftrag.TextChanged += LocalControlChanged;
            // 
            // lblVersorgungsauftrag
            // 
            resources.ApplyResources(lblVersorgungsauftrag, "lblVersorgungsauftrag");
            lblVersorgungsauftrag.ForeColor = Color.Red;
            lblVersorgungsauftrag.Name = "lblVersorgungsauftrag";
            lblVersorgungsauftrag.Tag = "lblTaskOfMedicalCare";
            // 
            // cbxVersorgungsbereich
            // 
            resources.ApplyResources(cbxVersorgungsbereich, "cbxVersorgungsbereich");
            mandatoryFieldExtender.SetDescription(cbxVersorgungsbereich, resources.GetString("cbxVersorgungsbereich.Description"));
            mandatoryFieldExtender.SetDescriptionControl(cbxVersorgungsbereich, lblVersorgungsbereich);
            cbxVersorgungsbereich.DropDownStyle = ComboBoxStyle.DropDownList;
            mandatoryFieldExtender.SetForceInput(cbxVersorgungsbereich, true);
            cbxVersorgungsbereich.FormattingEnabled = true;
            mandatoryFieldExtender.SetIsMandatoryField(cbxVersorgungsbereich, true);
            cbxVersorgungsbereich.Name = "cbxVersorgungsbereich";
            mandatoryFieldExtender.SetSortIndex(cbxVersorgungsbereich, 5);
            cbxVersorgungsbereich.Tag = "cbxAreaOfMedicalCare";
            cbxVersorgungsbereich.TextChanged += LocalControlChanged;
            // 
            // lblVersorgungsbereich
            // 
            resources.ApplyResources(lblVersorgungsbereich, "lblVersorgungsbereich");
            lblVersorgungsbereich.ForeColor = Color.Red;
            lblVersorgungsbereich.Name = "lblVersorgungsbereich";
            lblVersorgungsbereich.Tag = "lblAreaOfMedicalCare";
            // 
            // txtAbrechnungsstelle
            // 
            resources.ApplyResources(txtAbrechnungsstelle, "txtAbrechnungsstelle");
            mandatoryFieldExtender.SetDescription(txtAbrechnungsstelle, resources.GetString("txtAbrechnungsstelle.Description"));
            mandatoryFieldExtender.SetDescriptionControl(txtAbrechnungsstelle, lblAbrechnungsstelle);
            mandatoryFieldExtender.SetForceInput(txtAbrechnungsstelle, false);
            mandatoryFieldExtender.SetIsMandatoryField(txtAbrechnungsstelle, true);
            txtAbrechnungsstelle.Name = "txtAbrechnungsstelle";
            txtAbrechnungsstelle.ReadOnly = true;
            mandatoryFieldExtender.SetSortIndex(txtAbrechnungsstelle, 1);
            // 
            // txtKVKennung
            // 
            resources.ApplyResources(txtKVKennung, "txtKVKennung");
            mandatoryFieldExtender.SetDescription(txtKVKennung, resources.GetString("txtKVKennung.Description"));
            mandatoryFieldExtender.SetDescriptionControl(txtKVKennung, lblKVKennung);
            mandatoryFieldExtender.SetForceInput(txtKVKennung, false);
            mandatoryFieldExtender.SetIsMandatoryField(txtKVKennung, true);
            txtKVKennung.Name = "txtKVKennung";
            txtKVKennung.ReadOnly = true;
            mandatoryFieldExtender.SetSortIndex(txtKVKennung, 0);
            // 
            // lblAbrechnungsstelle
            // 
            resources.ApplyResources(lblAbrechnungsstelle, "lblAbrechnungsstelle");
            lblAbrechnungsstelle.ForeColor = SystemColors.ControlText;
            lblAbrechnungsstelle.Name = "lblAbrechnungsstelle";
            // 
            // lblKVKennung
            // 
            resources.ApplyResources(lblKVKennung, "lblKVKennung");
            lblKVKennung.ForeColor = SystemColors.ControlText;
            lblKVKennung.Name = "lblKVKennung";
            // 
            // btnValidKvBereiche
            // 
            resources.ApplyResources(btnValidKvBereiche, "btnValidKvBereiche");
            btnValidKvBereiche.Name = "btnValidKvBereiche";
            btnValidKvBereiche.UseVisualStyleBackColor = true;
            btnValidKvBereiche.Click += ButtonValidKvBereicheClicked;
            // 
            // chkKhkIK
            // 
            resources.ApplyResources(chkKhkIK, "chkKhkIK");
            chkKhkIK.BackColor = Color.Transparent;
            chkKhkIK.ForeColor = SystemColors.ControlText;
            chkKhkIK.Name = "chkKhkIK";
            chkKhkIK.UseVisualStyleBackColor = false;
            chkKhkIK.CheckedChanged += CheckBoxKhkIK_CheckedChanged;
            // 
            // umeKhkIK
            // 
            resources.ApplyResources(umeKhkIK, "umeKhkIK");
            mandatoryFieldExtender.SetDescription(umeKhkIK, resources.GetString("umeKhkIK.Description"));
            mandatoryFieldExtender.SetDescriptionControl(umeKhkIK, chkKhkIK);
            mandatoryFieldExtender.SetForceInput(umeKhkIK, false);
            mandatoryFieldExtender.SetIsMandatoryField(umeKhkIK, true);
            umeKhkIK.Name = "umeKhkIK";
            umeKhkIK.ReadOnly = true;
            mandatoryFieldExtender.SetSortIndex(umeKhkIK, 6);
            umeKhkIK.Tag = "txtKVBillingNumber";
            umeKhkIK.TextChanged += LocalControlChanged;
            // 
            // _KhAbteilungTextBox
            // 
            mandatoryFieldExtender.SetDescription(_KhAbteilungTextBox, resources.GetString("_KhAbteilungTextBox.Description"));
            mandatoryFieldExtender.SetDescriptionControl(_KhAbteilungTextBox, null);
            mandatoryFieldExtender.SetForceInput(_KhAbteilungTextBox, false);
            mandatoryFieldExtender.SetIsMandatoryField(_KhAbteilungTextBox, false);
            resources.ApplyResources(_KhAbteilungTextBox, "_KhAbteilungTextBox");
            _KhAbteilungTextBox.Name = "_KhAbteilungTextBox";
            _KhAbteilungTextBox.ReadOnly = true;
            mandatoryFieldExtender.SetSortIndex(_KhAbteilungTextBox, -1);
            _KhAbteilungTextBox.TextChanged += LocalControlChanged;
            // 
            // _AbteilungLabel
            // 
            resources.ApplyResources(_AbteilungLabel, "_AbteilungLabel");
            _AbteilungLabel.Name = "_AbteilungLabel";
            // 
            // activateAKRControl1
            // 
            activateAKRControl1.BackColor = Color.Transparent;
            activateAKRControl1.CostCenterID = -1;
            resources.ApplyResources(activateAKRControl1, "activateAKRControl1");
            activateAKRControl1.Name = "activateAKRControl1";
            activateAKRControl1.OwnCostCenterData = (CostCenterData)resources.GetObject("activateAKRControl1.OwnCostCenterData");
            // 
            // CostCenterAccountingGesetzlichPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(activateAKRControl1);
            Controls.Add(_AbteilungLabel);
            Controls.Add(_KhAbteilungTextBox);
            Controls.Add(umeKhkIK);
            Controls.Add(chkKhkIK);
            Controls.Add(btnValidKvBereiche);
            Controls.Add(txtAbrechnungsstelle);
            Controls.Add(txtKVKennung);
            Controls.Add(lblAbrechnungsstelle);
            Controls.Add(lblKVKennung);
            Controls.Add(cbxVersorgungsbereich);
            Controls.Add(lblVersorgungsbereich);
            Controls.Add(umeBSNR);
            Controls.Add(lblBSNR);
            Controls.Add(cbxVersorgungsauftrag);
            Controls.Add(lblVersorgungsauftrag);
            Name = "CostCenterAccountingGesetzlichPage";
            Load += CostCenterAccountingGesetzlichPage_Load;
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        #region Controls

        /// <summary>
        /// Created and wired in InitializeComponent, where mandatoryFieldExtender marks the
        /// mandatory fields and their sort order.
        /// </summary>
        private UltraMaskedEdit umeBSNR;
        private Label lblBSNR;
        private ComboBox cbxVersorgungsauftrag;
        private Label lblVersorgungsauftrag;
        private ComboBox cbxVersorgungsbereich;
        private Label lblVersorgungsbereich;
        private TextBox txtAbrechnungsstelle;
        private Label lblAbrechnungsstelle;
        private TextBox txtKVKennung;
        private Label lblKVKennung;
        private Button btnValidKvBereiche;
        private CheckBox chkKhkIK;
        private UltraMaskedEdit umeKhkIK;
        private TextBox _KhAbteilungTextBox;
        private Label _AbteilungLabel;
        private ActivateAKRControl activateAKRControl1;

        #endregion
    }
}
