namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
  using System.Windows.Forms;

  using Dorrezo.Evlerio.Beo.ScheinManagement;
  using Dorrezo.Evlerio.Client.Services;
  using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
  using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;
  using Dorrezo.Fxr;
  using Dorrezo.Fxr.Elements;
  using Dorrezo.Fxr.Extensibility;
  using Dorrezo.Fxr.Extensibility.Dsl;

  using RadioButton = Dorrezo.Fxr.Elements.RadioButton;

  /// <summary>
  /// Adds Pluginpoints to form "Anforderung Covidselbstzahler"
  /// </summary>
  public class AnfCovPluginSet : FormPluginSet
  {
    /// <summary>
    /// Forms to handle: Anforderung Covidselbstzahler
    /// </summary>
    private static readonly FormResolutionKey[] _FormKeys =
    {
      FormularDefinitions.Muster10c,
      FormularDefinitions.Muster10cRev1
    };

    /// <summary>
    /// Handle plugin registration.
    /// </summary>
    protected override void OnInitialize(IFormFactoryService formService)
    {
      RegisterOnAnfCovBeforeSavingPlugin(formService);
    }

    /// <summary>
    /// Registers an plugin on the before saving of the form
    /// </summary>
    /// <param name="formService">The form service container.</param>
    private static void RegisterOnAnfCovBeforeSavingPlugin(IFormFactoryService formService)
    {
      // plugin context just once for all linked forms
      var pluginContext =
      At.FormBeforeSavingPluginPoint()
      .Plugin(OnBeforeSaving);

      foreach (var key in _FormKeys)
      {
        formService.CachePlugin(key, pluginContext);
      }
    }

    /// <summary>
    /// Raises beneath the beforeSaving event
    /// </summary>
    /// <param name="args">holds the form information</param>
    private static void OnBeforeSaving(FormEventArgs args)
    {
      var schein = args.BindingContext.Get<Schein>();
      // Saving goes on unchanged unless the bound Schein is an Ueberweisung.
      if ((schein == null) || (!(schein is Ueberweisung)))
      {
        return;
      }

      var ueberweisungsschein = (schein as Ueberweisung);
      // The offer is made only when FK4239 is ScheinUntergruppe.Diagnose.
      if (ueberweisungsschein.FK4239 != ScheinUntergruppe.Diagnose)
      {
        return;
      }

      // suche nach einem RadioButton mit dem Namen DiagnostischeAbklaerung
      var element = FormPluginSet.FindByIdAndCast<RadioButton>(args, "DiagnostischeAbklaerung");
      if (element != null)
      {
        if (element.Checked)
        {
          var fk4205Content = "Diagnostische Abklärung Muster 10C";
          // The text is offered only when FK4205 does not already contain it, so saving again
          // never adds it twice.
          if (!FK4205Helper.FK4205ContainsString(ueberweisungsschein, fk4205Content))
          {
            // This dialog blocks the save until the user answers; choosing No leaves the Schein
            // unchanged.
            if (MessageBox.Show("Sie sollten den Auftrag 'Diagnostische Abklärung' auf dem Überweisungsschein ins entsprechende Feld eintragen. Soll dies jetzt erfolgen?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
              ueberweisungsschein.FK4205.Add(fk4205Content);
              // The Schein is written through the management service right away, as a separate
              // step from the form save.
              ServiceManager.GetService<IScheinManagementService>().UpdateSchein(ueberweisungsschein);
            }
          }
        }
      }


    }
  }
}
