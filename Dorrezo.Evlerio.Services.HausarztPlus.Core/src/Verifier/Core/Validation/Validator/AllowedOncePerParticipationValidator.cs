using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;


namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Die Prüfung prüft ob eine Leistung nur ein Mal im Teilnahmejahr enthalten sein darf.
    /// Dabei wird nur das Teinahmejahr geprüft und nicht die zugerodnete Ziffer zum Diagnosekapitel.
    /// </summary>
    public class AllowedOncePerParticipationValidator : LeistungsValidatorBase
    {
        /// <summary>
        /// The history search applies no date limit, so any earlier entry with the same number
        /// counts, however old.
        /// </summary>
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

                if (LeistungszifferIsFoundInHistoricLeistungen(leistung, historicLeistungen))
                {
                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                    ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                }
            }
            return _NotificationCollection;
        }

        /// <summary>
        /// Es wird geprüft ob eine Leistung mit derselbe Ziffer und einer anderen ID in den Historischen Daten exsistiert
        /// oder die aktuelle Leistung eine Anzahl größer 1 beinhaltet.
        /// </summary>
        /// <param name="leistung"></param>
        /// <param name="historicLeistungen"></param>
        /// <returns></returns>
        internal bool LeistungszifferIsFoundInHistoricLeistungen(VerifierLeistung leistung, VerifierHistoricData historicLeistungen)
        {
            // Flagged when another entry with the same number exists (a different ID, so not this
            // service) or when this service alone has Anzahl above 1.
            return (historicLeistungen.Leistungen.Find(x => x.Leistungsziffer == leistung.Leistungsziffer && x.P4mLeistungID != leistung.P4mLeistungID) != null || leistung.Anzahl > 1);
        }
    }
}
