/*
 * Offers a checklist of new form profiles for one printer profile. The constructor loads the
 * existing profiles through the presenter. Fill then filters the presenter's form identities and
 * turns each one that passes into an FP. Each FP is shown as a DefineFormProfileControl row,
 * sorted by display name. Each row's DataChanged event rechecks whether Finish may be enabled.
 * SelectedFP, ExistSelectedFP and the mark buttons all walk the same rows and count a row only
 * when its data is valid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.UI;
using FI = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity;
using FP = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
  /// <summary>
  /// Wizard listing forms valid today that have no profile yet and fit the printer profile's type,
  /// page size, orientation and held contracts.
  /// </summary>
  public class FormularProfileAssistantView : Form
  {
    /// <summary>
    /// The presenter is built with this view and supplies form identities, existing profiles, the
    /// cost center service, the client name and saving.
    /// </summary>
    private readonly FormularProfileAssistantPresenter _Presenter;
    private Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile _PrinterProfile;
    /// <summary>
    /// Assigned only in the constructor, so a later call to Fill filters against the profiles that
    /// existed when the dialog opened.
    /// </summary>
    private List<FP> _ExistingFP;

    private System.ComponentModel.IContainer components;
    private Panel Selection;
    private Panel Commands;
    private Button _BtnCancel;
    private Button _btnFinish;
    private Panel panel1;
    private Label _lblTitile;
    private Panel _pnlRight;
    private Panel _pnlLeft;
    private TableLayoutPanel _tblLayoutPanel;
    private Button btnDeMarkAll;
    private Button btnMarkAll;

    public FormularProfileAssistantView(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile pp)
    {
      InitializeComponent();
      // Fill reads Profile for every filter, so the printer profile must be stored before Fill
      // runs.
      _PrinterProfile = pp;
      _Presenter = new FormularProfileAssistantPresenter(this);
      // Fill filters against ExistingFP, so it must be loaded first.
      _ExistingFP = _Presenter.GetExistingFormProfiles();
      Fill();
      // Finish is enabled only while some valid row is selected. The DataChanged handler keeps it
      // in sync.
      _btnFinish.Enabled = this.ExistSelectedFP;
    }

    public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile Profile
    {
      get { return _PrinterProfile; }
    }

    public List<FP> ExistingFP
    {
      get { return _ExistingFP; }
    }

    /// <summary>
    /// Builds a new list on each read, in row order, which follows the display-name sort from Fill.
    /// The list is empty when no valid row is selected.
    /// </summary>
    public List<FP> SelectedFP
    {
      get
      {
        List<FP> selected = new List<FP>();
        // Every control in the table is cast to DefineFormProfileControl, so only such controls
        // may be added there.
        foreach (DefineFormProfileControl c in _tblLayoutPanel.Controls)
        {
          if (c.DataValid && c.Selected)
            selected.Add(c.Profile);
        }
        return selected;
      }
    }

    /// <summary>
    /// Uses the same test as SelectedFP but stops at the first match, so it answers without
    /// building a list.
    /// </summary>
    public bool ExistSelectedFP
    {
      get
      {
        bool exists = false;
        foreach (DefineFormProfileControl c in _tblLayoutPanel.Controls)
        {
          if (c.DataValid && c.Selected) {
            exists = true;
            break;
          }
        }
        return exists;
      }
    }

    public void Fill()
    {
      // Contracts are fetched for the selected cost center as of today. A null or empty result
      // makes every form skip the contract check below.
      long costCenterID = _Presenter.UmService.GetSelectedCostCenter().ID;
      List<FP> piFP = new List<FP>();
      List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract> _ICC = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContracts(costCenterID, DateTime.Today);
      foreach (FI fi in _Presenter.GetFormIdentities())
      {
        // A form that becomes valid later than today is skipped. One valid from today passes.
        if (fi.ValidFrom <= DateTime.Today)
        {
          // Forms that already have a profile with the same unique name and valid-from date are
          // left out.
          if (!ExistingFP.Exists(p => p.FormUniqueName.Equals(fi.UniqueName) && p.FormValidFrom.Equals(fi.ValidFrom)))
          {
            // && binds tighter than ||, so each printer type is paired only with its own form
            // flag.
            if (this.Profile.PrinterType == Services.Printing.Common.PrintingSettings.PrinterType.Blanko && fi.IsBlankoFormular || this.Profile.PrinterType == Services.Printing.Common.PrintingSettings.PrinterType.HIF_PrePrint && fi.IsHIFPrePrint || this.Profile.PrinterType == Services.Printing.Common.PrintingSettings.PrinterType.FullPrint && fi.IsFullPrint)
            {
              bool bValid = false;
              string strToolTip = string.Empty;
              // A form with no identifying names, or a cost center with no contracts today, passes
              // without any contract check.
              if (!string.IsNullOrEmpty(fi.IdentifyingNames) && _ICC != null && _ICC.Count > 0)
              {
                // Both sides are wrapped in semicolons so that only whole names match. For
                // example, "A;BC" becomes ";A;BC;", which contains ";BC;" but not ";B;". Only
                // contracts the feature provider reports as held count, and the first match ends
                // the loop. When contracts exist but none match, bValid stays false and the form
                // is dropped.
                foreach (Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract ic in _ICC)
                  if (FeatureProvider.hasContract(ic.IdentifyingName))
                    if (string.Concat(";", fi.IdentifyingNames, ";").Contains(string.Concat(";", ic.IdentifyingName, ";")))
                    {
                      strToolTip = fi.FormDisplayToolTip;
                      bValid = true;
                      break;
                    }
              }
              else
              {
                strToolTip = fi.FormDisplayToolTip;
                bValid = true;
              }

              if (bValid)
              {
                // A BestFit profile or a form page size of zero or below accepts any size.
                // Otherwise the form's number, cast to PageSize, must equal the profile's size.
                bValid = Profile.PageSize == Services.Printing.Common.PrintingSettings.PageSize.BestFit || fi.PageSize <= 0 || (fi.PageSize > 0 && this.Profile.PageSize.Equals((Services.Printing.Common.PrintingSettings.PageSize)fi.PageSize));
                if (bValid)
                {
                  // A BestFit profile accepts either orientation. Otherwise it must match the
                  // form's Portrait flag.
                  bValid = this.Profile.Orientation == Services.Printing.Common.PrintingSettings.Orientation.BestFit || this.Profile.Orientation.Equals(fi.Portrait ? Services.Printing.Common.PrintingSettings.Orientation.Portrait : Services.Printing.Common.PrintingSettings.Orientation.Landscape);
                }
                if (bValid)
                {
                  // Landscape is true only for a Landscape profile, so a BestFit profile yields
                  // false.
                  piFP.Add(new FP()
                  {
                    ClientName = _Presenter.ClientName,
                    FormularDisplayName = fi.FormDisplayName,
                    FormUniqueName = fi.UniqueName,
                    FormValidFrom = fi.ValidFrom,
                    IsStandardFormProfile = true,
                    Landscape = Profile.Orientation == Services.Printing.Common.PrintingSettings.Orientation.Landscape,
                    PrintAsBlankoFormular = Profile.PrinterType == Services.Printing.Common.PrintingSettings.PrinterType.Blanko,
                    PrintBackground = Profile.PrinterType == Services.Printing.Common.PrintingSettings.PrinterType.FullPrint,
                    PrinterProfile = Profile,
                    ToolTipText = strToolTip,
                    PrintWithoutPracticeDocument = true,
                    PrintStamp = true,
                    ID = 0
                  });
                }
              }
            }
          }
        }
      }
      // Only the table rebuild is guarded. A Win32Exception raised during it is ignored, and any
      // rows added before it stay in the table.
      try
      {
        // Clearing the controls and row styles first lets Fill run again without duplicating rows.
        _tblLayoutPanel.Controls.Clear();
        // ValidateView relies on RowCount, so it must equal the number of profiles. It is zero
        // when none qualify.
        _tblLayoutPanel.RowCount = piFP.Count;
        _tblLayoutPanel.RowStyles.Clear();
        // Sorting before rows are added makes the table order, and with it the order of
        // SelectedFP, follow the display name.
        piFP.Sort((x1, x2) => x1.FormularDisplayName.CompareTo(x2.FormularDisplayName));
        piFP.ForEach(profile =>
        {
          // Each row has a fixed height of 110.
          _tblLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 110));
          _tblLayoutPanel.Controls.Add(InitProfileControl(profile));
        });
      }
      catch (System.ComponentModel.Win32Exception) { }
    }

    /// <summary>
    /// Each row fills its fixed-height cell. Its change event is wired to the Finish toggle, so
    /// every row added through this method keeps Finish in sync.
    /// </summary>
    private DefineFormProfileControl InitProfileControl(FP profile)
    {
      DefineFormProfileControl formProfileControl = new DefineFormProfileControl();
      formProfileControl.Profile = profile;
      formProfileControl.Dock = DockStyle.Fill;
      formProfileControl.FormProfile_DataChanged += new EventHandler(DefineFormProfileControl_DataChanged);
      return formProfileControl;
    }

    /// <summary>
    /// Rechecks all rows rather than only the sender, because one row's change can't tell whether
    /// another row is still selected.
    /// </summary>
    private void DefineFormProfileControl_DataChanged(object sender, EventArgs e)
    {
      _btnFinish.Enabled = this.ExistSelectedFP;
    }

    private void _BtnCancel_Click(object sender, EventArgs e)
    {
      // The dialog closes only on Yes.
      DialogResult result = MessageDialog.YesNo(this, SR.AssistantCancelCreationFormProfile);
      if (result != DialogResult.Yes) return;
      this.Close();
    }

    private void _btnFinish_Click(object sender, EventArgs e)
    {
      // Yes saves and closes, No closes without saving, and Cancel keeps the dialog open.
      DialogResult result = MessageDialog.YesNoCancel(this, SR.AssistantWarningMessage, MessageBoxDefaultButton.Button1);
      switch (result)
      {
        case DialogResult.Yes:
          // SaveChanges runs before Close, so the view and its rows still exist while the
          // presenter saves.
          _Presenter.SaveChanges();
          this.Close();
          break;
        case DialogResult.No:
          this.Close();
          break;
      }
    }

    /// <summary>
    /// Checks only that Fill produced at least one row, not that any row is selected. When there
    /// are none, it shows an error and returns false.
    /// </summary>
    public bool ValidateView()
    {
      bool bDataExist = (_tblLayoutPanel.RowCount > 0);
      if (!bDataExist) 
        MessageDialog.ShowError(SR.AssistantNoDataFound);
      return bDataExist;
    }

    /// <summary>
    /// Exposes the Selection panel, which holds the row table.
    /// </summary>
    public Panel ContentPanel
    {
      get { return this.Selection; }
    }

    /// <summary>
    /// Only rows with valid data are marked. Invalid rows keep their state.
    /// </summary>
    private void btnMarkAll_Click(object sender, EventArgs e)
    {
      foreach (DefineFormProfileControl c in _tblLayoutPanel.Controls)
        if (c.DataValid && !c.Selected)
          c.Selected = true;
    }

    private void btnDeMarkAll_Click(object sender, EventArgs e)
    {
      // Invalid rows that are selected stay selected, but SelectedFP and ExistSelectedFP ignore
      // them anyway.
      foreach (DefineFormProfileControl c in _tblLayoutPanel.Controls)
        if (c.DataValid && c.Selected)
          c.Selected = false;
    }

    protected override void Dispose(bool disposing)
    {
      // The designer container is disposed only on an explicit dispose. Row controls are children
      // of the form and are handled by the base call.
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sizes, positions and texts come from the resource file through ApplyResources. The code sets
    /// only names, the table's background color, panel nesting and click handlers. Layout is
    /// suspended until every control is in place.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularProfileAssistantView));
      this.Selection = new Panel();
      this._tblLayoutPanel = new TableLayoutPanel();
      this.Commands = new Panel();
      this.panel1 = new Panel();
      this._btnFinish = new Button();
      this._BtnCancel = new Button();
      this._lblTitile = new Label();
      this._pnlRight = new Panel();
      this._pnlLeft = new Panel();
      this.btnMarkAll = new Button();
      this.btnDeMarkAll = new Button();
      this.Selection.SuspendLayout();
      this.Commands.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // Selection
      // 
      this.Selection.Controls.Add(this._tblLayoutPanel);
      resources.ApplyResources(this.Selection, "Selection");
      this.Selection.Name = "Selection";
      // 
      // _tblLayoutPanel
      // 
      resources.ApplyResources(this._tblLayoutPanel, "_tblLayoutPanel");
      this._tblLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
      this._tblLayoutPanel.Name = "_tblLayoutPanel";
      // 
      // Commands
      // 
      this.Commands.Controls.Add(this.panel1);
      resources.ApplyResources(this.Commands, "Commands");
      this.Commands.Name = "Commands";
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Controls.Add(this.btnDeMarkAll);
      this.panel1.Controls.Add(this.btnMarkAll);
      this.panel1.Controls.Add(this._btnFinish);
      this.panel1.Controls.Add(this._BtnCancel);
      this.panel1.Name = "panel1";
      // 
      // _btnFinish
      // 
      resources.ApplyResources(this._btnFinish, "_btnFinish");
      this._btnFinish.Name = "_btnFinish";
      this._btnFinish.UseVisualStyleBackColor = true;
      this._btnFinish.Click += new EventHandler(this._btnFinish_Click);
      // 
      // _BtnCancel
      // 
      resources.ApplyResources(this._BtnCancel, "_BtnCancel");
      this._BtnCancel.Name = "_BtnCancel";
      this._BtnCancel.UseVisualStyleBackColor = true;
      this._BtnCancel.Click += new EventHandler(this._BtnCancel_Click);
      // 
      // _lblTitile
      // 
      resources.ApplyResources(this._lblTitile, "_lblTitile");
      this._lblTitile.Name = "_lblTitile";
      // 
      // _pnlRight
      // 
      resources.ApplyResources(this._pnlRight, "_pnlRight");
      this._pnlRight.Name = "_pnlRight";
      // 
      // _pnlLeft
      // 
      resources.ApplyResources(this._pnlLeft, "_pnlLeft");
      this._pnlLeft.Name = "_pnlLeft";
      // 
      // btnMarkAll
      // 
      resources.ApplyResources(this.btnMarkAll, "btnMarkAll");
      this.btnMarkAll.Name = "btnMarkAll";
      this.btnMarkAll.UseVisualStyleBackColor = true;
      this.btnMarkAll.Click += new EventHandler(this.btnMarkAll_Click);
      // 
      // btnDeMarkAll
      // 
      resources.ApplyResources(this.btnDeMarkAll, "btnDeMarkAll");
      this.btnDeMarkAll.Name = "btnDeMarkAll";
      this.btnDeMarkAll.UseVisualStyleBackColor = true;
      this.btnDeMarkAll.Click += new EventHandler(this.btnDeMarkAll_Click);
      // 
      // FormularProfileAssistantView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.Selection);
      this.Controls.Add(this._lblTitile);
      this.Controls.Add(this.Commands);
      this.Controls.Add(this._pnlLeft);
      this.Controls.Add(this._pnlRight);
      this.Name = "FormularProfileAssistantView";
      this.ShowIcon = false;
      this.Selection.ResumeLayout(false);
      this.Commands.ResumeLayout(false);
      this.Commands.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
