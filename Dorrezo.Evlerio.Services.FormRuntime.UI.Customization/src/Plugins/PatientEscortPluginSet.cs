/*
 * Shows an information dialog on the Patientenbegleitung forms after a page change, only when the
 * form was last opened from the menu and the bound patient qualifies. One page-changed plugin is
 * cached for all five form keys. Its handler first matches the form info service's last opened
 * form against the keys, then builds the message from the patient and cost center in the binding
 * context. The dialog is shown over the main window when the message is not empty.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using System;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
  /// <summary>
  /// Adds Pluginpoints to form "Patientenbegleitung HZV \ ZNA"
  /// </summary>
  public class PatientEscortPluginSet : FormPluginSet
  {
    /// <summary>
    /// Forms to handle: Patientenbegleitung HZV \ ZNA
    /// </summary>
    private static readonly FormResolutionKey[] _FormKeys =
    {
      FormularDefinitions.BKKBYSchnellInfoPatient,
      FormularDefinitions.BKKBYSchnellInfoPatientRev1,
      FormularDefinitions.BKKBYSchnellInfoPatientRev2,
      FormularDefinitions.BKKBYSchnellInfoPatientRev3,
      FormularDefinitions.BKKBYSchnellInfoPatientRev4
    };

    /// <summary>
    /// Handle plugin registration.
    /// </summary>
    protected override void OnInitialize(IFormFactoryService formService)
    {
      RegisterOnLoadedPlugin(formService);
    }

    /// <summary>
    /// Registers an plugin on the page change of the form
    /// </summary>
    /// <param name="formService">The form service container.</param>
    private static void RegisterOnLoadedPlugin(IFormFactoryService formService)
    {
      var pluginContext =
      At.FormPageChangedPluginPoint()
      .Plugin(OnPageChanged);

      foreach (var key in _FormKeys)
      {
        formService.CachePlugin(key, pluginContext);
      }
    }

    private static void OnPageChanged(PageChangedEventArgs args)
    {
      if (IsFormLoadedFromRibbon())
      {
        var message = GetMessageForActiveHzvPatient(args);
        if (!string.IsNullOrEmpty(message))
        {
          ServiceManager.GetService<IMessageDialogService>().OkInformation(SR.Caption_Information, message, (System.Windows.Forms.Control)AppRuntime.MainWindow);
        }
      }
    }

    private static string GetMessageForActiveHzvPatient(PageChangedEventArgs args)
    {
      var patient = args.BindingContext.Get<Beo.PatientManagement.Patient>();
      var costcenter = args.BindingContext.Get<CostCenterBase>();
      // Without both a patient and a cost center the message is empty, so no dialog appears.
      if (patient == null || costcenter == null)
      {
        return string.Empty;
      }
      var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
      // The && order means the contract service is only asked, for today and the cost center ID
      // with FORM938, once the HzV context was already checked and the patient has one.
      if (patient != null && patient.hasHzVContextAlreadyChecked && (patient.hasHzvContext && hausarztPlusService.CheckPatientContractSoftwareFunction(patient, costcenter.ID, DateTime.Today, "FORM938")))
      {
        return SR.PatientEscortPluginSet_FORM938_Message;
      }
      return string.Empty;
    }

    private static bool IsFormLoadedFromRibbon()
    {
      var formInfoService = ServiceManager.GetService<IFormInfoService>();
      // A key matches only if both unique name and ValidFrom are equal, so the revisions are told
      // apart by ValidFrom; the first match returns its menu flag, and no match or no last opened
      // form gives false.
      foreach (var key in _FormKeys)
      {
        var formInfo = formInfoService.LastOpenedForm;
        if (formInfo != null)
        {
          if (formInfo.UniqueName.Equals(key.UniqueName))
          {
            if (formInfo.ValidFrom.Equals(key.ValidFrom))
            {
              return formInfo.IsLoadedFromMenu;
            }
          }
        }
      }
      return false;
    }
  }
}
