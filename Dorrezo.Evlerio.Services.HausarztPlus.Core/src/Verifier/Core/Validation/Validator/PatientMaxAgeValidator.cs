namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using System.Collections.Generic;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Dorrezo.Common.Util;
  using Contract;

  /// <summary>Die Leistung ist nur bis zu einem Höchstalter des Patienten in vollendeten Jahren abrechenbar.</summary>
  public class PatientMaxAgeValidator : PatientAgeValidatorBase
  {
    private readonly string _MaxAge = "MaxAge";

    public PatientMaxAgeValidator()
    {
      AddAttribute(new ValidatorAttribute(_MaxAge, Priority.Mandatory));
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

    /// <summary>The completed years at the service date stay within the maximum (bound inclusive).</summary>
    internal bool HasValidAge(VerifierPatient patient, VerifierLeistung leistung)
    {
      long bound = Convert.ToInt64(this.GetAttributeValue(_MaxAge));
      long age = this.GetAgeForGivenDate(leistung.Date, ConvertUtil.ConvertString2Date(patient.Birthdate, 2));
      return age <= bound;
    }
  }
}
