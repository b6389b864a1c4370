/*
 * Lets a care provider be given a PXS alias and be assigned communication servers. InitializePage
 * takes the care provider from the security business object. It fills the alias box with the
 * stored alias, or with the cleaned token when none is stored, and loads the server list.
 * OnVisibleChanged then locks or unlocks the alias box depending on whether the record is new. The
 * caller passes the saved id to SetComServerChanges, which validates the alias, rejects duplicates
 * and hands the PXS info to the list control. Alias and list edits reach HasChangedComServer only
 * after the page was first shown, and page 0 is used as a CareProviderEditPage for cost center and
 * identification events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement;
using Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Classes;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Module.UserManagement.View;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
  [ToolboxItem(false)]
  public class CareProviderComServerPage : ViewPageUMBase
  {
    #region Members

    /// <summary>
    /// Set in InitializePage; a null value, or one without a Name, makes the page count as new.
    /// </summary>
    private CareProvider _CareProvider = null;
    /// <summary>
    /// Stored PXS data of the care provider; SetComServerChanges replaces it with a fresh instance
    /// for a new page or when nothing was loaded.
    /// </summary>
    private PxsCareProviderInfo _PxsCPInfo = null;
    /// <summary>
    /// Decides whether the alias box starts editable and whether SetComServerChanges builds a new
    /// info object.
    /// </summary>
    private bool _IsNewPage = false;

    private ComServerListForCareProviderCtrl comServerListForCareProviderCtrl;
    private Label lblPXSUserAlias;
    private TextBox txtPXSUserAlias;
    private Label lblPXSServerRefenenceText;
    private Button btnPXSUserAliasChange;

    #endregion // Members

    #region Constructor

    public CareProviderComServerPage()
    {
      InitializeComponent();

      Description = SR.CSM_CommunicationServer;
      Key = PageKeys.CareProviderComServerPage;
    }

    #endregion // Constructor

    #region Override
    #region ViewPageUMBase

    protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
    {
      base.InitializePage(TripleOfBSOD);

      if (TripleOfSBOD.SecurityBusinessObject != null &&
          TripleOfSBOD.SecurityBusinessObject is CareProvider)
      {
        _CareProvider = (CareProvider)TripleOfSBOD.SecurityBusinessObject;
      }
      else
      {
        _CareProvider = (CareProvider)TripleOfSBOD.SecurityBusinessObject;
      }

      // A care provider without Name is handled like a missing one: the alias is blanked and the
      // list is loaded with id -1.
      if (_CareProvider != null && _CareProvider.Name != null)
      {
        // Alias is read from the result without a null check, so this call must return an object
        // for every id passed.
        _PxsCPInfo = PxsConfiguration.GetCareProviderInfo(_CareProvider.ID);

        // Wenn kein PXS-User gefunden wird, wird der bereinigte Kurzname eingetragen
        if (string.IsNullOrEmpty(_PxsCPInfo.Alias))
        {
          txtPXSUserAlias.Text = CommServer.Instance.CleanUpString( _CareProvider.Token );
        }
        else // Daten von Datenbank anzeigen wenn vorhanden
        {
          txtPXSUserAlias.Text = _PxsCPInfo.Alias;
        }
        
        comServerListForCareProviderCtrl.LoadServers(_CareProvider.ID);
              
        _IsNewPage = false;
        // Clears the changed state that filling the alias and list from code would otherwise leave
        // behind.
        SetHasChanged(false);
      }
      else
      {
        txtPXSUserAlias.Text = string.Empty;
        comServerListForCareProviderCtrl.LoadServers(-1);
        _IsNewPage = true;
      }

      if (TripleOfBSOD.SecurityBusinessObject != null)
      {
        this.Enabled = true;
      }

      if (UserManagementHelper.IsCurrentUserAdministrator)
      {
        // Removing before adding keeps one subscription when InitializePage runs again; only
        // administrators get list refreshes.
        comServerListForCareProviderCtrl.RefreshList -= ComServerListForCareProviderCtrl_RefreshList;
        comServerListForCareProviderCtrl.RefreshList += ComServerListForCareProviderCtrl_RefreshList;
      }
    }

    //******************************************************
    //PXS Useralias muss änderbar sein wenn ein neuer Mitarbeiter 
    //erstellt wird, sonst nicht.
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);

      if (Visible)
      {
        // Trace for an existing record: _IsNewPage is false and the button starts disabled, so
        // false == false applies and the box becomes read-only with the button enabled. Later
        // showings skip this while the button stays enabled.
        if (!PageWasInitialized ||
            this.btnPXSUserAliasChange.Enabled == _IsNewPage)
        {
          txtPXSUserAlias.ReadOnly = !_IsNewPage;
          btnPXSUserAliasChange.Enabled = !_IsNewPage;

          PageWasInitialized = true;
        }
      }
    }

    #endregion // ViewPageUMBase
    #endregion // Override

    #region Event Handler
    
    /// <summary>
    /// Without a loaded care provider there is no id to reload, so nothing happens.
    /// </summary>
    private void ComServerListForCareProviderCtrl_RefreshList(object sender, EventArgs e)
    {
      if (_CareProvider != null)
      {
        comServerListForCareProviderCtrl.LoadServers(_CareProvider.ID);
      }
    }

    #endregion // Event Handler

    #region Public Methods

    /// <summary>
    /// Order matters: mandatory fields are validated, the info gets the id and alias, uniqueness is
    /// checked, and only then are server changes applied.
    /// </summary>
    internal void SetComServerChanges(long careProviderId)
    {
      try
      {
        mandatoryFieldExtender.ValidateFields();

        if (_PxsCPInfo == null ||
            _IsNewPage)
        {
          _PxsCPInfo = new PxsCareProviderInfo();
        }

        _PxsCPInfo.CareProviderPartyId = careProviderId;
        _PxsCPInfo.Alias = txtPXSUserAlias.Text;

        // A duplicate alias stops here, so no server assignments are applied and the focus stays
        // on the alias box.
        if (CommServer.Instance.ExistsCareProviderAlias(_PxsCPInfo))
        {
          txtPXSUserAlias.Focus();
          throw new Exception(SR.CSM_AllreadyExistsCareProviderAlias);
        }

        comServerListForCareProviderCtrl.ApplyChanges(_PxsCPInfo);
      }
      catch (Exception e)
      {
        // if there are some errors, select the relevant page and throw the exception again
        SelectPageWithIndex(3);
        // Every exception, including validation failures, reaches the caller after the page
        // switch.
        throw e;
      }
    }

    internal bool HaveComServerItems()
    {
      return comServerListForCareProviderCtrl.GetListRowsCount() > 0;
    }

    #endregion // Public Methods

    #region Private Methods

    /// <summary>
    /// Changes made before the page was first shown, such as the fill in InitializePage, are not
    /// forwarded.
    /// </summary>
    private void LocalControlChanged(object sender, EventArgs e)
    {
      if (HasChangedComServer != null && PageWasInitialized)
      {
        HasChangedComServer(sender, e);
      }
    }

    #endregion // Private Methods
    #region Events
        
    internal event EventHandler HasChangedComServer = null;

    #endregion // Events

    #region Designer

    /// <summary>
    /// Page 0 must be a CareProviderEditPage, otherwise the casts here throw InvalidCastException.
    /// </summary>
    private void CareProviderComServerPage_Load(object sender, EventArgs e)
    {
      ((CareProviderEditPage)Pages[0]).CostCenterListWasChanged -= new EventHandler(CareProviderComServerPage_CostCenterListWasChanged);
      ((CareProviderEditPage)Pages[0]).CostCenterListWasChanged += new EventHandler(CareProviderComServerPage_CostCenterListWasChanged);


      comServerListForCareProviderCtrl.HasChanged -= new EventHandler(LocalControlChanged);
      comServerListForCareProviderCtrl.HasChanged += new EventHandler(LocalControlChanged);
      // Event muss ersetzt werden, damit NotifyComApp zwischengespeichert werden kann
      txtPXSUserAlias.TextChanged += new EventHandler(TxtPXSUserAlias_TextChanged);
      ((CareProviderEditPage)this.Pages[0]).CareProviderIdentificationString += new CareProviderEditPage.DelegateIdentificationString(CareProviderComServerPage_CareProviderIdentificationString);    

      comServerListForCareProviderCtrl.SetDataGridViewStyle();
    }

    /// <summary>
    /// The handler detaches itself while CommServer handles the change, so text set there does not
    /// re-enter it, then re-attaches.
    /// </summary>
    private void TxtPXSUserAlias_TextChanged(object sender, EventArgs e)
    {
      txtPXSUserAlias.TextChanged -= new EventHandler(TxtPXSUserAlias_TextChanged);
      CommServer.Instance.TextBoxTextChanged(sender, e);
      txtPXSUserAlias.TextChanged += new EventHandler(TxtPXSUserAlias_TextChanged);
    }

    /// <summary>
    /// An alias already present is kept; only an empty box takes the cleaned identification string
    /// from page 0.
    /// </summary>
    private void CareProviderComServerPage_CareProviderIdentificationString(string str)
    {
      if (txtPXSUserAlias.Text.Length == 0)
      {
        txtPXSUserAlias.Text = CommServer.Instance.CleanUpString(str);
      }
    }

    /// <summary>
    /// Runs whenever page 0 reports that its cost center list changed.
    /// </summary>
    private void CareProviderComServerPage_CostCenterListWasChanged(object sender, EventArgs e)
    {
      ((CareProviderEditPage)this.Pages[0]).GetAllSelectedCostCenterIDs();
    }

    internal List<long> GetAllSelectedCostCenterIDs()
    {
      return ((CareProviderEditPage)this.Pages[0]).GetAllSelectedCostCenterIDs();
    }
    
    internal void LoadServersFromList(long partyId)
    {
      comServerListForCareProviderCtrl.LoadServers(partyId);
    }
    
    //Nur diese Zeichen im Textfeld zulassen
    private void TxtPXSUserAlias_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Character 8 is backspace and is always let through so deleting works; any other rejected
      // key is swallowed by setting Handled.
      if (!CommServer.Instance.IsValidChar(e.KeyChar) && e.KeyChar != (char)8)
      {
        e.Handled = true;
      }
    }

    private void TxtPXSUserAlias_Leave(object sender, EventArgs e)
    {
      //Eingetragenen Text bei Verlassen prüfen und eventuell nicht erlaubte Zeichen entfernen
      if (txtPXSUserAlias.Text.Length > 0)
      {
        // Catches text that bypasses KeyPress, such as pasted input, by cleaning it when focus
        // leaves the box.
        txtPXSUserAlias.Text = CommServer.Instance.CleanUpString(txtPXSUserAlias.Text);
      }
    }

    //Soll erst dann änderbar sein, wenn auf Button Ändern geklickt wird
    private void ButtonPXSUserAliasChange_Click(object sender, EventArgs e)
    {
      // The label text names the field in the confirmation, and the box and button are handed over
      // with it.
      CommServer.Instance.ShowQuestionDialogByFieldChange(this, lblPXSUserAlias.Text,
                                                            SR.CSM_ChangeComServerFildQuestionText,
                                                            txtPXSUserAlias, btnPXSUserAliasChange);
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Besides layout, this registers the alias box with the mandatory field extender as forced
    /// input, limits it to 50 characters and starts the change button disabled until
    /// OnVisibleChanged sets it.
    /// </summary>
    private void InitializeComponent() {
      this.comServerListForCareProviderCtrl = new Dorrezo.Evlerio.Module.UserManagement.Controls.ComServerListForCareProviderCtrl();
      this.lblPXSUserAlias = new System.Windows.Forms.Label();
      this.txtPXSUserAlias = new System.Windows.Forms.TextBox();
      this.lblPXSServerRefenenceText = new System.Windows.Forms.Label();
      this.btnPXSUserAliasChange = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // comServerListForCareProviderCtrl
      // 
      this.comServerListForCareProviderCtrl.CareProviderAlias = null;
      this.comServerListForCareProviderCtrl.Location = new System.Drawing.Point(24, 78);
      this.comServerListForCareProviderCtrl.Name = "comServerListForCareProviderCtrl";
      this.comServerListForCareProviderCtrl.Size = new System.Drawing.Size(489, 264);
      this.comServerListForCareProviderCtrl.TabIndex = 0;
      // 
      // lblPXSUserAlias
      // 
      this.lblPXSUserAlias.AutoSize = true;
      this.lblPXSUserAlias.ForeColor = System.Drawing.Color.Red;
      this.lblPXSUserAlias.Location = new System.Drawing.Point(25, 35);
      this.lblPXSUserAlias.Name = "lblPXSUserAlias";
      this.lblPXSUserAlias.Size = new System.Drawing.Size(118, 13);
      this.lblPXSUserAlias.TabIndex = 1;
      this.lblPXSUserAlias.Text = "PXS-Benutzerkennung:";
      this.mandatoryFieldExtender.SetDescription(this.txtPXSUserAlias, "PXS-Benutzerkennung");
      this.mandatoryFieldExtender.SetDescriptionControl(this.txtPXSUserAlias, this.lblPXSUserAlias);
      this.mandatoryFieldExtender.SetForceInput(this.txtPXSUserAlias, true);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.txtPXSUserAlias, true);
      this.txtPXSUserAlias.Location = new System.Drawing.Point(149, 32);
      this.txtPXSUserAlias.MaxLength = 50;
      this.txtPXSUserAlias.Name = "txtPXSUserAlias";
      this.txtPXSUserAlias.Size = new System.Drawing.Size(286, 20);
      this.mandatoryFieldExtender.SetSortIndex(this.txtPXSUserAlias, 0);
      this.txtPXSUserAlias.TabIndex = 2;
      this.txtPXSUserAlias.TextChanged += new System.EventHandler(this.LocalControlChanged);
      this.txtPXSUserAlias.Leave += new System.EventHandler(this.TxtPXSUserAlias_Leave);
      this.txtPXSUserAlias.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPXSUserAlias_KeyPress);
      // 
      // lblPXSServerRefenenceText
      // 
      this.lblPXSServerRefenenceText.AutoSize = true;
      this.lblPXSServerRefenenceText.Location = new System.Drawing.Point(25, 62);
      this.lblPXSServerRefenenceText.Name = "lblPXSServerRefenenceText";
      this.lblPXSServerRefenenceText.Size = new System.Drawing.Size(394, 13);
      this.lblPXSServerRefenenceText.TabIndex = 3;
      this.lblPXSServerRefenenceText.Text = "Folgende PXS-Kommunikationsserver können dem Behandler zugeordnet werden:";
      // 
      // btnPXSUserAliasChange
      // 
      this.btnPXSUserAliasChange.Enabled = false;
      this.btnPXSUserAliasChange.Location = new System.Drawing.Point(441, 32);
      this.btnPXSUserAliasChange.Name = "btnPXSUserAliasChange";
      this.btnPXSUserAliasChange.Size = new System.Drawing.Size(64, 20);
      this.btnPXSUserAliasChange.TabIndex = 16;
      this.btnPXSUserAliasChange.Text = "Ändern";
      this.btnPXSUserAliasChange.UseVisualStyleBackColor = true;
      this.btnPXSUserAliasChange.Click += new System.EventHandler(this.ButtonPXSUserAliasChange_Click);
      // 
      // CareProviderComServerPage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.btnPXSUserAliasChange);
      this.Controls.Add(this.lblPXSServerRefenenceText);
      this.Controls.Add(this.txtPXSUserAlias);
      this.Controls.Add(this.lblPXSUserAlias);
      this.Controls.Add(this.comServerListForCareProviderCtrl);
      this.Name = "CareProviderComServerPage";
      this.Size = new System.Drawing.Size(559, 473);
      this.Load += new System.EventHandler(this.CareProviderComServerPage_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
