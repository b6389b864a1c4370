namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
  using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
  using Dorrezo.Fxr;
  using Dorrezo.Fxr.Common.Extensions;
  using Dorrezo.Fxr.Elements;
  using Dorrezo.Fxr.Extensibility;
  using Dorrezo.Fxr.Extensibility.Dsl;
  using Dorrezo.Fxr.Foundation;

  using System;

  /// <summary>
  /// Represents the certification of subscription's declaration plugin set.
  /// </summary>
  public class ParticipationAssertionPluginSet : FormPluginSet
  {
    private readonly FormResolutionKey[] _Keys =
      {
        FormularDefinitions.VALRODEXTeilnahmeErklaerungVersicherte4,
        FormularDefinitions.VALRODEXTeilnahmeErklaerungVersicherte5
      };

    // Identifier
    private const string checkBoxDoctorChangeIdentifier = "arztwechsel";
    /// <summary>
    /// The combo box and the text box are enabled and disabled together, driven by the checkbox
    /// above.
    /// </summary>
    private const string cmbDoctorChangeIdentifier = "ArztwechselGrund1";
    private const string tbDoctorChangeIdentifier = "tbGrundArztwechsel";

    /// <summary>
    /// Called when the plugin set is initialized.
    /// </summary>
    /// <param name="formService">The form service.</param>
    protected override void OnInitialize(IFormFactoryService formService)
    {
      // The load plugin sets the initial state and the checkbox plugin keeps it in step
      // afterwards; both are needed, since the state-change plugin alone would leave a freshly
      // loaded form unsynced.
      this.RegisterLoadPlugin(formService);
      this.RegisterCheckBoxDoctorChange(formService);
    }

    /// <summary>
    /// Registers the FormLoaded plugin.
    /// </summary>
    /// <param name="formService">The form service.</param>
    private void RegisterLoadPlugin(IFormFactoryService formService)
    {
      var plugin = At.FormLoadedPluginPoint().Plugin((Action<FormEventArgs>)this.OnLoadPlugin);
      foreach (var formResolutionKey in this._Keys)
      {
        // Both declaration revisions get the same load plugin.
        formService.CachePlugin(formResolutionKey, plugin);
      }
    }

    /// <summary>
    /// Registers the plugin for the <see cref="CheckBox"/> doctor change state changed event.
    /// </summary>
    /// <param name="formService">The form service.</param>
    private void RegisterCheckBoxDoctorChange(IFormFactoryService formService)
    {
      // The plugin fires only for the checkbox with this identifier.
      var plugin = At.StateChangedPluginPoint()
        .OnCheckbox(checkBoxDoctorChangeIdentifier)
        .Plugin((Action<ValueUpdateArgs<bool>>)OnCheckBoxDoctorChangeChanged);
      foreach (var formResolutionKey in this._Keys)
      {
        formService.CachePlugin(formResolutionKey, plugin);
      }
    }

    /// <summary>
    /// Performs work when the form logical load event has thrown.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void OnLoadPlugin(FormEventArgs args)
    {
      // Do not execute while in rendering or in preview print mode.
      if (!FormPluginSet.IsFormReadonly((IComponentQueryable)args))
      {
        // A checkbox that is missing counts as unticked, so the reason fields end up disabled and
        // cleared.
        var checkBoxDoctorChange = args.FindByIdAndCast<CheckBox>(checkBoxDoctorChangeIdentifier);
        if (checkBoxDoctorChange.IsNotNull() && checkBoxDoctorChange.Checked)
        {
          EnableElement(args, cmbDoctorChangeIdentifier);
          EnableElement(args, tbDoctorChangeIdentifier);
        }
        else
        {
          // Unticked clears as well as disables, so a stale reason is not left on the form.
          DisableAndClearElement(args, cmbDoctorChangeIdentifier);
          DisableAndClearElement(args, tbDoctorChangeIdentifier);
        }
      }
    }

    /// <summary>
    /// Performs work when the when <see cref="CheckBox"/> doctor change state has changed.
    /// </summary>
    /// <param name="args">The <see cref="ValueUpdateArgs{T}"/> instance containing the event data.</param>
    private static void OnCheckBoxDoctorChangeChanged(ValueUpdateArgs<bool> args)
    {
      // The checkbox state is read back from the form rather than from the event value, and the
      // same rule as on load is applied.
      CheckBox checkBoxDoctorChange = args.FindByIdAndCast<CheckBox>(checkBoxDoctorChangeIdentifier);
      if (checkBoxDoctorChange != null && checkBoxDoctorChange.Checked)
      {
        EnableElement(args, cmbDoctorChangeIdentifier);
        EnableElement(args, tbDoctorChangeIdentifier);
      }
      else
      {
        // Unticking discards any reason already entered; ticking again does not bring it back.
        DisableAndClearElement(args, cmbDoctorChangeIdentifier);
        DisableAndClearElement(args, tbDoctorChangeIdentifier);
      }
    }
  }
}
