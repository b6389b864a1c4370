namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using System.Collections.Generic;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Dorrezo.Common.Util;
  using Contract;

  /// <summary>Prüft die Anzahl der Abrechnungen eines Teilnehmers für eine bestimmte Leistung innerhalb eines Quartals.</summary>
  public class QuarterlyOccurrenceValidator : LeistungsValidatorBase
  {
    private readonly string _MaxQuarterlyOccurrence = "MaxQuarterlyOccurrence";
    private readonly string _InSumWithOtherCyphers = "InSumWithOtherCyphers";
    private readonly IDateCalculations _DateCalculator;
    private readonly ISearchHelper<VerifierLeistung> _SearchHelper;

    /// <summary>Standardkonstruktor.</summary>
    public QuarterlyOccurrenceValidator()
      : this(new DateCalculations(), new SearchHelper())
    {
      // The maximum is required; the list of additional codes may be left out.
      AddAttribute(new ValidatorAttribute(_MaxQuarterlyOccurrence, Priority.Mandatory));
      AddAttribute(new ValidatorAttribute(_InSumWithOtherCyphers, Priority.Optional));
      }

    /// <summary>Konstruktor mit DI.</summary>
    /// <param name="dateCalculator">Hilfsklasse zu Datumsvergleichen.</param>
    /// <param name="searchHelper">Hilfsklasse zum Suchen von Elementen.</param>
    public QuarterlyOccurrenceValidator(IDateCalculations dateCalculator, ISearchHelper<VerifierLeistung> searchHelper)
    {
      _DateCalculator = dateCalculator;
      _SearchHelper = searchHelper;
    }

    /// <summary>Überschreiben der Validierungsmethode.</summary>
    /// <param name="leistung">Zu validierende Leistung.</param>
    /// <param name="context">Kontext.</param>
    /// <returns>Nachrichtensammlung.</returns>
    protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
    {
      Guard.ArgumentNotNull(leistung, nameof(leistung));
      Guard.ArgumentNotNull(context, nameof(context));

      // The validator only applies between ValidFrom and ValidUntil; a ValidUntil of
      // DateTime.MinValue means no end date.
      if (this.ValidatorIdentity.ValidFrom <= leistung.Date)
      {
        if (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
        {
          if (this.DoCheck(leistung, context))
          {
            var historic = context.Get<VerifierHistoricData>();
            if (historic == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierHistoricData).ToString());
            }

            if (this.QuarterlyOccurrencesOfLeistungExceedsMaxCount(leistung, historic))
            {
                this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
              ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
            }
          }
        }
      }

      return this._NotificationCollection;
    }

    /// <summary>Prüft, ob die Anzahl an Quartalsleistungen über der erlaubten Menge liegt.</summary>
    /// <param name="leistung">Zu prüfende Leistung.</param>
    /// <param name="historicLeistungen">Historische Daten.</param>
    /// <returns>True, wenn die Anzahl an Leistungen im Quartal über der erlaubten Menge liegt, sonst false.</returns>
    /// <remarks>Beim Prüfen der Menge wird darauf geachtet, dass nur die Historischen Leistungen beachtet werden, die im selben
    /// Quartal wie die aktuelle Leistung abgerechnet wurden. Daher wird die Methode <see cref="IDateCalculations.DatesAreInSameQuarter(DateTime, DateTime)">Prüfung des Quartals</see> 
    /// für jede der historischen Leistungen durchgeführt.
    /// Falls in "InSumWithOtherCyphers" andere Ziffern angegeben sind, die parallel zu der aktuellen auftreten dürfen, werden diese
    /// jeweils zur Summe addiert.</remarks>
    internal bool QuarterlyOccurrencesOfLeistungExceedsMaxCount(VerifierLeistung leistung, VerifierHistoricData historicLeistungen)
    {
      // The current service counts with its Anzahl minus one, so a single new billing adds nothing
      // before the history is summed; e.g. Anzahl 1 plus 2 earlier billings in the quarter gives 2.
      int count = leistung.Anzahl - 1;

      // InSumWithOtherCyphers is a semicolon-separated list of further codes whose billings count
      // toward the same quarterly total; empty entries are dropped and a missing value means only
      // the own code counts.
      string cypherList = this.GetAttributeValue(this._InSumWithOtherCyphers);
      List<string> addableCyphers = new List<string>();
      if (!string.IsNullOrEmpty(cypherList))
      {
        addableCyphers.AddRange(cypherList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
      }

      // The current code is always added, so the own earlier billings are counted even when the
      // list is empty.
      addableCyphers.Add(leistung.Leistungsziffer);

      foreach (VerifierLeistung item in historicLeistungen.Leistungen)
      {
        // Skipping the entry with the same P4mLeistungID keeps the current service from being
        // counted twice when it already sits in the history.
        if (addableCyphers.Contains(item.Leistungsziffer) && item.P4mLeistungID != leistung.P4mLeistungID)
        {
          if (this._DateCalculator.DatesAreInSameQuarter(leistung.Date, item.Date))
          {
            count += item.Anzahl;
          }
        }
      }

      // Exceeding means count is at least the maximum; with a maximum of 3 and count 2 the check
      // passes, with count 3 it fails.
      if (count < Convert.ToInt32(this.GetAttributeValue(this._MaxQuarterlyOccurrence)))
      {
        return false;
      }

      return true;
    }
  }
}
