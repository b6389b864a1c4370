namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using System.Collections.Generic;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Dorrezo.Common.Util;
  using Contract;

  /// <summary>Die Leistung verlangt ein Mindestalter des Patienten in vollendeten Jahren.</summary>
  public class PatientMinAgeValidator : PatientAgeValidatorBase
  {
    private readonly string _MinAge = "MinAge";

    public PatientMinAgeValidator()
    {
      AddAttribute(new ValidatorAttribute(_MinAge, Priority.Mandatory));
    }

    /// <summary>Überschreiben der Validierungsmethode.</summary>
    protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
    {
      Guard.ArgumentNotNull(leistung, nameof(leistung));
      Guard.ArgumentNotNull(context, nameof(context));
      if (this.ValidatorIdentity.ValidFrom <= leistung.Date
          && (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
          && this.DoCheck(leistung, context))
      {
        VerifierPatient patient = context.Get<VerifierPatient>();
        if (patient == null)
        {
          ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatient).ToString());
        }

        if (!this.HasValidAge(patient, leistung))
        {
          this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
          ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
        }
      }

      return this._NotificationCollection;
    }

    /// <summary>The completed years at the service date reach the minimum (bound inclusive).</summary>
    internal bool HasValidAge(VerifierPatient patient, VerifierLeistung leistung)
    {
      long bound = Convert.ToInt64(this.GetAttributeValue(_MinAge));
      long age = this.GetAgeForGivenDate(leistung.Date, ConvertUtil.ConvertString2Date(patient.Birthdate, 2));
      return age >= bound;
    }
  }
}
