using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Flags a service when a listed related service is missing (Include &gt; 0) or present
    /// (Include 0) within a day window around the service date, ignoring the service itself.
    /// </summary>
    public class OtherLeistungWithInxDaysValidator : LeistungsValidatorBase
    {
        private readonly string _LeistungsZiffer = "LeistungsZiffer";
        private readonly string _Include = "Include";
        private readonly string _DaysBefore = "DaysBefore";
        private readonly string _DaysAfter = "DaysAfter";
        private readonly string _Weekday = "Weekday";
        private readonly IValidatorNotificationBuilder _NotificationBuilder;
        /// <summary>
        /// Holds the last match, so a found service from an earlier call stays here if a later call
        /// finds none.
        /// </summary>
        private VerifierLeistung _FoundLeistung = new VerifierLeistung();

        /// <summary>
        /// Only this constructor registers the attributes; the internal one takes a builder but
        /// adds none.
        /// </summary>
        public OtherLeistungWithInxDaysValidator() : this(new IncludeOtherLeistungNotificationBuilder())
        {
            AddAttribute(new ValidatorAttribute(_LeistungsZiffer, Priority.Mandatory)); //semikolon separierte Ziffern
            AddAttribute(new ValidatorAttribute(_Include, Priority.Mandatory)); //0 for exclude  and 1 for include
            AddAttribute(new ValidatorAttribute(_DaysBefore, Priority.Optional));//Tage vor der Leistung
            AddAttribute(new ValidatorAttribute(_DaysAfter, Priority.Optional));//Tage nach der Leistung
            AddAttribute(new ValidatorAttribute(_Weekday, Priority.Optional)); //0 für tageübergreifende Bedeutung, 1 für nur für Samstag/Sonntag tageübergreifende Prüfung
        }

        /// <summary>
        /// Der konstruktor wird hauptsächlich für den Test erstellt, um eine eigene NotificationBuilder implementierung mit zu übergeben.
        /// Ansonsten wird bei den normalen konstruktoren die IncludeOtherLeistungNotificationBuilder Instanz direkt gesetzt.
        /// </summary>
        /// <param name="builder">Bevor die Notification Builder eine Notification erstellen, prüft die Implementierung ihren Typen anhand den übergebenen Wert einer Property.
        /// Z.B.: Da von diesem Validator auch der Builder IncludeOtherLeistungNotificationBuilder verwendet wird, und z.B. ValidatorWithLeistungBeschreibung immer die erste Notification bildet,
        /// wird die Notification in indexer 0 abgelegt. In der Regel führt dies zu einem Fehler, da eine andere LeistungBeschreibung erbeten wird.
        /// </param>
        internal OtherLeistungWithInxDaysValidator(IValidatorNotificationBuilder builder)
        {
            _NotificationBuilder = builder;
        }

        /// <summary>
        /// Führt die Prüfung der Ziffern und dem Tagesabstand auf die gegebene Leistungsziffer anhand der Daten im ValidationContext durch
        /// und erzeugt eine Notification, wenn eine Leistungsziffer mit entsprechendem Tagesabstand in den historischen Daten
        /// gefunden bzw. nicht gefunden wurde.
        /// </summary>
        /// <param name="leistung"></param>
        /// <param name="context"></param>
        /// <returns>NotificationCollection</returns>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");
            if (ValidatorIdentity.ValidFrom <= leistung.Date &&
                (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil) &&
                DoCheck(leistung, context))
            {
                VerifierHistoricData historicLeistungen = context.Get<VerifierHistoricData>();
                if (historicLeistungen == null)
                    ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());

                // Any value above zero means include; 0 or a negative number means exclude. A
                // non-numeric value makes Convert throw.
                bool include = Convert.ToInt32(GetAttributeValue(_Include)) > 0;

                bool hasOtherLeistung = OtherLeistungsZifferWasPrescribedWithInxDays(leistung, historicLeistungen);


                // Include mode flags the service when nothing was found; exclude mode flags it
                // when something was found. The other two cases pass.
                if (!hasOtherLeistung && include)
                {
                    string[] ziffer = GetAttributeValue(_LeistungsZiffer).Split(';');

                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                    // The include notification gets the list of required numbers, because no
                    // service was found to name.
                    _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, ziffer, ErrorProperties));
                }
                else if (hasOtherLeistung && !include)
                {
                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                    // The exclude notification names the matching service that was stored by the
                    // search.
                    _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, _FoundLeistung, ErrorProperties));
                }
            }
            return _NotificationCollection;
        }

        /// <summary>
        /// Prüft die Ziffer und den Abstand der Reihe nach in den historischen Daten ob eine Ziffer oder eine Folge dieser gefunden wurde,
        /// </summary>
        /// <param name="leistung"></param>
        /// <param name="historicData"></param>
        /// <returns>true falls die die Ziffer gefunden wurde - false falls keine Ziffer mit entsprechendem Tagesabstand  gefunden wurde</returns>
        internal bool OtherLeistungsZifferWasPrescribedWithInxDays(VerifierLeistung leistung, VerifierHistoricData historicData)
        {
            bool hasCypher = false;

            // With neither window attribute set, both offsets stay 0, so only services on the same
            // calendar day count.
            int daysBefore = 0;
            if (HasAttribute(_DaysBefore))
            {
                daysBefore = Convert.ToInt32(GetAttributeValue(_DaysBefore));
            }

            int daysAfter = 0;
            if (HasAttribute(_DaysAfter))
            {
                daysAfter = Convert.ToInt32(GetAttributeValue(_DaysAfter));
            }

            string[] ziffern = GetAttributeValue(_LeistungsZiffer).Split(';');
            VerifierLeistung foundLeistung = null;
            bool onlyWeekendDay = false;
            // "true"/"false" and the "1"/"0" from the attribute note switch the filter.
            if (!bool.TryParse(GetAttributeValue(_Weekday), out onlyWeekendDay))
            {
                onlyWeekendDay = GetAttributeValue(_Weekday) == "1";
            }
            foreach (string cypherToCheck in ziffern)
            {
                // The search compares only the date part. Example: DaysBefore 3 and DaysAfter 0 on
                // the 10th match the 7th through the 10th. The ID check stops the service from
                // matching itself.
                foundLeistung = historicData.Leistungen.Find(x =>
                {
                    return x.Leistungsziffer == cypherToCheck
                           && x.Date.Date >= leistung.Date.Date.AddDays(-daysBefore)
                           && x.Date.Date <= leistung.Date.Date.AddDays(daysAfter)
                           && x.P4mLeistungID != leistung.P4mLeistungID
                           && (!onlyWeekendDay || (x.Date.DayOfWeek != DayOfWeek.Sunday
                                                   && x.Date.DayOfWeek != DayOfWeek.Saturday));
                });
                // The first number in list order that has any qualifying match wins, and later
                // numbers are not searched.
                if (foundLeistung != null)
                {
                    break;
                }
            }

            // The search above already skips Saturday and Sunday matches when the filter is on.
            if (foundLeistung != null)
            {
                hasCypher = true;
                _FoundLeistung = foundLeistung;
            }

            return hasCypher;
        }

        internal VerifierLeistung FoundLeistung
        {
            get { return _FoundLeistung; }
        }
    }
}
