/*
 * Reports a service when its quantity plus the earlier services counted within the current block
 * of participation years exceeds the Amount attribute. OnValidate checks the validity period and
 * DoCheck, takes the historic data and patient from the context, and calls
 * AmountOfLeistungenExceedsParticipationYearsLimit. That method compares the result of
 * CountLeistungenWithinParticipationYears with Amount. The counting method finds the block start
 * from the patient's participations and steps through blocks of ParticipationYears years to the
 * block that holds the service date. It then sums the quantities of the historic elements that the
 * search helper returns for the service and that fall inside that block.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
  using System;
  using Dorrezo.Common.Validation;
  using Dorrezo.Common;
  using Contract;

  /// <summary>Prüft, ob die Anzahl an Leistungen während der Teilnahmezeit die Maximalanzahl für eine Leistung überschreiten.</summary>
  public class ParticipationYearValidator : LeistungsValidatorBase
  {
    private readonly string _Amount = "Amount";
    private readonly string _ParticipationYears = "ParticipationYears";
    private readonly ISearchHelper<VerifierLeistung> _SearchHelper;

    /// <summary>Standardkonstruktor.</summary>
    public ParticipationYearValidator()
      : this(new SearchHelper())
    {
      // The attributes are registered here, after the chained constructor has stored the search
      // helper.
      AddAttribute(new ValidatorAttribute(_Amount, Priority.Mandatory));
      AddAttribute(new ValidatorAttribute(_ParticipationYears, Priority.Mandatory));
    }

    /// <summary>Konstruktor mit DI.</summary>
    /// <param name="searchHelper">Hilfsklasse zum Suchen von Elementen.</param>
    public ParticipationYearValidator(ISearchHelper<VerifierLeistung> searchHelper)
    {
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

      if (this.ValidatorIdentity.ValidFrom <= leistung.Date)
      {
        if (this.ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= this.ValidatorIdentity.ValidUntil)
        {
          if (this.DoCheck(leistung, context))
          {
            var historic = context.Get<VerifierHistoricData>();
            VerifierPatient patient = context.Get<VerifierPatient>();

            if (historic == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierHistoricData).ToString());
            }

            if (patient == null)
            {
              ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(this.GetType().ToString(), typeof(VerifierPatient).ToString());
            }

            if (this.AmountOfLeistungenExceedsParticipationYearsLimit(leistung, historic, patient))
            {
              this.CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
              ValidatorErrorMessageProvider.BuildErrorMessage(this._NotificationCollection, leistung, this.ErrorProperties);
            }
          }
        }
      }

      return this._NotificationCollection;
    }

    /// <summary>Prüft, ob die Anzahl an Leistungen während der Teilnahmezeit die Maximalanzahl für eine Leistung überschreiten.</summary>
    /// <param name="leistung">Zu prüfende Leistung.</param>
    /// <param name="historicLeistungen">Historische Leistungen.</param>
    /// <param name="patient">Teilnehmerobjekt</param>
    /// <returns>True, falls die Summe die Anzahl überschreitet, sonst False.</returns>
    internal bool AmountOfLeistungenExceedsParticipationYearsLimit(VerifierLeistung leistung, VerifierHistoricData historicLeistungen, VerifierPatient patient)
    {
      // Because the count starts at Anzahl - 1, count < Amount means the total including the
      // current service is at most Amount. With Amount 3 and one current unit, two earlier units
      // give 2 and pass; a third earlier unit gives 3 and fails.
      if (this.CountLeistungenWithinParticipationYears(leistung, historicLeistungen, patient) < Convert.ToInt32(this.GetAttributeValue(this._Amount)))
      {
        return false;
      }

      return true;
    }

    /// <summary>Zählt die Anzahl an auftretenden Leistungen während der angegebenen Versorgungszeiträume.</summary>
    /// <param name="leistung">Zu prüfende Leistung.</param>
    /// <param name="historicLeistungen">Historische Leistungen.</param>
    /// <param name="patient">Teilnehmerobjekt</param>
    /// <returns>Anzahl der Leistungen.</returns>
    internal int CountLeistungenWithinParticipationYears(VerifierLeistung leistung, VerifierHistoricData historicLeistungen, VerifierPatient patient)
    {
      // The start is the latest ParticipationFrom on or before the service date. Participations
      // without a start, or starting later, are ignored, and if none remain the start stays
      // DateTime.MinValue.
      DateTime start = DateTime.MinValue;

      foreach (VerifierPatientParticipation participation in patient.PatientParticipations)
      {
        if (participation.ParticipationFrom.HasValue)
        {
          if (leistung.Date >= participation.ParticipationFrom.Value)
          {
            if (start < participation.ParticipationFrom.Value)
            {
              start = participation.ParticipationFrom.Value;
            }
          }
        }
      }

      int participationYears = Convert.ToInt32(this.GetAttributeValue(this._ParticipationYears));
      DateTime minDate = start;
      DateTime maxDate = start.AddYears(participationYears);
      int i = 1;
      // Blocks run from start + k·n up to, but not including, start + (k+1)·n years. With n = 2
      // and a service 5 years after the start, the loop moves on to k = 2, giving start + 4 up to
      // start + 6 years.
      while (!(leistung.Date >= minDate && leistung.Date < maxDate))
      {
        minDate = start.AddYears(i * participationYears);
        maxDate = start.AddYears((i + 1) * participationYears);
        i++;
      }

      int count = leistung.Anzahl - 1;
      foreach (VerifierLeistung item in this._SearchHelper.GetAllElementsForZiffer(leistung, historicLeistungen.Leistungen))
      {
        // The lower bound is inclusive and the upper bound exclusive, matching the loop's block
        // test.
        if (item.Date < maxDate && item.Date >= minDate)
        {
          count += item.Anzahl;
        }
      }

      return count;
    }
  }
}
