/*
 * Keeps copies of five checkboxes in sync on the two DMP form keys. A state-changed plugin is
 * registered for each of typ1A to typ5A. Any change, whichever box fired, copies the checked state
 * of every box found into the same id with the suffix 2 and 3, for example typ1A into typ1A2 and
 * typ1A3. A form-loaded plugin is also cached for both keys.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
  public class DMPPluginSet : FormPluginSet
  {
    private readonly FormResolutionKey[] _Keys = new[]
        {
           FormularDefinitions.DMP_TE_DM,
           FormularDefinitions.DMP_TE_All
        };
    
    private static List<string> CheckBoxIdentifier = new List<string>()
    { "typ1A", "typ2A", "typ3A", "typ4A", "typ5A" };

    protected override void OnInitialize(IFormFactoryService formService)
    {
      RegisterLoadPlugin(formService);
      RegisterCheckBoxChange(formService);
    }

    private void RegisterLoadPlugin(IFormFactoryService formService)
    {
      var pluginContext = At.FormLoadedPluginPoint().Plugin(OnLoadPlugin);
      foreach (var key in _Keys)
      {
        formService.CachePlugin(key, pluginContext);
      }
    }
    
    private void RegisterCheckBoxChange(IFormFactoryService formService)
    {
      // Damit die Kopien der Checkboxen gefüllt werden
      foreach (var checkBoxId in CheckBoxIdentifier)
      {
        // One plugin context is built per checkbox id and shared by both form keys.
        var pluginContext = At.StateChangedPluginPoint().OnCheckbox(checkBoxId).Plugin(OnCheckBoxChanged);
        foreach (var key in _Keys)
        {
          formService.CachePlugin(key, pluginContext);
        }
      }
    }

    private void OnLoadPlugin(FormEventArgs args)
    {
      var readonlyForm = IsFormReadonly(args);

    }
    
    private static void OnCheckBoxChanged(ValueUpdateArgs<bool> args)
    {
      // The handler ignores which box fired and resyncs all five, so toggling typ2A also rewrites
      // typ1A2 and typ1A3; a box not on the form is skipped and its copies stay unchanged.
      foreach (var checkBoxId in CheckBoxIdentifier)
      {
        var control = args.FindByIdAndCast<CheckBox>(checkBoxId);
        if(control != null)
        {
          SetValueOfCheckBox(args, checkBoxId+"2", control.Checked);
          SetValueOfCheckBox(args, checkBoxId+"3", control.Checked);
        }
      }
    }
  }
}
