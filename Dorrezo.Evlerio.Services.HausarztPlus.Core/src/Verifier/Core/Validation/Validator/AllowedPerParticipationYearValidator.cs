/*
 * Raises an error for a Leistung when historic Leistungen with the same Ziffer, a different ID and
 * a date in a window after the patient's signature date already reach a configured quantity.
 * OnValidate checks the validity window and DoCheck, takes historic data, patient and contract
 * from the context, normalises Amount and ParticipationYears, and delegates the count to
 * LeistungszifferIsFoundInHistoricLeistungenForAmountWithinYears. That method returns true while
 * the summed quantity is still below amount, so the error is added when it returns false.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <description>1x pro x Jahr im Teilnahmejahr</description>
    public class AllowedPerParticipationYearValidator : LeistungsValidatorBase
    {
        private readonly string _Amount = "Amount";
        private readonly string _ParticipationYears = "ParticipationYears";

        public AllowedPerParticipationYearValidator()
        {
            AddAttribute(new ValidatorAttribute(_Amount, Priority.Optional)); //Anzahl Leistungsziffern
            AddAttribute(new ValidatorAttribute(_ParticipationYears, Priority.Optional)); //Anzahl jahre
        }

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

                // The patient supplies the signature date that anchors the counting window.
                VerifierPatient patient = context.Get<VerifierPatient>();
                if (patient == null)
                {
                    ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierPatient).ToString());
                    return _NotificationCollection;
                }

                VerifierContract verifierContract = context.Get<VerifierContract>();
                if (verifierContract == null)
                {
                    ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierContract).ToString());
                    return _NotificationCollection;
                }


                // Both attributes are optional. A value that converts to 0 is replaced by 1, so
                // the default is one Leistung within one year.
                int amount = Convert.ToInt32(GetAttributeValue(_Amount));
                amount = amount == 0 ? 1 : amount;

                int years = Convert.ToInt32(GetAttributeValue(_ParticipationYears));
                years = years == 0 ? 1 : years;


                if (!LeistungszifferIsFoundInHistoricLeistungenForAmountWithinYears(leistung, historicLeistungen, patient, amount, years))
                {
                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                    ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                }

            }
            return _NotificationCollection;
        }

        /// <summary>
        /// Es wird geprüft ob eine Leistung mit derselbe Ziffer in den Historischen Daten exsistiert. 
        /// Sollte dies der Fall sein, wird geprüft ob diese innerhalb der n Jahren im Teilnahmejahr existiert. 
        /// Es wird eine Anzahl an Ziffern angegeben die im Teilnahmejahr gefunden werden sollen.
        /// </summary>
        /// <param name="leistung"></param>
        /// <param name="historicLeistungen"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        internal bool LeistungszifferIsFoundInHistoricLeistungenForAmountWithinYears(VerifierLeistung leistung, VerifierHistoricData historicLeistungen, VerifierPatient patient, int amount, int years)
        {
            // Only the date part of the signature date is kept, so its time of day cannot shift
            // the window.
            DateTime signatureDate = Convert.ToDateTime(patient.SignatureDate).Date;
            int totalamount = 0;
            var foundLeistungen = historicLeistungen.Leistungen.FindAll(x =>
            {
                // The window excludes the signature day itself and includes the day exactly years
                // later. The ID comparison keeps the current Leistung out of its own count.
                if (x.Leistungsziffer == leistung.Leistungsziffer &&
                    x.P4mLeistungID != leistung.P4mLeistungID && (x.Date.Date > signatureDate && x.Date.Date <= signatureDate.AddYears(years)))
                {
                    return true;
                }
                return false;
            });

            if (foundLeistungen != null)
            {
                foreach(VerifierLeistung foundleistung in foundLeistungen)
                {
                    // Quantities are summed rather than entries counted, so one historic entry
                    // with Anzahl 2 contributes 2.
                    totalamount += foundleistung.Anzahl;
                }
            }

            // Example with amount 2: a historic total of 1 gives 1 < 2 and returns true, so there
            // is no error; a total of 2 returns false and OnValidate adds the error. The current
            // Leistung's own Anzahl is not added.
            if (totalamount < amount)
            {
                return true;
            }

            return false;
        }
    }
}
