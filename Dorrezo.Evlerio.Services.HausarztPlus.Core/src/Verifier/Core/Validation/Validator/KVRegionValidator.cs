/*
 * Flags a Leistung when the cost center's KV region is not among the configured regions, or is
 * listed but the Leistung's date falls outside every date window given for it. OnValidate splits
 * three semicolon-separated attributes (regions, valid-from dates and valid-until dates), pairs
 * them by position, and passes them with the cost center's region and the Leistung date to
 * CheckForKVRegion. A missing cost center or a region of zero or less skips the check. Failures
 * are reported with the region and the configured lists.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class KVRegionValidator : LeistungsValidatorBase
    {
        private readonly IValidatorNotificationBuilder _NotificationBuilder;
        private VerifierLeistung _Leistung;
        private ValidationContext _Context;

        private readonly string _KVRegions = "KVRegions";
        private readonly string _ValidFroms = "ValidFroms";
        private readonly string _ValidUntils = "ValidUntils";

        public KVRegionValidator() : this(new IncludeOtherLeistungNotificationBuilder())
        {
        }

        internal KVRegionValidator(IValidatorNotificationBuilder notificationBuilder)
        {
            _NotificationBuilder = notificationBuilder;

            AddAttribute(new ValidatorAttribute(_KVRegions));
            AddAttribute(new ValidatorAttribute(_ValidFroms, Priority.Optional));
            AddAttribute(new ValidatorAttribute(_ValidUntils, Priority.Optional));
        }

        /// <summary>
        /// Validation logic for Leistungen that can be prescribed only in the specific KV Region.
        /// </summary>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            _Leistung = leistung;
            _Context = context;

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        var kvRegions = GetAttributeValue(_KVRegions);
                        var validFroms = GetAttributeValue(_ValidFroms);
                        var validUntils = GetAttributeValue(_ValidUntils);

                        Guard.ArgumentNotNull(kvRegions, "kvregions");
                        Guard.ArgumentNotNull(validFroms, "validFroms");
                        Guard.ArgumentNotNull(validUntils, "validUntils");

                        var regionList = new List<long>();
                        // Unparsable regions are dropped together with their date entries, so the
                        // date lists stay paired by position; a repeated region keeps its own
                        // entries as an alternative window.
                        var validFromEntries = validFroms.Split(';');
                        var validUntilEntries = validUntils.Split(';');
                        var validFromList = new List<string>();
                        var validUntilList = new List<string>();
                        var regionStrings = kvRegions.Split(';');
                        for (int i = 0; i < regionStrings.Length; i++)
                        {
                            long region = 0;
                            if (long.TryParse(regionStrings[i], out region))
                            {
                                regionList.Add(region);
                                // Example: KVRegions "1;x;2" with ValidFroms "a;b;c" keeps regions
                                // 1 and 2 with date entries a and c, because position 1 is dropped
                                // along with its unparsable region.
                                if (i < validFromEntries.Length)
                                    validFromList.Add(validFromEntries[i]);
                                if (i < validUntilEntries.Length)
                                    validUntilList.Add(validUntilEntries[i]);
                            }
                        }

                        var costCenter = context.Get<VerifierCostCenter>();
                        // With no cost center, or with a KVRegion of 0 or less, the Leistung gets
                        // no error.
                        if (costCenter != null && costCenter.KVRegion > 0 && (!CheckForKVRegion(costCenter.KVRegion, leistung.Date, regionList, validFromList, validUntilList)))
                        {
                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, costCenter.KVRegion, regionList, validFromList, validUntilList, ErrorProperties);
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        private bool CheckForKVRegion(long kvRegion, DateTime date, List<long> kvRegions, List<string> validFroms, List<string> validUntils)
        {
            // Starts as false, so a region that is not in the list fails.
            bool success = false;

            for (int i = 0; i < kvRegions.Count; i++)
            {
                if (kvRegions[i].Equals(kvRegion))
                {
                    DateTime minDate = DateTime.MinValue;
                    DateTime maxDate = DateTime.MaxValue;

                    // An empty entry keeps the open bound, DateTime.MinValue or DateTime.MaxValue.
                    // An unparsable entry is set to DateTime.MinValue by TryParse, and for the
                    // until bound that lets no date pass.
                    if (!String.IsNullOrEmpty(validFroms[i]))
                        DateTime.TryParse(validFroms[i], out minDate);

                    if (!String.IsNullOrEmpty(validUntils[i]))
                        DateTime.TryParse(validUntils[i], out maxDate);

                    // Both bounds are inclusive and are compared as full DateTime values,
                    // including any time of day.
                    success = ((date >= minDate) && (date <= maxDate));

                    // A repeated region is tried window by window until one contains the date.
                    // Leaving the loop here keeps a later entry from resetting success.
                    if (success == true)
                        break;
                }
            }
            return success;
        }
    }
}
