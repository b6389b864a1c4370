namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
  using Dorrezo.Evlerio.Beo;
  using Dorrezo.Evlerio.Beo.ContractManagement;
  using Dorrezo.Evlerio.Beo.PatientManagement;
  using Dorrezo.Evlerio.Client.Services;
  using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
  using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
  using Dorrezo.Evlerio.Security;
  using Dorrezo.Fxr;
  using Dorrezo.Fxr.Common.Extensions;
  using Dorrezo.Fxr.Elements;
  using Dorrezo.Fxr.Extensibility;
  using Dorrezo.Fxr.Extensibility.Dsl;
  using Dorrezo.Fxr.Foundation;
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Represents the plugins for the Hilfsmittel forms.
  /// </summary>
  internal class HilfsmittelPluginSet : FormPluginSet
  {
    /// <summary>
    /// Each form name is registered twice, once per valid-from date, so both revisions of a form
    /// get the same plugins; adding a form means adding both keys here and to the key array below.
    /// </summary>
    private static readonly FormResolutionKey FormHIMINS = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0399051", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMINSRev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0399051", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMINF = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0399054", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMINFRev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0399054", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMERN = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB039906", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMERNRev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB039906", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMBAD = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0440", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMBADRev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0440", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMDEK = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1129", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMDEKRev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1129", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMO2 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1424", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMO2Rev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1424", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMINK = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1525192", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMINKRev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1525192", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMERO = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1846ER", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMERORev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1846ER", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMTRE = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1865", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMTRERev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1865", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMBET = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1940", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMBETRev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1940", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMGER = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB213401", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMGERRev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB213401", new DateTime(2015, 1, 1));
    private static readonly FormResolutionKey FormHIMOS = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB31", new DateTime(2010, 10, 1));
    private static readonly FormResolutionKey FormHIMOSRev1 = new FormResolutionKey("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB31", new DateTime(2015, 1, 1));

    /// <summary>
    /// Contract names compared against the patient's current participations in IsBkkPatient.
    /// </summary>
    private const string _BkkIxdalinBw = "BKK_IXDALIN_BW";
    private const string _BkkVagBw = "BKK_VAG_BW";

    /// <summary>
    /// Every registration loop walks this array, so a key missing here leaves that form revision
    /// without any of these plugins.
    /// </summary>
    private readonly FormResolutionKey[] _FormResolutionKeys =
      {
        FormHIMINS,
        FormHIMINSRev1,
        FormHIMINF,
        FormHIMINFRev1,
        FormHIMERN,
        FormHIMERNRev1,
        FormHIMBAD,
        FormHIMBADRev1,
        FormHIMDEK,
        FormHIMDEKRev1,
        FormHIMO2,
        FormHIMO2Rev1,
        FormHIMINK,
        FormHIMINKRev1,
        FormHIMERO,
        FormHIMERORev1,
        FormHIMTRE,
        FormHIMTRERev1,
        FormHIMBET,
        FormHIMBETRev1,
        FormHIMGER,
        FormHIMGERRev1,
        FormHIMOS,
        FormHIMOSRev1
      };

    /// <summary>
    /// Manage executed or canceled form instance ids.
    /// </summary>
    private readonly IList<string> _FormInstanceIds = new List<string>();

    /// <summary>
    /// Set only for the duration of one print cancellation so that a print event raised from inside
    /// that work does not re-enter the handler.
    /// </summary>
    private bool _Suspend = false;

    /// <summary>
    /// Called when the plugin set is initialized.
    /// </summary>
    /// <param name="formService">The form service.</param>
    protected override void OnInitialize(IFormFactoryService formService)
    {
      // Only the close and printing plugins are registered; the load, before-saving, validating
      // and saved registrations exist but are not called here.
      this.RegisterClosePlugin(formService);
      this.RegisterPrintingPlugin(formService);

      // The derived registrations run before the base initialization.
      base.OnInitialize(formService);
    }

    /// <summary>
    /// Registers the plugin for the form loaded event.
    /// </summary>
    /// <param name="formService">The form service.</param>
    private void RegisterLoadPlugin(IFormFactoryService formService)
    {
      // One plugin instance is shared by all keys, so every form revision calls the same handler
      // on this plugin set.
      var plugin = At.FormLoadedPluginPoint().Plugin((Action<FormEventArgs>)this.OnHilfsmittelLoaded);
      foreach (var formResolutionKey in _FormResolutionKeys)
      {
        formService.CachePlugin(formResolutionKey, plugin);
      }
    }

    /// <summary>
    /// Registers the plugin for the form close event.
    /// </summary>
    /// <param name="formService">The form service.</param>
    private void RegisterClosePlugin(IFormFactoryService formService)
    {
      // Closing a form removes its instance id from the tracked list, so the list does not grow
      // with forms that are already gone.
      var plugin = At.FormDisposingPluginPoint().Plugin((Action<FormEventArgs>)this.OnHilfsmittelClosed);
      foreach (var formResolutionKey in _FormResolutionKeys)
      {
        formService.CachePlugin(formResolutionKey, plugin);
      }
    }

    /// <summary>
    /// Registers the plugins that interacts with pressing printing button.
    /// </summary>
    /// <param name="formService">The form service.</param>
    private void RegisterPrintingPlugin(IFormFactoryService formService)
    {
      // Print requests for every key pass through OnHilfsmittelPrinting, which can block a
      // read-only form from printing.
      var plugin = At.FormPrintingPluginPoint().Plugin((Action<FormEventArgs>)this.OnHilfsmittelPrinting);
      foreach (var formResolutionKey in _FormResolutionKeys)
      {
        formService.CachePlugin(formResolutionKey, plugin);
      }
    }

    /// <summary>
    /// Registers the plugin for the before saving point.
    /// </summary>
    /// <param name="formService">The form service.</param>
    private void RegisterBeforeSavingPlugin(IFormFactoryService formService)
    {
      var plugin = At.FormBeforeSavingPluginPoint().Plugin((Action<FormEventArgs>)this.OnBeforeSaving);
      foreach (var formResolutionKey in _FormResolutionKeys)
      {
        formService.CachePlugin(formResolutionKey, plugin);
      }
    }

    /// <summary>
    /// Registers the plugin for the validating point.
    /// </summary>
    /// <param name="formService">The form service.</param>
    private void RegisterValidatingPlugin(IFormFactoryService formService)
    {
      var plugin = At.FormValidatingPluginPoint().Plugin((Action<FormValidatingEventArgs>)this.OnValidating);
      foreach (var formResolutionKey in _FormResolutionKeys)
      {
        formService.CachePlugin(formResolutionKey, plugin);
      }
    }

    /// <summary>
    /// Registers the plugin for the on save point.
    /// </summary>
    /// <param name="formService">The form service.</param>
    private void RegisterOnSavedPlugin(IFormFactoryService formService)
    {
      var plugin = At.FormSavedPluginPoint().Plugin((Action<FormEventArgs>)this.OnSaved);
      foreach (var formResolutionKey in _FormResolutionKeys)
      {
        formService.CachePlugin(formResolutionKey, plugin);
      }
    }

    /// <summary>
    /// Performs work before saving.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void OnBeforeSaving(FormEventArgs args)
    {
    }

    /// <summary>
    /// Performs work before validating.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void OnValidating(FormValidatingEventArgs args)
    {
    }

    /// <summary>
    /// Performs work after saving.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void OnSaved(FormEventArgs args)
    {
    }

    /// <summary>
    /// Performs work when closing the form.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void OnHilfsmittelClosed(FormEventArgs args)
    {
      // Remove does nothing when the id was never added, so closing an untracked form is harmless.
      this._FormInstanceIds.Remove(args.Form.InstanceId);
    }

    /// <summary>
    /// Performs work when the form has loaded.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void OnHilfsmittelLoaded(FormEventArgs args)
    {
    }

    /// <summary>
    /// Determines whether the specific Hilfsmittel form is read-only.
    /// </summary>
    /// <param name="formView">The form view.</param>
    /// <returns>
    /// <c>true</c> if the specific Hilfsmittel form is read-only; otherwise, <c>false</c>.
    /// </returns>
    private bool IsReadOnlyHilfsmittelForm(IFormView formView)
    {
      // A key is rebuilt from the view's name and valid-from date so it can be compared against
      // the registered keys by value.
      var actualKey = new FormResolutionKey(formView.UniqueName, formView.ValidFrom);

      foreach (var key in _FormResolutionKeys)
      {
        // Our plugin handles this read-only form.
        if (key.Equals(actualKey))
        {
          // For a form this plugin handles, the answer is the view's own read-only state.
          return formView.IsReadOnly;
        }
      }

      // Do not process this form.
      return true;
    }

    /// <summary>
    /// Performs work when the form is printing.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void OnHilfsmittelPrinting(FormEventArgs args)
    {
      // Skipped while suspended so a nested print event does not run the cancellation a second
      // time.
      if (!this.IsPluginExecutionSuspended)
      {
        // Only a read-only form is blocked; an editable form prints normally.
        if (IsFormReadonly((IComponentQueryable)args))
        {
          // Suspend, cancel, resume must stay in this order and be paired; if resume were skipped,
          // every later print on any of these forms would pass through unchecked.
          this.SuspendPluginExecution();

          // Sets PreventFromPrint on the tracked instance; when the instance is no longer alive
          // nothing happens and printing is not blocked.
          this.CancelPrintOfActualForm(args);

          this.ResumePluginExecution();
        }
      }
    }

    /// <summary>
    /// Resumes the print of actual form.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void ResumePrintOfActualForm(FormEventArgs args)
    {
      // The tracked instance is looked up only after checking it is still alive, so a form that
      // has already closed is skipped.
      if (this.IsTrackedInstanceAlive(args.InstanceId))
      {
        // Clearing the flag lets the tracked instance print again.
        this.FindTrackedInstance(args.InstanceId).PreventFromPrint = false;
      }
    }

    /// <summary>
    /// Cancels the print of actual form.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void CancelPrintOfActualForm(FormEventArgs args)
    {
      if (this.IsTrackedInstanceAlive(args.InstanceId))
      {
        this.FindTrackedInstance(args.InstanceId).PreventFromPrint = true;
      }
    }

    /// <summary>
    /// Asks the user to abolish the data.
    /// </summary>
    /// <returns>
    /// <c>true</c> if the is able to save the record; otherwise, <c>false</c>.
    /// </returns>
    private bool AskUserToAbolishData(IComponentQueryable queryable)
    {
      return true;
    }

    /// <summary>
    /// Gets a value indicating whether the plugin execution is suspended.
    /// </summary>
    /// <value>
    /// <c>true</c> if the plugin execution is suspended; otherwise, <c>false</c>.
    /// </value>
    private bool IsPluginExecutionSuspended
    {
      get { return _Suspend; }
    }

    /// <summary>
    /// Suspends the plugin execution.
    /// </summary>
    private void SuspendPluginExecution()
    {
      _Suspend = true;
    }

    /// <summary>
    /// Resumes the plugin.
    /// </summary>
    private void ResumePluginExecution()
    {
      _Suspend = false;
    }

    /// <summary>
    /// Determines whether the patient has contract.
    /// </summary>
    /// <param name="form">The form.</param>
    /// <param name="contracts">The contracts.</param>
    /// <returns>
    /// <c>true</c> if the the patient has the specific contract; otherwise, <c>false</c>.
    /// </returns>
    private static bool PatientHasContracts(IForm form, params string[] contracts)
    {
      // The service, patient and cost center are all looked up before any is checked, so a missing
      // one simply yields false.
      var manager = ServiceManager.GetService<IContractManagementService>();
      Patient patient = form.BindingContext.Get<Patient>();
      var costCenter = form.BindingContext.Get<CostCenterBase>();

      // With no patient, cost center or contract service, the patient is treated as having none of
      // the contracts.
      if (patient.IsNull() || costCenter.IsNull() || manager.IsNull())
      {
        return false;
      }

      // Participations are looked up for the current cost center only.
      List<PatientParticipation> contracts2 = manager.GetCurrentPatientParticipations(patient, costCenter.ID);
      // True when at least one current participation's contract name is among the given names; a
      // null list counts as none.
      return contracts2.IsNotNull() && contracts2.Exists(x => contracts.Contains(x.IdentifyingContractName));
    }

    /// <summary>
    /// Determines whether the form has bkk patient.
    /// </summary>
    /// <param name="form">The form.</param>
    /// <returns>
    /// <c>true</c> if the form has bkk patient; otherwise, <c>false</c>.
    /// </returns>
    private static bool IsBkkPatient(IForm form)
    {
      // True when the patient takes part in either BKK contract.
      return PatientHasContracts(form, _BkkIxdalinBw, _BkkVagBw);
    }
  }
}
