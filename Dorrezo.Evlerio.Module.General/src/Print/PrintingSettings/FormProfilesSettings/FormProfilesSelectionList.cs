using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
  [System.ComponentModel.ToolboxItem(false)]
  public partial class FormProfilesSelectionList : UserControl, IFormProfilesSelectionList
  {
    #region Fields

    /// <summary>
    /// Adapter over the explorer bar. The presenter reaches the list only through this.
    /// </summary>
    private readonly IToolBoxElement<FormIdentity> _FormIdentitiesControl;
    private readonly FormProfilesSelectionListPresenter _Presenter;

    /// <summary>
    /// Set while OnEnter passes the focus on to the form list.
    /// </summary>
    private bool _Entering;

    #endregion

    #region Ctor

    public FormProfilesSelectionList()
    {
      InitializeComponent();
      _FormIdentitiesControl = new ToolBoxAdapter<Services.Printing.Common.PrintingSettings.FormIdentity>(this._FormIdentities);
      // No presenter is created in design mode, since its constructors fetch services from
      // ServiceManager.
      if (!DesignMode)
      {
        _Presenter = new FormProfilesSelectionListPresenter(this);
      }
      _FormIdentitiesControl.ItemDoubleClicked+=new EventHandler((sender,e)=>ItemDoubleClick());
    }

    #endregion

    #region Selection Events

    /// <summary>
    /// Focus entering the user control is passed on to the form list. Mono raises Enter again
    /// while the list, a child of this control, takes the focus here (.NET does not, the control
    /// being entered already), so without the flag each Enter selected the list again until the
    /// stack ran out: the client ended when the Formularprofile tab was chosen.
    /// </summary>
    protected override void OnEnter(EventArgs e)
    {
      if (_Entering)
      {
        return;
      }

      _Entering = true;
      try
      {
        _Presenter.SelectControl();
      }
      finally
      {
        _Entering = false;
      }
    }

    private void ItemDoubleClick()
    {
      var tempSelectedItem = _FormIdentitiesControl.SelectedItem;
    }

    #endregion

    #region Public Properties

    public IToolBoxElement<FormIdentity> ToolBoxControl
    {
      get
      {
        return _FormIdentitiesControl;
      }
    }

    #endregion

    #region IFormProfilesSelectionList Members

    /// <summary>
    /// Each call reloads the groups from the service.
    /// </summary>
    public void FillControl()
    {
      _Presenter.LoadFormIdentities();
    }



    #endregion

    private void _FormIdentities_ItemAdded(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
    {
      // Items whose Tag is not a FormIdentity get no tooltip.
      var form = e.Item.Tag as Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity;
      if (form != null)
      {
        e.Item.ToolTipText = form.FormDisplayToolTip;
      }
    }
  }
}
