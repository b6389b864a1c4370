using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
  /// <summary>
  /// Implements plugins for the form Muster 52
  /// </summary>
  public class AUFBPluginSet : FormPluginSet
  {
    /// <summary>
    /// The plugins are cached for each of these four form keys, but validation runs only for
    /// Muster52HzVRev1.
    /// </summary>
    private readonly FormResolutionKey[] _Keys = new[]
      {
        FormularDefinitions.Muster52,
        FormularDefinitions.Muster52Rev1,
        FormularDefinitions.Muster52HzV,
        FormularDefinitions.Muster52HzVRev1
      };

    private string _AUNo = @"rbAuNein";
    private string _AUYes = @"rbAuJa";
    private string _Date = @"dtDatum02";

    /// <summary>
    /// Handle plugin registration.
    /// </summary>
    protected override void OnInitialize(IFormFactoryService formService)
    {
      RegisterRadioButtonStateChangePlugin(formService);
      RegisterValidatingPlugin(formService);
    }

    /// <summary>
    /// Registers an plugin on checking the radio button StateChange.
    /// </summary>
    /// <param name="formService">The form service container.</param>
    private void RegisterRadioButtonStateChangePlugin(IFormFactoryService formService)
    {

      // Each form key gets two registrations, one per radio button, both routed to
      // OnRadioButtonStateChange.
      foreach (var key in _Keys)
      {
        var pluginContext =
            At.StateChangedPluginPoint()
                .OnRadioButton(_AUNo)
                .Plugin(OnRadioButtonStateChange);
        formService.CachePlugin(key, pluginContext);

        pluginContext =
            At.StateChangedPluginPoint()
                .OnRadioButton(_AUYes)
                .Plugin(OnRadioButtonStateChange);
        formService.CachePlugin(key, pluginContext);
      }


    }


    /// <summary>
    /// Registers an plugin on the form validating.
    /// </summary>
    /// <param name="formService">The form service container.</param>
    private void RegisterValidatingPlugin(IFormFactoryService formService)
    {
      var pluginContext =
          At.FormValidatingPluginPoint()
              .Plugin(OnValidatingPlugin);

      foreach (var key in _Keys)
      {
        formService.CachePlugin(key, pluginContext);
      }
    }

    private static void OnValidatingPlugin(FormValidatingEventArgs args)
    {
      // The validating plugin is cached for all four keys, so this check limits the field rules to
      // the HzV Rev1 form.
      if (args.Form.UniqueName.Equals(FormularDefinitions.Muster52HzVRev1.UniqueName))
      {
        // Read-only forms are never validated and keep their existing notifications.
        if (!IsFormReadonly(args))
        {
          // Old notifications are cleared before the rules run, so after each pass only the errors
          // still present remain.
          ClearAllNotifications(args);
          ValidateFieldRules(args);
        }
      }
    }

    private static void ValidateFieldRules(FormValidatingEventArgs args)
    {
      // A rule is skipped whenever one of its fields is missing from the form; a missing field
      // never raises an error.
      DiagnosesSelector dsDiagnose01 = FindByIdAndCast<DiagnosesSelector>(args, @"dsDiagnose01");
      if (dsDiagnose01 != null)
      {
        if (!dsDiagnose01.HasSelectedDiagnosis)
        {
          AddError(args, @"dsDiagnose01", SR.AUFBPluginSet_ff000002, @"1");
        }
      }

      RadioButton rbArbeitslos = null;
      RadioButton rbJa = null;
      RadioButton rbNein = null;

      // rule 2.1 if txtErwerbstätig is empty then error
      TextBox txtErwerbstätig = FindByIdAndCast<TextBox>(args, @"txtErwerbstätig");
      if (txtErwerbstätig != null)
      {
        if (string.IsNullOrEmpty(txtErwerbstätig.Text))
        {
          AddError(args, @"txtErwerbstätig", SR.AUFBPluginSet_ff000015, @"2.1");
        }
      }

      // rule 2.2 - we can assume that if rbArbeitslos checked that we have a field txtArbeitslosStd because they're in the same group
      rbArbeitslos = FindByIdAndCast<RadioButton>(args, @"rbArbeitslos");
      // The variable txtErwerbstätig is reused here and holds txtArbeitslosStd.
      txtErwerbstätig = FindByIdAndCast<TextBox>(args, @"txtArbeitslosStd");
      if (rbArbeitslos != null && txtErwerbstätig != null)
      {
        if (rbArbeitslos.Checked && string.IsNullOrEmpty(txtErwerbstätig.Text))
        {
          AddError(args, @"txtArbeitslosStd", SR.AUFBPluginSet_ff000016, @"2.2");
        }
      }

      // rule 2.3 need to check that if rbArbeitslos is checked one of the radio buttons rbJa / rbNein is checked
      rbJa = FindByIdAndCast<RadioButton>(args, @"rbJa");
      rbNein = FindByIdAndCast<RadioButton>(args, @"rbNein");
      if (rbArbeitslos != null && rbArbeitslos.Checked)
      {
        if (rbJa != null && rbNein != null)
        {
          // At least one of rbJa and rbNein must be checked; which one does not matter.
          bool actualFuerAerztlicheZwecke = rbJa.Checked || rbNein.Checked;
          if (!actualFuerAerztlicheZwecke)
          {
            // This error carries the rule tag "2.3", distinct from the check on
            // txtArbeitslosStd.
            AddError(args, @"rbJa", SR.AUFBPluginSet_ff000017, @"2.3");
          }
        }
      }

      // rule 3
      CheckBox cbMassn = FindByIdAndCast<CheckBox>(args, @"cbMassn");
      // From here txtErwerbstätig holds txtMassBegruendung1 and txtArbeitslosStd holds
      // txtMassBegruendung2.
      txtErwerbstätig = FindByIdAndCast<TextBox>(args, @"txtMassBegruendung1");
      TextBox txtArbeitslosStd = FindByIdAndCast<TextBox>(args, @"txtMassBegruendung2");

      if (cbMassn != null && txtErwerbstätig != null)
      {
        // The error is raised only when both reason fields are empty; text in either one is
        // enough.
        if (cbMassn.Checked && string.IsNullOrEmpty(txtErwerbstätig.Text) && string.IsNullOrEmpty(txtArbeitslosStd.Text))
        {
          AddError(args, @"txtMassBegruendung1", SR.AUFBPluginSet_ff0000211, @"3");
        }
      }

      // rule 5 - we can assume that because the nature of groups, only one of the radio button is necessary to check
      RadioButton rbErwerb01 = FindByIdAndCast<RadioButton>(args, @"rbErwerb01");
      RadioButton rbErwerb02 = FindByIdAndCast<RadioButton>(args, @"rbErwerb02");
      if (rbErwerb01 != null && rbErwerb02 != null)
      {
        // Rule 5 fails only when neither rbErwerb01 nor rbErwerb02 is checked.
        if (!rbErwerb01.Checked && !rbErwerb02.Checked)
        {
          AddError(args, @"rbErwerb01", SR.AUFBPluginSet_ff000023, @"5");
        }
      }
    }

    private void OnRadioButtonStateChange(ValueUpdateArgs<bool> args)
    {
      var radioButton = args.Source as RadioButton;
      if (radioButton != null)
      {
        var date = args.FindByIdAndCast<DateTimePicker>(_Date);
        if (date != null)
        {
          // The handler acts only for the button that became checked, so a change to unchecked is
          // ignored.
          if (radioButton.Checked)
          {
            if (radioButton.Id == _AUYes)
            {
              date.Visible = true;
              // When rbAuJa is chosen the date is shown and set to today, replacing any date
              // entered before.
              date.SelectedDate = DateTime.Today;
            }
            else if (radioButton.Id == _AUNo)
            {
              date.Visible = false;
              // When rbAuNein is chosen the date is hidden and cleared, so no stale date stays on
              // the form.
              date.SelectedDate = null;
            }
          }
        }
      }
    }
  }
}
