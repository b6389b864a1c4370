namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Contract;

  /// <summary>Validator, der zur Prüfung aufgetretener Leistungen gegen Leistungen in der Vergangenheit dient.</summary>
  public class MonthlyTimeSpanValidator : LeistungsValidatorBase
  {
    private readonly string _TimeSpanInMonths = "TimeSpanInMonths";

    /// <summary>Standardkonstruktor.</summary>
    public MonthlyTimeSpanValidator()
    {
      AddAttribute(new ValidatorAttribute(this._TimeSpanInMonths, Priority.Mandatory));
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

            VerifierHistoricData historic = context.Get<VerifierHistoricData>();
            if (historic == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierHistoricData).ToString());
            }

            // An error is reported when the required span since the last billing has not yet
            // passed.
            if (!this.ValidTimeSpanExceeded(leistung, historic))
            {
                this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
              ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
            }
          }
        }
      }

      return this._NotificationCollection;
    }

    /// <summary>Prüft, ob die Zeit zwischen der letzten und der aktuellen Leistung länger als der erlaubte Zeitraum ist.</summary>
    /// <param name="leistung">Die aktuelle Leistung.</param>
    /// <param name="leistungen">Die historischen Leistungen.</param>
    /// <returns>True, wenn der Zeitraum über dem erlaubten Zeitraum ist, sonst false.</returns>
    internal bool ValidTimeSpanExceeded(VerifierLeistung leistung, VerifierHistoricData leistungen)
    {
      Guard.ArgumentNotNull(leistung, nameof(leistung));
      Guard.ArgumentNotNull(leistungen, nameof(leistungen));

      bool exceeded = false;
      // Lookup is by the P4mLeistungID of the current service, not by its code.
      VerifierLeistung lastLeistung = this.GetNewestLeistungFromArray(leistung.P4mLeistungID, leistungen);
      // With no earlier billing the newest date is DateTime.MinValue, so the earliest allowed date
      // lies far in the past and the check passes.
      DateTime earliestAllowedDate = lastLeistung.Date.AddMonths(Convert.ToInt32(this.GetAttributeValue(this._TimeSpanInMonths)));

      // The boundary counts as allowed: with a span of 3 months and a last billing on 10 January,
      // a billing on 10 April passes.
      if (leistung.Date >= earliestAllowedDate)
      {
        exceeded = true;
      }

      return exceeded;
    }

    /// <summary>Gibt die Leistung in der angegebenen Id-Menge wieder, die aktuell gespeichert ist.</summary>
    /// <param name="leistungsId">Id der Leistung.</param>
    /// <param name="leistungen">Menge an Leistungsdaten.</param>
    /// <returns>Neueste Leistung; eine leere Leistung mit minimalem Datum, falls keine passende Leistung gefunden wurde.</returns>
    internal VerifierLeistung GetNewestLeistungFromArray(string leistungsId, VerifierHistoricData leistungen)
    {
      // Starting from an empty service with DateTime.MinValue lets any dated match replace it, and
      // gives a usable result when nothing matches.
      VerifierLeistung newestLeistung = new VerifierLeistung();
      newestLeistung.Date = DateTime.MinValue;

      foreach (VerifierLeistung leistung in leistungen.Leistungen)
      {
        // Null entries in the history are skipped.
        if (leistung != null && leistung.P4mLeistungID == leistungsId)
        {
          if (leistung.Date > newestLeistung.Date)
          {
            newestLeistung = leistung;
          }
        }
      }

      return newestLeistung;
    }
  }
}
