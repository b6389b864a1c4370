using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
  /// <summary>
  /// Bindet die Wohnortprüfziffer des Patienten, sofern kein BG-, IGeL- oder Privatschein vorliegt.
  /// </summary>
  public class PatientWOPorHealthInsurfaceFundNrVknrBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Patient/WOPorHealthInsurfaceFundNrVknr";

    private IScheinManagementService _SmService;

    private Schein _Schein;

    #endregion

    #region const...

    /// <summary>Initializes a new instance of the <see cref="PatientWOPorHealthInsurfaceFundNrVknrBinding"/> class.</summary>
    public PatientWOPorHealthInsurfaceFundNrVknrBinding()
      : base(BindingKey)
    {
    }

    #endregion

    #region overrides BindingBase

    /// <summary>
    /// Diese Methode ist für das Binding einer Komponente vom Typen <see cref="IBindable"/> implementiert.
    /// </summary>
    /// <param name="instance">Die eigentliche, vom Typen <see cref="IBindable"/> gefordete Instanz.</param>
    /// <param name="context">Der Kontext, der alle notwendigen Informationen enthält</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      // The patient is read here but is only checked for null in the condition further down.
      var patient = context.Get<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
      this._SmService = context.Get<IScheinManagementService>();
      // A Schein placed in the context takes precedence, and the service's current Schein is only
      // the fallback.
      this._Schein = context.Get<Schein>();
      if (this._Schein == null && this._SmService != null)
      {
        this._Schein = this._SmService.CurrentSchein;
      }

      // When no Schein is found at all, every type test is false, so a missing Schein does not
      // block the binding.
      bool ScheinExcluded = (this._Schein is BGSchein || this._Schein is IGELSchein || this._Schein is PrivatSchein);

      // The card is checked through GetKvk() here, while GetBindingResult reads the KVK property.
      if (patient != null && !ScheinExcluded  && patient.GetKvk() != null)
      {
        instance.Apply(GetBindingResult(patient));
      }
    }

    /// <summary>Gets the binding result.</summary>
    /// <param name="patient">The patient.</param>
    /// <returns>
    /// Binding result.
    /// </returns>
    private static string GetBindingResult(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
    {
      string result = string.Empty;

      if (!string.IsNullOrEmpty(patient.KVK.WOP))
      {
          // PadLeft(5) right-aligns the value in five characters, so "12" becomes "   12", and a
          // value that is already five or more characters long is not changed.
          result = patient.KVK.WOP.PadLeft(5);
      }

        return result;
    }

    #endregion
  }
}
