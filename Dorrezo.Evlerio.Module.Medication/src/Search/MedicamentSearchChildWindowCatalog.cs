#region using directives

using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Win;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Dorrezo.Evlerio.Module.Medication.Search
{
  /// <summary>
  /// This class is used by both doctor and pharmacy modules. It is therefore changed at runtime
  /// in respect to which input control it is supposed to contain.
  /// </summary>
  internal class MedicamentSearchChildWindowCatalog 
    : AbstractMedicamentSearchChildWindow
  {
    private IContainer components;

    /// <summary>
    /// Constructor.
    /// </summary>
    public MedicamentSearchChildWindowCatalog()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Provides accessor to the actual input control in the pane.
    /// </summary>
    public override SearchInputControl SearchInputControl
    {
      get 
      {
        // The catalog input control is created lazily on first access and then reused for the
        // lifetime of the window.
        if (SearchInputControlStore == null)
          SearchInputControlStore = new MedicamentSearchInputControlCatalog();
        return SearchInputControlStore;
      }
    }

    /// <summary>
    /// Property shortcut to get hold of the underlying package data request view.
    /// </summary>
    public override IPackageDataRequestView PackageDataRequestView
    {
      // Returns null if the store holds a control of any other type.
      get { return SearchInputControl as MedicamentSearchInputControlCatalog; }
    }

    /// <summary>
    /// Dispose of the child window.
    /// </summary>
    /// <param name="disposing">True to dispose of resources.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing 
        && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MedicamentSearchChildWindowCatalog));
      splitContainer1.Panel2.SuspendLayout();
      splitContainer1.SuspendLayout();
      splitContainer2.Panel1.SuspendLayout();
      splitContainer2.Panel2.SuspendLayout();
      splitContainer2.SuspendLayout();
      ((ISupportInitialize)ultraToolbarsManager).BeginInit();
      SuspendLayout();
      // 
      // panelSearchResults
      // 
      resources.ApplyResources(panelSearchResults, "panelSearchResults");
      // 
      // panelSearchResultDetails
      // 
      resources.ApplyResources(panelSearchResultDetails, "panelSearchResultDetails");
      // 
      // splitContainer1
      // 
      resources.ApplyResources(splitContainer1, "splitContainer1");
      // 
      // splitContainer2
      // 
      resources.ApplyResources(splitContainer2, "splitContainer2");
      // 
      // ultraToolbarsManager
      // 
      ultraToolbarsManager.MenuSettings.ForceSerialization = true;
      ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
      // 
      // MedicamentSearchChildWindowCatalog
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Name = "MedicamentSearchChildWindowCatalog";
      splitContainer1.Panel2.ResumeLayout(false);
      splitContainer1.ResumeLayout(false);
      splitContainer2.Panel1.ResumeLayout(false);
      splitContainer2.Panel2.ResumeLayout(false);
      splitContainer2.ResumeLayout(false);
      ((ISupportInitialize)ultraToolbarsManager).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
