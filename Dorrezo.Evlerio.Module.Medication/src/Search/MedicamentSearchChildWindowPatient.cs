#region using directives

using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Win;
using System.ComponentModel;

#endregion

namespace Dorrezo.Evlerio.Module.Medication.Search
{
  /// <summary>
  /// This class is used by both doctor and pharmacy modules. It is therefore changed at runtime
  /// in respect to which input control it is supposed to contain.
  /// </summary>
  internal class MedicamentSearchChildWindowPatient 
    : AbstractMedicamentSearchChildWindow
  {
    private IContainer components;

    /// <summary>
    /// Constructor.
    /// </summary>
    public MedicamentSearchChildWindowPatient()
    {
      
    }

    /// <summary>
    /// Provides accessor to the actual input control in the pane.
    /// </summary>
    public override SearchInputControl SearchInputControl
    {
      get 
      {
        // The patient input control is created lazily on first access and then reused.
        if (SearchInputControlStore == null)
          SearchInputControlStore = new MedicamentSearchInputControlPatient();
        return SearchInputControlStore;
      }
    }

    /// <summary>
    /// Property shortcut to get hold of the underlying package data request view.
    /// </summary>
    public override IPackageDataRequestView PackageDataRequestView
    {
      // Returns null if the store holds a control of any other type.
      get { return SearchInputControl as MedicamentSearchInputControlPatient; }
    }

    /// <summary>
    /// Dispose of the child window.
    /// </summary>
    /// <param name="disposing">True to dispose of resources.</param>
    protected override void Dispose(bool disposing)
    {
      // Nothing ever assigns components in this class, so only the base dispose does any work.
      if (disposing 
        && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }
  }
}
