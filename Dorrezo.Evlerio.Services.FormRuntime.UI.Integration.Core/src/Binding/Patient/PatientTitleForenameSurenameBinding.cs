using System.Text;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
  /// <summary>
  /// Bindet die Anrede des Patienten (Herr / Frau) mit Vornamen und Nachnamen.
  /// </summary>
  public class PatientTitleForenameSurenameBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Patient/TitleForenameSurename";

    #endregion

    #region const...

    /// <summary>Initializes a new instance of the <see cref="PatientTitleForenameSurenameBinding"/> class.</summary>
    public PatientTitleForenameSurenameBinding()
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
      // Every binding instance in this set reads its inputs from the context on each call; nothing
      // is passed in through the constructor.
      var patient = context.Get<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
      // Without a patient in the context the field keeps whatever it already holds, because Apply
      // is never called.
      if (patient != null)
      {
        instance.Apply(this.GetBindingResult(patient));
      }
    }

    #endregion

    #region helpers for OnBind

    /// <summary>Gets the binding result.</summary>
    /// <param name="patient">The patient.</param>
    /// <returns>Binding result.</returns>
    private string GetBindingResult(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
    {
      var result = new StringBuilder();

      // The salutation is empty for any gender other than male or female, and then neither it nor
      // the separating space is written.
      string salutation = this.GetSalutation(patient);

      if (!string.IsNullOrEmpty(salutation))
      {
        result.Append(salutation);
        result.Append(" ");
      }

      // TitleFullName is appended unchanged, so a male patient whose full name is "Dr. Max Muster"
      // comes out as "Herr Dr. Max Muster".
      result.Append(patient.TitleFullName);

      return result.ToString();
    }

    /// <summary>Gets the salutation of the patient.</summary>
    /// <param name="patient">The patient.</param>
    /// <returns>Salutation</returns>
    private string GetSalutation(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
    {
      string result = string.Empty;

      // Only the two listed genders map to a salutation; every other value leaves the result
      // empty.
      switch (patient.Gender)
      {
          case GenderDef.male:
              {
                  result = "Herr";
                  break;
              }

          case GenderDef.female:
              {
                  result = "Frau";
                  break;
              }
      }

      return result;
    }

    #endregion
  }
}
