using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
  /// <summary>
  /// Binding für die Postleitzahl des Patienten.
  /// </summary>
  public class PatientZipCodeBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Patient/Zipcode";

    #endregion

    #region const...

    /// <summary>Initializes a new instance of the <see cref="PatientZipCodeBinding"/> class.</summary>
    public PatientZipCodeBinding()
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
      var patient = context.Get<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
      // A postcode that is null or empty is never written, so the field keeps its previous
      // content.
      if (patient != null && !string.IsNullOrEmpty(patient.ZipCode))
      {
        instance.Apply(patient.ZipCode);
      }
    }
    #endregion
  }
}
