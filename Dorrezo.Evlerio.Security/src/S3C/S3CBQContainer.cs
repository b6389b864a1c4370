using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// Container class for BQ documents
    /// </summary>
    [Serializable]
    public partial class S3CBQContainer : S3CDocumentLinkContainer
    {
        private bq_root_typ _BQ;

        #region Konstruktoren

        /// <summary>
        /// Standard ctor
        /// </summary>
        public S3CBQContainer()
        {
        }

        /// <summary>
        /// Ctor that sets the BQ document to use
        /// </summary>
        /// <param name="bq">a BQ document</param>
        /// <param name="criteriaType">the document link type with which the BQ doucment is linked</param>
        public S3CBQContainer(bq_root_typ bq, dokument_verweis_typ criteriaType)
            : base(criteriaType)
        {
            _BQ = bq;
        }

        #endregion Konstruktoren

        /// <summary>
        /// The BQ document that should be used
        /// </summary>
        public bq_root_typ BQ
        {
            get { return _BQ; }
            set { _BQ = value; }
        }

        /// <summary>
        /// Optional: set the care provider for which rules should be extracted 
        /// </summary>
        public S3CCareProvider CareProvider { get; set; }

        /// <summary>
        /// Optional: set the customer for which rules should be extracted
        /// </summary>
        public S3CPatient Patient { get; set; }

        /// <summary>
        /// Optional: Set the patients diagnoses
        /// </summary>
        public List<S3CDiagnosis> Diagnoses { get; set; }

        /// <summary>
        /// Optional: set the patients procedures/cyphers
        /// </summary>
        public List<S3CCypher> Cyphers { get; set; }

        /// <summary>
        /// Optional: set a remedy/pharmazentralnummer for which should be checked if a rule is available
        /// </summary>
        public List<S3CRemedy> Remedies { get; set; }

        /// <summary>
        /// Optional: set a date at which the rule should be valid. 
        /// </summary>
        public DateTime DateToCheck { get; set; }

        /// <summary>
        /// Optional: set a diagnosis to which the rules found should refer
        /// </summary>
        public S3CDiagnosis DiagnosisToCheck { get; set; }


        /// <summary>
        /// Checks if the BQ document hat rules with the given indicator type
        /// </summary>
        /// <param name="date">the date at which the rule should be valid</param>
        /// <param name="ct">the indicator type</param>
        /// <returns>true/false</returns>
        public bool HasRuleFor(DateTime date, ItemChoiceType1 ct)
        {
            // Both rule lists are searched, plain rules first and interval rules second; the date
            // parameter is not used in the check. BQ and BQ.body must be non-null or this throws.
            bool result = false;

            // A null or empty plain rule list is skipped, so the interval list still decides the
            // result.
            if (BQ.body.bq_regelungen != null && BQ.body.bq_regelungen.bq_regelung != null && BQ.body.bq_regelungen.bq_regelung.Length > 0)
            {
                foreach (bq_regelung_typ rule in BQ.body.bq_regelungen.bq_regelung)
                {
                    if (rule.indikator.ItemElementName.Equals(ct))
                    {
                        result = true;
                    }

                    if (result) break;
                }
            }

            // The interval list is only read when no plain rule matched, so the first hit ends the
            // search.
            if (!result)
            {
                if (BQ.body.bq_regelungen_interval != null && BQ.body.bq_regelungen_interval.bq_regelung_intervall != null && BQ.body.bq_regelungen_interval.bq_regelung_intervall.Length > 0)
                {
                    foreach (bq_regelung_typ rule in BQ.body.bq_regelungen_interval.bq_regelung_intervall)
                    {
                        if (rule.indikator.ItemElementName.Equals(ct))
                        {
                            result = true;
                        }

                        if (result) break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Get a list of all rules for a specific indicator type
        /// </summary>
        /// <param name="ct">the indicator type</param>
        /// <returns></returns>
        public List<bq_regelung_typ> GetRulesFor(ItemChoiceType1 ct)
        {
            // Plain rules come first, then interval rules, each in document order. The result is
            // empty, never null, when nothing matches.
            List<bq_regelung_typ> rules = new List<bq_regelung_typ>();

            if (BQ.body.bq_regelungen != null && BQ.body.bq_regelungen.bq_regelung != null && BQ.body.bq_regelungen.bq_regelung.Length > 0)
            {
                foreach (bq_regelung_typ rule in BQ.body.bq_regelungen.bq_regelung)
                {
                    if (rule.indikator.ItemElementName.Equals(ct))
                    {
                        rules.Add(rule);
                    }
                }
            }

            // The interval rules go into the same list as bq_regelung_typ, so callers can get both
            // kinds mixed.
            if (BQ.body.bq_regelungen_interval != null && BQ.body.bq_regelungen_interval.bq_regelung_intervall != null && BQ.body.bq_regelungen_interval.bq_regelung_intervall.Length > 0)
            {
                foreach (bq_regelung_typ rule in BQ.body.bq_regelungen_interval.bq_regelung_intervall)
                {
                    if (rule.indikator.ItemElementName.Equals(ct))
                    {
                        rules.Add(rule);
                    }
                }
            }

            return rules;
        }

        /// <summary>
        /// Checks if the BQ document hat interval typ rules with the given indicator type
        /// </summary>
        /// <param name="ct">the indicator type</param>
        /// <returns>true/false</returns>
        public bool HasIntervalRuleFor(ItemChoiceType1 ct)
        {
            bool result = false;

            if (this.BQ.body.bq_regelungen_interval != null && this.BQ.body.bq_regelungen_interval.bq_regelung_intervall != null && this.BQ.body.bq_regelungen_interval.bq_regelung_intervall.Length > 0)
            {
                // The foreach casts each item to bq_intervall_regel_typ, so an element of another
                // type in this array throws InvalidCastException.
                foreach (bq_intervall_regel_typ rule in this.BQ.body.bq_regelungen_interval.bq_regelung_intervall)
                {
                    if (rule.indikator.ItemElementName.Equals(ct))
                    {
                        result = true;
                    }

                    if (result) break;
                }
            }

            return result;
        }


        /// <summary>
        /// Get a list of all interval type rules with the given indicator type
        /// </summary>
        /// <param name="ct">the indicator type</param>
        /// <returns>a list of rules</returns>
        public List<bq_intervall_regel_typ> GetIntervalRulesFor(ItemChoiceType1 ct)
        {
            // The result is an empty list, not null, when the section or its array is missing or
            // empty.
            List<bq_intervall_regel_typ> rules = new List<bq_intervall_regel_typ>();
            if (this.BQ.body.bq_regelungen_interval != null && this.BQ.body.bq_regelungen_interval.bq_regelung_intervall != null && this.BQ.body.bq_regelungen_interval.bq_regelung_intervall.Length > 0)
            {
                foreach (bq_intervall_regel_typ rule in this.BQ.body.bq_regelungen_interval.bq_regelung_intervall)
                {
                    if (rule.indikator.ItemElementName.Equals(ct))
                    {
                        rules.Add(rule);
                    }
                }
            }

            return rules;
        }

        /// <summary>
        /// Checks if the BQ document hat EBM rules
        /// </summary>
        /// <returns>true/false</returns>
        public bool HasEBMRuleFor()
        {
            bool result = false;

            // This only checks that the EBM section has at least one rule; no indicator type or
            // date is tested.
            if (this.BQ.body.bq_regelungen_ebm != null && this.BQ.body.bq_regelungen_ebm.bq_regelung_ebm != null && this.BQ.body.bq_regelungen_ebm.bq_regelung_ebm.Length > 0)
            {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Get a list of all EBM rules
        /// </summary>
        /// <returns>a list of rules</returns>
        public List<bq_ebm_regel_typ> GetEBMRulesFor()
        {
            // This is a shallow copy: the rule objects are the ones in the document, so changing
            // them changes BQ.
            List<bq_ebm_regel_typ> rules = new List<bq_ebm_regel_typ>();
            if (this.BQ.body.bq_regelungen_ebm != null && this.BQ.body.bq_regelungen_ebm.bq_regelung_ebm != null && this.BQ.body.bq_regelungen_ebm.bq_regelung_ebm.Length > 0)
            {
                foreach (bq_ebm_regel_typ rule in this.BQ.body.bq_regelungen_ebm.bq_regelung_ebm)
                {
                    rules.Add(rule);
                }
            }

            return rules;
        }

        /// <summary>
        /// Checks if the BQ document hat interval typ EBM rules
        /// </summary>
        /// <returns>true/false</returns>
        public bool HasIntervalEBMRuleFor()
        {
            bool result = false;

            // This only checks that the EBM interval section has at least one entry.
            if (this.BQ.body.bq_ebm_regelungen_interval != null && this.BQ.body.bq_ebm_regelungen_interval.bq_ebm_regelung_intervall != null && this.BQ.body.bq_ebm_regelungen_interval.bq_ebm_regelung_intervall.Length > 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Get a list of all EBM interval rules
        /// </summary>
        /// <returns>a list of rules</returns>
        public List<ebm_intervall_regel_typ> GetIntervalEBMRulesFor()
        {
            // The result is an empty list, not null, when the section is missing, so callers can
            // iterate it without a check.
            List<ebm_intervall_regel_typ> rules = new List<ebm_intervall_regel_typ>();
            if (this.BQ.body.bq_ebm_regelungen_interval != null && this.BQ.body.bq_ebm_regelungen_interval.bq_ebm_regelung_intervall != null && this.BQ.body.bq_ebm_regelungen_interval.bq_ebm_regelung_intervall.Length > 0)
            {
                foreach (ebm_intervall_regel_typ rule in this.BQ.body.bq_ebm_regelungen_interval.bq_ebm_regelung_intervall)
                {
                    rules.Add(rule);
                }
            }

            return rules;
        }

    }

}
