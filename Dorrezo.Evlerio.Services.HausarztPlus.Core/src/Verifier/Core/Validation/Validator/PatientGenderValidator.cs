namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Contract;

  /// <summary>Validiert die Übereinstimmung des Geschlechts des Teilnehmers mit der angeforderten Leistung.</summary>
  public class PatientGenderValidator : LeistungsValidatorBase
  {
    private readonly string _Gender = "Gender";

    /// <summary>Standardkonstruktor.</summary>
    public PatientGenderValidator()
    {
      // The required Gender attribute holds the one gender the service is allowed for.
      AddAttribute(new ValidatorAttribute(_Gender, Priority.Mandatory));
    }

    /// <summary>Überschreiben der Validierungsmethode.</summary>
    /// <param name="leistung">Zu validierende Leistung.</param>
    /// <param name="context">Kontext.</param>
    /// <returns>Nachrichtensammlung.</returns>
    protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
    {
      Guard.ArgumentNotNull(leistung, nameof(leistung));
      Guard.ArgumentNotNull(context, nameof(context));

      if (this.ValidatorIdentity.ValidFrom <= leistung.Date)
      {
        if (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
        {
          if (this.DoCheck(leistung, context))
          {
            object patient = context.Get<VerifierPatient>();
            if (patient == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatient).ToString());
            }

            if (this.HasWrongGender((VerifierPatient)patient))
            {
                this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
            }
          }
        }
      }

      return this._NotificationCollection;
    }

    /// <summary>Prüft die Übereinstimmung des Geschlechts des Teilnehmers mit der angeforderten Leistung.</summary>
    /// <param name="patient">Zu prüfender Teilnehmer.</param>
    /// <returns>Falls das Geschlecht nicht zutrifft true, sonst false.</returns>
    internal bool HasWrongGender(VerifierPatient patient)
    {
      // Gender is compared case-insensitively by upper-casing both sides; any other difference,
      // including extra spaces, counts as wrong gender.
      if (string.Equals(this.GetAttributeValue(this._Gender).ToUpper(), patient.Gender.ToUpper(), StringComparison.Ordinal))
      {
        return false;
      }
      return true;
    }
  }
}
