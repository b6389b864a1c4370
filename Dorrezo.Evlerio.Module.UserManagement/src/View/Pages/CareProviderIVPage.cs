/*
 * Edits a care provider's integrated-care settings on one user-management page: the membership
 * flag, date and number, the MediID, the VPIDs, per-VPID I-codes with their quarter, and OBVINOR
 * participation and certificates. InitializePage loads the controls from an existing CareProvider
 * or from new CareProviderData, then fills the cost centers, VPID list, quarter list and
 * certificate tree with _Initializing set. SetCareProviderChanges validates the inputs and writes
 * them into a CareProviderData passed by reference, while ApplyChanges saves the provider numbers.
 * I-code edits change _CareProvider.HzVICodeData directly, and the certificate buttons call
 * IHausarztPlusService and then rebuild the tree. Edits made through the controls reach
 * LocalControlChanged, which raises HasChangedIV only after OnVisibleChanged has set
 * PageWasInitialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Module.UserManagement.Dialogs;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using Dorrezo.Evlerio.Services.Prg.Common;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
  [System.ComponentModel.ToolboxItem(false)]
  public partial class CareProviderIVPage : ViewPageUMBase
  {
    #region members

    CareProviderData _CareProviderData;
    CareProvider _CareProvider;
    /// <summary>
    /// Cleared in InitializePage and refilled from the provider's stored numbers; ApplyChanges sets
    /// the provider ID on it.
    /// </summary>
    CareProviderNumber _CareProviderNumbers = null;
    /// <summary>
    /// Fetched once when the page is created and used for every certificate lookup, creation and
    /// check on this page.
    /// </summary>
    private IHausarztPlusService _HAService = ServiceManager.GetService<IHausarztPlusService>();
    /// <summary>
    /// Set while FillOBVINORCertificates rebuilds the tree, so tvCertificates_AfterSelect ignores
    /// the selection events that clearing and refilling raise.
    /// </summary>
    private bool _Initializing;
    private string _CurrentKVNr = string.Empty;

    #endregion members

    #region events

    /// <summary>
    /// Raised by LocalControlChanged, and only once PageWasInitialized is true, so loading values
    /// in InitializePage does not report a change.
    /// </summary>
    internal event EventHandler HasChangedIV;

    #endregion events

    /// <summary>
    /// Orders certificate nodes by their OBVINORCertificate Tag. Root nodes carry no Tag and fall into
    /// the branch where both tags are null.
    /// </summary>
    public class NodeSorter : System.Collections.IComparer
    {
      /// <summary>
      /// Sibling certificate nodes are ordered newest From first, and nodes without a From date
      /// come before dated ones; root nodes are ordered by their text in descending order. A
      /// certificate node compared with a root node gives 0.
      /// </summary>
      public int Compare(object x, object y)
      {
        TreeNode tx = x as TreeNode;
        TreeNode ty = y as TreeNode;
        OBVINORCertificate cx = null;
        OBVINORCertificate cy = null;
        if (tx.Tag != null)
        {
          cx = (OBVINORCertificate)tx.Tag;
        }
        if (ty.Tag != null)
        {
          cy = (OBVINORCertificate)ty.Tag;
        }
        if ((cx != null) && (cy != null))
        {
          if ((cx.Info.From.HasValue) && (cy.Info.From.HasValue))
          {            
            // The arguments are swapped to get descending order: a certificate from a later date
            // sorts before one from an earlier date.
            return cy.Info.From.Value.CompareTo(cx.Info.From.Value);
          }
          if ((cx.Info.From.HasValue) && (!cy.Info.From.HasValue))
          {
            return 1;
          }
          if ((!cx.Info.From.HasValue) && (cy.Info.From.HasValue))
          {
            return -1;
          }
          return 0;
        }
        else if ((cx == null) && (cy == null))
        {
          // Negating CompareTo reverses the text order for the two roots.
          return -tx.Text.CompareTo(ty.Text);
        }
        return 0;
      }
    }
    public CareProviderIVPage()
    {
      InitializeComponent();
      Description = SR.CareProviderSelection_IV;
      this.Key = PageKeys.CareProviderIVPage;

      //Created CareProvider is not Participate IV doctor, otherwise, the boolean will be true in any case
      List<KeyValuePair<bool, string>> yesNoList = new List<KeyValuePair<bool, string>>();
      yesNoList.Add(new KeyValuePair<bool, string>(true, SR.UM_Yes));
      yesNoList.Add(new KeyValuePair<bool, string>(false, SR.UM_No));
      // The second SelectedIndexChanged handler is attached only after ValueMember is set, because
      // it casts SelectedValue to bool, and before ValueMember is set SelectedValue would be the
      // whole KeyValuePair.
      cbxHAEVistMitglied.DataSource = yesNoList;
      cbxHAEVistMitglied.DisplayMember = "Value";
      cbxHAEVistMitglied.ValueMember = "Key";
      cbxHAEVistMitglied.SelectedIndexChanged += new
        EventHandler(this.ComboBoxHAEVistMitglied_SelectedIndexChanged);
      // This picker also keeps the LocalControlChanged handler from the designer, so each text
      // change raises both handlers.
      dtpHAEVmitgliedSeit.TextChanged += new
        System.EventHandler(this.DatePickerHAEVmitgliedSeit_TextChanged);

      _CareProviderNumbers = new CareProviderNumber();
    }

    void DatePickerHAEVmitgliedSeit_TextChanged(object sender, EventArgs e)
    {
      // Runs when the picker still holds a Value but its text is not a valid date. It clears Value
      // and puts the typed text back, so a half-typed date stays visible without a stale Value.
      if (dtpHAEVmitgliedSeit.Value != null && !IsValidDate((dtpHAEVmitgliedSeit.Text)))
      {
        // The handler is detached while Value and Text are set, because both assignments raise
        // TextChanged and would run this method again.
        dtpHAEVmitgliedSeit.TextChanged -= new System.EventHandler(this.DatePickerHAEVmitgliedSeit_TextChanged);
        string enteredText = dtpHAEVmitgliedSeit.Text;
        dtpHAEVmitgliedSeit.Value = null;
        dtpHAEVmitgliedSeit.Text = enteredText;
        dtpHAEVmitgliedSeit.TextChanged += new System.EventHandler(this.DatePickerHAEVmitgliedSeit_TextChanged);
      }
    }

    /// <summary>
    /// Makes the member-since date a forced input only while Yes is selected. InitializePage also
    /// calls it with null arguments to match the rule to the loaded value.
    /// </summary>
    void ComboBoxHAEVistMitglied_SelectedIndexChanged(object sender, EventArgs e)
    {
      //true: if the Careprovider participates with his work group in HAEV-integrated care
      if ((bool)cbxHAEVistMitglied.SelectedValue)
      {
        this.mandatoryFieldExtender.SetForceInput(dtpHAEVmitgliedSeit, true);
      }
      else
      {
        this.mandatoryFieldExtender.SetForceInput(dtpHAEVmitgliedSeit, false);
      }
    }

    protected override void Discard(EventArgs e)
    {
      // Only a new provider has data but no business object; for that case the parent tree view
      // refreshes its current selection before the base discards the edits.
      if (TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is CareProviderData)
        (Parent as TreeDocumentBaseView).RefreshCurrentSelection();
      base.Discard(e);
    }

    protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
    {
      base.InitializePage(TripleOfBSOD);
      // While this is false, LocalControlChanged does not raise HasChangedIV for the values set
      // during loading. OnVisibleChanged sets it again.
      this.PageWasInitialized = false;
      _CareProvider = TripleOfBSOD.SecurityBusinessObject as CareProvider;
      // Clearing first stops numbers from an earlier provider from adding up when the page is
      // loaded again for another one.
      _CareProviderNumbers.Data.Clear();
      _ICodeListBox.DataSource = null;

      // An existing provider supplies both its data and its stored numbers. New data starts with
      // the membership set to No.
      if (TripleOfSBOD.SecurityBusinessObject is CareProvider)
      {
        _CareProviderData = (TripleOfSBOD.SecurityBusinessObject as CareProvider).Data;
        _CareProviderNumbers.AddRange(_CareProvider.CareProviderNumbers.Data.ToArray());
      }
      else
      {
        _CareProviderData = (CareProviderData)TripleOfSBOD.SecurityBusinessObjectData;
        cbxHAEVistMitglied.SelectedValue = false;
      }

      dtpHAEVmitgliedSeit.Text = null;

      // Reads the OBVINOR settings container. Loading stops with an exception when it cannot be
      // read, so the ShowOBVINOR flag below always comes from that container.
      IPropertyContainer xPropContainer = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(0,
        UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/OBVINOR/")), false);
      if (xPropContainer == null)
      {
        throw new ArgumentNullException("property container");
      }

      // Defaults to false, so the OBVINOR group stays hidden unless the setting is present and
      // true.
      bool m_enabled = xPropContainer.GetBoolean(UncPathHelper.ExtractKey("ShowOBVINOR"), false);
      gbOBVINOR.Visible = m_enabled;

      if (TripleOfBSOD.SecurityBusinessObject != null)
      {
        Enabled = true;
        cbxHAEVistMitglied.SelectedValue = _CareProvider.HAEV_IstMitglied;
        try
        {
          // Any exception from formatting the stored date, or from the picker taking the text,
          // leaves the date empty.
          dtpHAEVmitgliedSeit.Text = _CareProviderData.HAEV_MitgliedSeit.ToString();
        }
        catch
        {
          dtpHAEVmitgliedSeit.Text = null;
        }
        txtHAEVmitgliedsNr.Text = _CareProviderData.HAEV_Mitgliedsnummer;
        tbMediID.Text = _CareProviderData.HAEV_MediID;
        tbVPIDH.Text = _CareProviderData.VPID_H;
        tbVPIDF.Text = _CareProviderData.VPID_F;

        if (m_enabled)
        {
          cbOBVINORParticipation.Checked = _CareProvider.OBVINORParticipation;
          txtIDCode.Text = _CareProvider.IDCode;
          cbOBVINORComfortSignature.Checked = _CareProvider.SignaturePreference;
          cbOBVINORDefaulteAU.Checked = _CareProvider.OBVINORDefaulteAU;
          // Setting Participation at the line above raises CheckedChanged only when the value
          // changes, and the stored DefaulteAU value assigned next may uncheck the box again. So
          // the rule that participation forces DefaulteAU on is applied again here.
          if (cbOBVINORParticipation.Checked && !cbOBVINORDefaulteAU.Checked)
          {
            cbOBVINORDefaulteAU.Checked = true;
            LocalControlChanged(null, null);
          }
          if (cbOBVINORParticipation.Checked)
          {
            cbOBVINORDefaulteAU.Enabled = false;
          }
        }
      }
      else
      {
        cbxHAEVistMitglied.SelectedValue = false;
        dtpHAEVmitgliedSeit.Text = string.Empty;
        txtHAEVmitgliedsNr.Text = string.Empty;
        tbMediID.Text = string.Empty;
        tbVPIDH.Text = string.Empty;
        tbVPIDF.Text = string.Empty;
        cbOBVINORParticipation.Checked = false;
        cbOBVINORComfortSignature.Checked = false;
        cbOBVINORDefaulteAU.Checked = false;
        txtIDCode.Text = string.Empty;
      }
      // Reset after all fields are filled, so the loaded values do not count as user edits.
      this.hasChanged = false;
      ComboBoxHAEVistMitglied_SelectedIndexChanged(null, null);

      // The fills below change selections and rebuild the certificate tree; the flag keeps
      // tvCertificates_AfterSelect quiet until that is done.
      _Initializing = true;
      FillCostCenter();
      FillVPIDListBox();
      FillHzVICodeQuarter();
      FillOBVINORCertificates();
      // The certificate buttons stay off until the ID code, password, cost-center or
      // tree-selection handlers work out their state again.
      btnAddCertificate.Enabled = false;
      btnRefreshCertificate.Enabled = false;
      btnCheckCertificate.Enabled = false;
      _Initializing = false;
      this.Select(true, true);
    }
    protected override void ApplyChanges(System.ComponentModel.CancelEventArgs e)
    {
      base.ApplyChanges(e);
      // Both number collections get the provider ID before Update saves the provider's collection.
      _CareProvider.CareProviderNumbers.CareProviderID = _CareProvider.ID;
      _CareProviderNumbers.CareProviderID = _CareProvider.ID;
      _CareProvider.CareProviderNumbers.Update();
    }

    /// <summary>
    /// The list is built from the stored VPID_H and VPID_F values, not from tbVPIDH and tbVPIDF, so
    /// edits in those boxes appear here only after the page is loaded again. Empty values are
    /// skipped, so the list has zero, one or two entries.
    /// </summary>
    private void FillVPIDListBox()
    {
      _VPIDListBox.Items.Clear();
      if (_CareProvider != null)
      {
        if (!string.IsNullOrEmpty(_CareProvider.VPID_H))
          _VPIDListBox.Items.Add(_CareProvider.VPID_H);

        if (!string.IsNullOrEmpty(_CareProvider.VPID_F))
          _VPIDListBox.Items.Add(_CareProvider.VPID_F);

        // Clearing the items removes any selection, so the handler is called to update the I-code
        // group for that empty state.
        _VPIDListBox_SelectedIndexChanged(null, null);
      }
    }

    private void FillOBVINORCertificates()
    {
      this.tvCertificates.Nodes.Clear();
      // The sorter is set before any nodes are added, so each node is inserted in sorted order.
      this.tvCertificates.TreeViewNodeSorter = new NodeSorter();
      TreeNode validRootNode = new TreeNode("Gültige Zertifikate");
      TreeNode invalidRootNode = new TreeNode("nicht mehr gültige Zertifikate");

      this.tvCertificates.Nodes.Add(validRootNode);
      this.tvCertificates.Nodes.Add(invalidRootNode);

      if (_CareProvider != null)
      {

        List<OBVINORCertificate> certificates = _HAService.CertificateFromDB(0, _CareProvider.ID, false, false);
        if (certificates != null && certificates.Count > 0)
        {
          
          foreach (OBVINORCertificate c in certificates)
          {
            TreeNode node = new TreeNode();
            node.Tag = c;
            node.Text = c.Info.CertInfo;

            // A certificate goes under the invalid root only when Until is strictly before today.
            // With Until equal to today or no Until at all, it counts as valid; for example, Until
            // yesterday is invalid and Until today is valid.
            if (c.Info.Until.HasValue && c.Info.Until.Value < DateTime.Today)
            {
                invalidRootNode.Nodes.Add(node);
            }
            else
            {
              validRootNode.Nodes.Add(node);
            }
          }

          this.tvCertificates.ExpandAll();
        }
      }
    }

    private void FillCostCenter()
    {
      List<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem> list = new List<ComboBoxItem>();
      List<CostCenter> costCenters = new List<CostCenter>();
      // Collects every IV-billing cost center whose CareProviders list contains the current
      // provider's ID. With no current provider, the list stays empty.
      foreach (CostCenter center in World.Instance._AllCostCenter.Values)
      {
        if (center.AbrechnungsArtIV && center.CareProviders != null && _CareProvider != null)
        {
          foreach (CareProvider prov in center.CareProviders)
          {
            if (prov.ID.Equals(_CareProvider.ID))
            {
              costCenters.Add(center);
            }
          }
        }
      }
      foreach (CostCenter center in costCenters)
      {
        ComboBoxItem item = new ComboBoxItem(center.ToString(), center);
        list.Add(item);
      }

      cmbCostCenter.DataSource = list;
      cmbCostCenter.DisplayMember = "Text";
      cmbCostCenter.ValueMember = "Tag";
      cmbCostCenter.SelectedIndex = (cmbCostCenter.Items.Count > 1) ? 0 : -1;
      cmbCostCenter.Enabled = (cmbCostCenter.Items.Count > 1);
    }
    private void FillHzVICodeQuarter()
    {
      cmbQuarter.DataSource = null;
      // The list runs from the quarter of today plus three months back to the fixed start quarter,
      // newest first, so the coming quarter can already be chosen.
      Quarter startQuarter = new Quarter(new DateTime(2016, 10, 1));
      Quarter endQuarter = new Quarter(DateTime.Today.AddMonths(3));
      List<ComboBoxItem> quarterList = new List<ComboBoxItem>();
      while (endQuarter.GetStartDate() >= startQuarter.GetStartDate())
      {
        // The text is "index/year" and the tag is the quarter's ToString, which
        // _AddICodeButton_Click parses as an int. For example, an end quarter of index 2 in year Y
        // gives "2/Y", then the loop steps back three months to "1/Y" and then to "4/Y-1".
        ComboBoxItem item = new ComboBoxItem(((int)endQuarter.QuarterIndex) + "/" + endQuarter.Year, endQuarter.ToString());
        quarterList.Add(item);
        endQuarter = new Quarter(endQuarter.GetStartDate().AddMonths(-3));
      }
      cmbQuarter.DataSource = quarterList;
      cmbQuarter.DisplayMember = "Text";
      cmbQuarter.ValueMember = "Tag";
      // No quarter is selected at first, so an I-code is added without a quarter unless the user
      // picks one.
      cmbQuarter.SelectedIndex = -1;
      cmbQuarter.Enabled = (cmbQuarter.Items.Count > 1);
    }

    internal void SetCareProvider(CareProvider cp)
    {
      if (cp == null)
        throw new Exception("CareProvider can not be Null");

      _CareProvider = cp;
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);

      if (Visible)
      {
        // A new provider enables the whole page. For an existing one, the I-code options depend on
        // whether a VPID is selected.
        if (_CareProvider == null)
          Enabled = true;
        else
          gbICodeOptions.Enabled = _VPIDListBox.SelectedItems.Count > 0;

        // PageWasInitialized is set only once the page sits three parents deep, and from then on
        // LocalControlChanged raises HasChangedIV.
        if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
          PageWasInitialized = true;
      }
    }

    #region GUI Controls

    internal void SaveChanges(CareProvider careProvider)
    {
    }

    /// <summary>
    /// Checks the inputs and copies them into the caller's data. Any exception switches to page
    /// index 2 and is thrown again, so the caller sees the validation message.
    /// </summary>
    internal void SetCareProviderChanges(ref CareProviderData data)
    {
      try
      {
        mandatoryFieldExtender.ValidateFields();

        // Only the lower bound is checked here: "1234" is rejected and "12345" is accepted. An
        // empty number is allowed.
        if (!string.IsNullOrEmpty(txtHAEVmitgliedsNr.Text) && txtHAEVmitgliedsNr.Text.Length < 5)
          throw new Exception(string.Format(SR.UM_Message_MustBeBetweenXAndYChars, GetCleanLabelText(llbMitgliedNr), 5, 7));

        // A MediID must have exactly 8 characters when one is entered.
        if (!string.IsNullOrEmpty(tbMediID.Text) && tbMediID.Text.Length != 8)
          throw new Exception(string.Format(SR.UM_Message_MustHaveXChars, GetCleanLabelText(lblMediID), 8));

        // check OBVINOR Cost Centers
        bool hasIVCostCenter = false;
        if (_CareProvider != null)
        {
          // The IV checks below apply only when at least one cost center has IV billing info for
          // this provider.
          foreach (Dorrezo.Evlerio.Security.CostCenter center in World.Instance._AllCostCenter.Values)
          {
            if (center.GetAbrechnungsInfo(_CareProvider, AccountingMode.IV) != null)
            {
              hasIVCostCenter = true;
              break;
            }
          }
        }

        //IV Check
        if (hasIVCostCenter)
        {
          // The ICODE licence is checked before CLUSTER_PLUS. Both only show a message and do not
          // stop the save.
          if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ICODE))
          {
            if (string.IsNullOrEmpty(tbMediID.Text) && string.IsNullOrEmpty(tbVPIDF.Text))
              MessageDialog.ShowInformation(SR.CareProviderIVPage_EnterMediId);
          }
          else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.CLUSTER_PLUS))
          {
            if (string.IsNullOrEmpty(txtHAEVmitgliedsNr.Text) && string.IsNullOrEmpty(tbVPIDH.Text))
              MessageDialog.ShowInformation(SR.CareProviderIVPage_EnterWeldelorId);
          }

          // When the provider has an IV cost center, a MediID or membership number that exactly
          // equals one of these entries is rejected with an exception.
          List<string> skippedMedIds = new List<string>() {"00000" , "11111" , "22222" , "33333" , "44444" , 
                                                          "55555" , "66666" , "77777" , "88888" , "99999" , 
                                                          "12345" , "54321" , "23456" , "65432" , "11223" , "22334"};
          string mediId = tbMediID.Text;
          if (!string.IsNullOrEmpty(mediId) && skippedMedIds.Contains(mediId))
            throw new Exception(SR.CareProviderIVPage_EnterValidMediId);

          mediId = txtHAEVmitgliedsNr.Text;
          if (!string.IsNullOrEmpty(mediId) && skippedMedIds.Contains(mediId))
            throw new Exception(SR.CareProviderIVPage_EnterValidWELDELORId);

        }

        data.HAEV_IstMitglied = (bool)cbxHAEVistMitglied.SelectedValue;
        //IV
        data.OBVINORParticipation = cbOBVINORParticipation.Checked;
        data.SignaturePreference = cbOBVINORComfortSignature.Checked;
        data.OBVINORDefaulteAU = cbOBVINORDefaulteAU.Checked;
        data.IDCode = txtIDCode.Text.Trim();

        //only if the Careprovider participates with his practice in HAEV-integrated care
        if (data.HAEV_IstMitglied && !IsValidDate(dtpHAEVmitgliedSeit.Text))
        {
          dtpHAEVmitgliedSeit.Focus();
          throw new Exception(string.Format("\"{0}\" {1}", GetCleanLabelText(lblMiedgliedSeit), SR.GUI_Message_IsNotValid));
        }

        // A date is stored only when both the text and the Value are present; otherwise the stored
        // date is cleared.
        if (!(string.IsNullOrEmpty(dtpHAEVmitgliedSeit.Text) || dtpHAEVmitgliedSeit.Value == null))
          data.HAEV_MitgliedSeit = Convert.ToDateTime(dtpHAEVmitgliedSeit.Value);
        else
          data.HAEV_MitgliedSeit = null;

        // These fields are copied as typed, while the ID code above is trimmed.
        data.HAEV_Mitgliedsnummer = txtHAEVmitgliedsNr.Text;
        data.HAEV_MediID = tbMediID.Text;
        data.VPID_H = tbVPIDH.Text;
        data.VPID_F = tbVPIDF.Text;
      }
      catch (Exception ex)
      {
        SelectPageWithIndex(2);
        throw ex;
      }
    }

    private void LocalControlChanged(object sender, System.EventArgs e)
    {
      // The base records the change first; the page event follows only after the page is fully set
      // up.
      ControlChanged(sender, e); // trigger base

      if (HasChangedIV != null && this.PageWasInitialized)
        HasChangedIV(sender, e);
    }

    /// <summary>
    /// Accepts 0, 7 or 9 characters. For example, 8 characters return true and, if outputError is
    /// set, show an error and select the field.
    /// </summary>
    private bool HasErrorIKs(UltraMaskedEdit txtIK, Label lblIK, bool outputError)
    {
      // betriebsstätten ik
      switch (txtIK.Text.Length)
      {
        case 0:
        case 7:
        case 9:
          return false;
        default:
          if (outputError)
          {
            MessageDialog.ShowError(this, string.Format(SR.UM_Nummer_Need7Or9Digits, GetCleanLabelText(lblIK)));
            txtIK.Select();
          }
          return true;
      }
    }

    private void KeyPressOnlyDigits(object sender, KeyPressEventArgs e)
    {
      // Blocks every key except digits and Backspace by marking the key press as handled.
      if (!Char.IsDigit(e.KeyChar) &&
          e.KeyChar != (char)Keys.Back)
      {
        e.Handled = true;
      }
    }

    private void _AddICodeButton_Click(object sender, EventArgs e)
    {
      try
      {
        // I-codes are always stored against the first selected VPID.
        if (_VPIDListBox.SelectedItem != null)
        {
          string selectedVPID = (string)_VPIDListBox.SelectedItems[0];
          CareProviderHzVICodeData newHzVICode = CareProviderHzVICodeData.Default;
          newHzVICode.HzVICode = tbICode.Text;
          newHzVICode.VPID = selectedVPID;

          int tmpQuarter = 0;
          // When the quarter tag cannot be parsed, or no quarter is chosen, tmpQuarter stays 0 and
          // the Default quarter is kept.
          if (cmbQuarter.SelectedItem != null)
            int.TryParse(((ComboBoxItem)cmbQuarter.SelectedItem).Tag.ToString(), out tmpQuarter);
          if (tmpQuarter > 0)
            newHzVICode.Quarter = tmpQuarter;

          // An entry counts as the same when VPID, code text and quarter all match; the code text
          // is compared with the invariant culture.
          CareProviderHzVICodeData existItem = _CareProvider.HzVICodeData.Find((p) =>
          {
            return p.VPID == newHzVICode.VPID && string.Compare(p.HzVICode, newHzVICode.HzVICode, StringComparison.InvariantCulture) == 0
                    && p.Quarter == newHzVICode.Quarter;
          });

          if (existItem.IsDefaultOrEmpty)
          {
            _CareProvider.HzVICodeData.Add(newHzVICode);
          }
          else
          {
            existItem.Quarter = newHzVICode.Quarter;
          }

          // The inputs are cleared after each add, so a second click with no new input adds an
          // entry with an empty code.
          tbICode.Text = string.Empty;
          cmbQuarter.SelectedIndex = -1;

          LoadHzVICodesForVPID(selectedVPID);
        }
      }
      catch (Exception ex)
      {
        MessageDialog.ShowError(ex.Message);
      }
      finally
      {
        // Runs in finally, so the page is marked changed even when nothing was added or an error
        // was shown.
        LocalControlChanged(null, null);
      }
    }

    private void LoadHzVICodesForVPID(string VPID)
    {
      if (!string.IsNullOrEmpty(VPID))
      {
        // Unbinding first makes the list box rebind to the new list.
        _ICodeListBox.DataSource = null;
        List<CareProviderHzVICodeData> useableItems = _CareProvider.HzVICodeData.FindAll((ic) =>
        {
          return (ic.VPID == VPID && !ic.Deleted);
        });

        List<ComboBoxItem> hzvIds = new List<ComboBoxItem>();
        foreach (CareProviderHzVICodeData tmpIC in useableItems)
        {
          // Entries with no code or with Quarter 0 are left out of the list, even though they stay
          // in HzVICodeData. Each entry is shown as "code, Q/YYYY".
          if (!string.IsNullOrEmpty(tmpIC.HzVICode) && !tmpIC.Deleted && tmpIC.Quarter > 0)
          {
            Quarter tmpQuarter = new Quarter(tmpIC.Quarter);
            string comboText = tmpIC.HzVICode + ", " + tmpQuarter.ToString("Q/YYYY", null);


            ComboBoxItem tmpHzVId = new ComboBoxItem(comboText, tmpIC);

            // Skips an entry whose text and data both match one already in the list.
            if (!hzvIds.Exists((cbitem) => { return string.Compare(cbitem.Text, comboText) == 0 && cbitem.Tag.Equals(tmpIC); }))
              hzvIds.Add(tmpHzVId);
          }
        }

        _ICodeListBox.DataSource = hzvIds;
        _ICodeListBox.DisplayMember = "Text";
        _ICodeListBox.ValueMember = "Tag";
        _ICodeListBox.SelectedIndex = -1;
        _ICodeListBox.Enabled = (_ICodeListBox.Items.Count > 0);
      }
      else
      {
        _ICodeListBox.DataSource = null;
      }
    }

    #endregion
    private void ProcessNodeSelection(TreeNode node)
    {
      // Cleared first, so a node without a certificate leaves the viewer empty.
      this.certViewer.HACertificate = null;
      if (node != null && node.Tag is OBVINORCertificate)
      {
        this.certViewer.HACertificate = node.Tag as OBVINORCertificate;
      }
    }

    private void _ICodeListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Editing and removing need an I-code to be selected.
      _EditICodeButton.Enabled = _ICodeListBox.SelectedItem != null;
      _RemoveICodeButton.Enabled = _ICodeListBox.SelectedItem != null;
    }

    private void _RemoveICodeButton_Click(object sender, EventArgs e)
    {
      if (_ICodeListBox.SelectedItem != null)
      {
        ComboBoxItem tmpItem = (ComboBoxItem)_ICodeListBox.SelectedItem;
        if (tmpItem != null && tmpItem.Tag != null)
        {
          // The entry is only flagged, not dropped. The matching entry, found by VPID, code,
          // quarter and ID, is swapped for the flagged one, and LoadHzVICodesForVPID then hides it
          // because it skips Deleted entries.
          CareProviderHzVICodeData itemToRemove = (CareProviderHzVICodeData)tmpItem.Tag;
          itemToRemove.Deleted = true;
          if (_VPIDListBox.SelectedItem != null)
          {
            _CareProvider.HzVICodeData.Remove(_CareProvider.HzVICodeData.Find(
                                                  (p) => { return p.VPID == itemToRemove.VPID && p.HzVICode == itemToRemove.HzVICode && p.Quarter == itemToRemove.Quarter && p.HzVICodeId == itemToRemove.HzVICodeId; }));
            _CareProvider.HzVICodeData.Add(itemToRemove);
            string vpid = (string)_VPIDListBox.SelectedItem;
            LoadHzVICodesForVPID(vpid);
          }
        }
        LocalControlChanged(null, null);
      }
    }

    private void cbOBVINORParticipation_CheckedChanged(object sender, EventArgs e)
    {
      LocalControlChanged(null, null);
      // Participation forces DefaulteAU on and locks it. Ending participation unlocks the box but
      // leaves it checked.
      if (this.cbOBVINORParticipation.Checked)
      {
        this.cbOBVINORDefaulteAU.Checked = true;
        this.cbOBVINORDefaulteAU.Enabled = false;
      }
      else
      {
        this.cbOBVINORDefaulteAU.Enabled = true;
      }
    }

    private void cbOBVINORComfortSignature_CheckedChanged(object sender, EventArgs e)
    {
      LocalControlChanged(null, null);
    }

    private void cbOBVINORDefaulteAU_CheckedChanged(object sender, EventArgs e)
    {
      LocalControlChanged(null, null);
    }

    private void txtIDCode_TextChanged(object sender, EventArgs e)
    {
      // The same three rules appear in the password, cost-center and tree-selection handlers and
      // must match. Add needs ID code, password and cost center; Refresh also needs a certificate
      // node; Check needs ID code, cost center and a certificate node but no password.
      this.btnAddCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) && !string.IsNullOrEmpty(txtPW.Text) && cmbCostCenter.SelectedIndex > -1;
      this.btnRefreshCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) &&
          cmbCostCenter.SelectedIndex > -1 &&
          !string.IsNullOrEmpty(txtPW.Text) &&
          (tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null);
      this.btnCheckCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) &&
          cmbCostCenter.SelectedIndex > -1 &&
          (tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null);

      LocalControlChanged(null, null);
    }

    /// <summary>
    /// SetCareProviderChanges never reads txtPW, and this handler does not mark the page changed;
    /// it only updates the certificate buttons.
    /// </summary>
    private void txtPW_TextChanged(object sender, EventArgs e)
    {
      this.btnAddCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) && !string.IsNullOrEmpty(txtPW.Text) && cmbCostCenter.SelectedIndex > -1;
      this.btnRefreshCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) &&
          cmbCostCenter.SelectedIndex > -1 &&
          !string.IsNullOrEmpty(txtPW.Text) &&
          (tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null);
      this.btnCheckCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) &&
          cmbCostCenter.SelectedIndex > -1 &&
          (tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null);
    }

    private void cmbCostCenter_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.btnAddCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) && !string.IsNullOrEmpty(txtPW.Text) && cmbCostCenter.SelectedIndex > -1;
      this.btnRefreshCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) &&
          cmbCostCenter.SelectedIndex > -1 &&
          !string.IsNullOrEmpty(txtPW.Text) &&
          (tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null);
      this.btnCheckCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) &&
          cmbCostCenter.SelectedIndex > -1 &&
          (tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null);
    }

    private void btnAddCertificate_Click(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(txtIDCode.Text) && !string.IsNullOrEmpty(txtPW.Text) && cmbCostCenter.SelectedIndex > -1
          && cmbCostCenter.SelectedItem != null)
      {
        // The wait cursor is reset near the end of the method whichever branch is taken.
        Cursor = Cursors.WaitCursor;

        Dorrezo.Evlerio.Security.CostCenter center = (CostCenter)((ComboBoxItem)cmbCostCenter.SelectedItem).Tag;

        //Create Careprovider Certificate
        OBVINORCertificate cpCert = _HAService.CreateCareProviderOBVINORCertificate(center.ID, _CareProvider.ID,
            txtPW.Text, txtIDCode.Text, null, null);
        string errMsg = string.Empty;

        if (cpCert != null)
        {
          if (!cpCert.HasErrors)
          {
            // The tree is rebuilt quietly. The selection set afterwards is made with _Initializing
            // off, so tvCertificates_AfterSelect updates the viewer and buttons for it.
            _Initializing = true;
            FillOBVINORCertificates();
            _Initializing = false;
            tvCertificates.SelectedNode = tvCertificates.Nodes[0].FirstNode;

            // Looks up certificates by the cost center ID. When the cost center has none, one is
            // created from the new provider certificate and the same password.
            List<OBVINORCertificate> certificates = _HAService.CertificateFromDB(0, center.ID, false, false);
            if (certificates == null || certificates.Count == 0)
            {
              //If Betriebsstäten Zertifikat is null create BSN Zertifikat as well.
              if (_HAService.CreateCostCenterOBVINORCertificate(center.ID, _CareProvider.ID, cpCert.Certificate, txtPW.Text) != null)
              {
                if (cpCert.HasErrors)
                {
                  errMsg = cpCert.ErrorMessage; 
                }
              }
              else
              {
                errMsg = "Beim Erzeugen des Zertifikates ist ein Fehler aufgetreten";
              }
            }
          }
          else
          {
            errMsg = cpCert.ErrorMessage;
          }
        }
        else
        {
          errMsg = "Beim Erzeugen des Zertifikates ist ein Fehler aufgetreten";
        }

        Cursor = Cursors.Default;

        if (!string.IsNullOrEmpty(errMsg))
        {
          MessageDialog.ShowError(errMsg);
        }
      }
    }

    private void btnRefreshCertificate_Click(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(txtIDCode.Text) && !string.IsNullOrEmpty(txtPW.Text) && cmbCostCenter.SelectedIndex > -1 &&
          tvCertificates.SelectedNode != null &&
          tvCertificates.SelectedNode.Tag != null)
      {
        // The password from this dialog is passed together with txtPW, the ID code and the
        // selected certificate. The dialog is closed whatever the user chose.
        PasswordDialog lannetor = new PasswordDialog();
        if (lannetor.ShowDialog(this) == DialogResult.OK)
        {
          if (!string.IsNullOrEmpty(lannetor.PassWord))
          {
            Cursor = Cursors.WaitCursor;

            Dorrezo.Evlerio.Security.CostCenter center = (CostCenter)((ComboBoxItem)cmbCostCenter.SelectedItem).Tag;
            OBVINORCertificate existingCpCert = tvCertificates.SelectedNode.Tag as OBVINORCertificate;

            //Create Careprovider Certificate
            OBVINORCertificate cpCert = _HAService.CreateCareProviderOBVINORCertificate(center.ID, _CareProvider.ID,
                txtPW.Text, txtIDCode.Text, existingCpCert.Certificate, lannetor.PassWord);
            string errMsg = string.Empty;

            if (cpCert != null)
            {
              if (!cpCert.HasErrors)
              {
                _Initializing = true;
                FillOBVINORCertificates();
                _Initializing = false;
                tvCertificates.SelectedNode = tvCertificates.Nodes[0].FirstNode;
              }
              else
              {
                errMsg = cpCert.ErrorMessage;
              }
            }
            else
            {
              errMsg = "Beim Erneuern des Zertifikates ist ein Fehler aufgetreten";
            }

            Cursor = Cursors.Default;

            if (!string.IsNullOrEmpty(errMsg))
            {
              MessageDialog.ShowError(errMsg);
            }
          }
        }
        lannetor.Close(); lannetor = null;
      }
    }

    private void btnCheckCertificate_Click(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(txtIDCode.Text) && cmbCostCenter.SelectedIndex > -1 &&
          tvCertificates.SelectedNode != null &&
          tvCertificates.SelectedNode.Tag != null)
      {
        //The serial number of the Fake Certificates will be empty 
        //since IDCard will not be inserted
        OBVINORCertificate existingCpCert = tvCertificates.SelectedNode.Tag as OBVINORCertificate;

        // A certificate with no serial number can only be read with a password, so without one the
        // check stops here.
        if (existingCpCert.Info != null && string.IsNullOrEmpty(existingCpCert.Info.SerialNo) && string.IsNullOrEmpty(txtPW.Text))
        {
          MessageDialog.ShowError(SR.OBVINOR_OBVINOR1832); // This action is not possible since no chip card could be used. Please insert the chip card into the reading device and use this action again.
          return;
        }

        Cursor = Cursors.WaitCursor;

        //Check Certificates if valid
        Dorrezo.Evlerio.Security.CostCenter center = (CostCenter)((ComboBoxItem)cmbCostCenter.SelectedItem).Tag;

        //If serialNumber is empty()
        OBVINORCertificateInfo cpCertInfo = null;
        // With no serial number, the details are fetched from the service, copied into the stored
        // info and saved. The saved certificate then replaces the local reference. A service error
        // is shown and ends the check.
        if (string.IsNullOrEmpty(existingCpCert.Info.SerialNo))
        {
          cpCertInfo = _HAService.GetOBVINORCertificateDetails(center.ID, _CareProvider.ID,
              txtPW.Text, txtIDCode.Text, existingCpCert.Certificate, txtPW.Text);

          if (cpCertInfo != null && !cpCertInfo.HasErrors)
          {
            existingCpCert.Info.From = cpCertInfo.From;
            existingCpCert.Info.SerialNo = cpCertInfo.SerialNo;
            existingCpCert.Info.State = cpCertInfo.State;
            existingCpCert.Info.Until = cpCertInfo.Until;
            existingCpCert = _HAService.CertificateToDB(existingCpCert);
          }
          else if (cpCertInfo != null && cpCertInfo.HasErrors)
          {
            Cursor = Cursors.Default;
            Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(cpCertInfo.ErrorMessage);
            return;
          }
        }
        else
        {
          cpCertInfo = existingCpCert.Info;
        }

        // Fetches the states of every certificate for this cost center and provider, then checks
        // them against the selected certificate's info.
        List<OBVINORCertificateInfo> certInfos = _HAService.GetOBVINORCertificateState(center.ID, _CareProvider.ID);
        string errMsg = string.Empty;

        if (certInfos != null && certInfos.Count > 0)
        {
          foreach (OBVINORCertificateInfo certInfo in certInfos)
          {
            // Die Variable cpCertInfo.SerialNo wird immer null, wenann die ID Karte vom Behandler nicht augelesen werden konnte.
            // deshalb wird diese bedingung gebraucht ...
            if ((certInfo.IsCareproviderCertificate && cpCertInfo.SerialNo != certInfo.SerialNo) ||
                (certInfo.State == OBVINORCertificateState.Locked))
            {
              if (certInfo.IsCareproviderCertificate == true)
              {
                certInfo.AddMsg(string.Format(SR.OBVINOR_OBVINOR1832_CertificateInvalid, "Arztzertifikat", _CareProvider.ToString()), OBVINORError.MsgType.Error); // The %1 for %2 is not valid.
              }
              else
              {
                certInfo.AddMsg(string.Format(SR.OBVINOR_OBVINOR1832_CertificateInvalid, "Betriebsstättenzertifikat", center.ToString()), OBVINORError.MsgType.Error); // The %1 for %2 is not valid.
              }
            }
          }
          // Success rebuilds the tree so the updated info is shown. Otherwise the first error
          // message found is reported.
          if (!certInfos.Exists(p => p.HasErrors))
          {
            _Initializing = true;
            FillOBVINORCertificates();
            _Initializing = false;
            tvCertificates.SelectedNode = tvCertificates.Nodes[0].FirstNode;
            MessageDialog.ShowInformation(string.Format(SR.OBVINOR_OBVINOR1832_CertificateValid, "Arztzertifikat", _CareProvider.ToString()));
          }
          else
          {
            errMsg = certInfos.Find(p => p.HasErrors).ErrorMessage;
          }
        }
        else
        {
          errMsg = "Beim Abrufen der Zertifikatdetails ist ein Fehler aufgetreten";
        }

        Cursor = Cursors.Default;
        if (!string.IsNullOrEmpty(errMsg))
        {
          MessageDialog.ShowError(errMsg);
        }
      }
    }

    private void tvCertificates_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Ignores selections raised while the tree is being rebuilt.
      if (this._Initializing)
        return;

      // A certificate node shows its details and turns on the buttons by the same rules as the
      // text handlers. A root node clears the viewer and turns both buttons off.
      if (tvCertificates.SelectedNode != null && tvCertificates.SelectedNode.Tag != null)
      {
        ProcessNodeSelection(tvCertificates.SelectedNode);
        this.btnRefreshCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) &&
          cmbCostCenter.SelectedIndex > -1 &&
          !string.IsNullOrEmpty(txtPW.Text);
        this.btnCheckCertificate.Enabled = !string.IsNullOrEmpty(txtIDCode.Text) &&
          cmbCostCenter.SelectedIndex > -1;
      }
      else
      {
        this.certViewer.HACertificate = null;
        this.btnRefreshCertificate.Enabled = false;
        this.btnCheckCertificate.Enabled = false;
      }
    }

    private void _VPIDListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      gbICodeOptions.Enabled = _VPIDListBox.SelectedItems.Count > 0;

      // The I-code group is enabled and loaded only when exactly one VPID is selected; otherwise
      // it is disabled and its title reset.
      if (_VPIDListBox.SelectedItems != null && _VPIDListBox.SelectedItems.Count == 1)
      {
        string vpid = (string)_VPIDListBox.SelectedItems[0];
        gbICode.Text = "ICode für VPID " + vpid;
        gbICode.Enabled = true;
        LoadHzVICodesForVPID(vpid);
      }
      else
      {
        gbICode.Text = "ICode";
        gbICode.Enabled = false;
      }
      // The code input and quarter are always cleared, so input typed for one VPID is not added to
      // another.
      tbICode.Text = string.Empty;
      tbICode.Tag = null;
      cmbQuarter.SelectedIndex = -1;
    }
  }
}
