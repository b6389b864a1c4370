/*
 * Carries one rule outcome: its ID, its priority, attached texts, alternatives and documents, and
 * optional PCN and ATC alternatives. A TimeRange or an Interval can limit when the outcome
 * applies. The Sorted getters build fresh ordered copies, and the Has checks treat null and empty
 * lists alike. IsDateInTimeRange tries TimeRange first, then Interval, and otherwise accepts any
 * date. Clone copies some members in depth and shares others.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security;
using System.Diagnostics;
 
namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable, DebuggerDisplay("S3CResult -> RuleID: {RuleID}, Priority: {Priority}, HasTexts: {HasTexts}, HasAlternatives: {HasAlternatives}, HasTimeRange: {HasTimeRange}, HasInterval: {HasInterval}")]
    public class S3CResult 
    {
        /// <summary>
        /// Clone copies only this reference, so a clone and its source point to the same container.
        /// </summary>
        public S3CDataContainer Contract { get; set; }

        public string RuleID { get; set; }

        public int Priority { get; set; }

        public List<S3CRuleText> Texts { get; set; }

        /// <summary>
        /// A new list is built on each read, so sorting it never reorders Texts itself. The order
        /// is ascending Ord. List.Sort is not stable, so texts with equal Ord may come back in any
        /// order. When Texts is null or empty, the result is an empty list and not null.
        /// </summary>
        public List<S3CRuleText> SortedTexts
        {
            get
            {
                List<S3CRuleText> sortedTexts = new List<S3CRuleText>();
                if (HasTexts)
                {
                    sortedTexts.AddRange(this.Texts);
                    sortedTexts.Sort(delegate(S3CRuleText x1, S3CRuleText x2)
                                            { return x1.Ord.CompareTo(x2.Ord); });
                }

                return sortedTexts;
            }
        }

        public List<S3CRuleAlternatives> Alternatives { get; set; }

        /// <summary>
        /// Works like SortedTexts: a fresh copy ordered by Ord, and an empty list when there is
        /// nothing to sort.
        /// </summary>
        public List<S3CRuleAlternatives> SortedAlternatives
        {
            get
            {
                List<S3CRuleAlternatives> sortedAlternatives = new List<S3CRuleAlternatives>();
                if (HasAlternatives)
                {
                    sortedAlternatives.AddRange(this.Alternatives);
                    sortedAlternatives.Sort(delegate(S3CRuleAlternatives x1, S3CRuleAlternatives x2)
                                            { return x1.Ord.CompareTo(x2.Ord); });
                }

                return sortedAlternatives;


            }
        }

        public List<S3CRuleDocument> Documents { get; set; }

        /// <summary>
        /// Works like SortedTexts: a fresh copy ordered by Ord, and an empty list when there is
        /// nothing to sort.
        /// </summary>
        public List<S3CRuleDocument> SortedDocuments
        {
            get
            {
                List<S3CRuleDocument> sortedDocuments = new List<S3CRuleDocument>();
                if (HasDocuments)
                {
                    sortedDocuments.AddRange(this.Documents);
                    sortedDocuments.Sort(delegate(S3CRuleDocument x1, S3CRuleDocument x2)
                                            { return x1.Ord.CompareTo(x2.Ord); });
                }

                return sortedDocuments;


            }
        }
        public bool HasTexts
        {
            get { return Texts != null && Texts.Count > 0; }
        }

        public bool HasAlternatives
        {
            get { return Alternatives != null && Alternatives.Count > 0; }
        }

        public bool HasDocuments
        {
            get { return Documents != null && Documents.Count > 0; }
        }

        public S3CTimeRange TimeRange { get; set; }

        public bool HasTimeRange
        {
            get { return this.TimeRange != null; }
        }

        public S3CInterval Interval { get; set; }

        public bool HasInterval
        {
            get { return this.Interval != null; }
        }

        public List<S3CPCN> PCNAlternatives { get; set; }

        /// <summary>
        /// These are ordered by Priority, not Ord, with lower values first. The copy is fresh, and
        /// the result is empty when PCNAlternatives is null or empty.
        /// </summary>
        public List<S3CPCN> SortedPCNAlternatives
        {
            get
            {
                List<S3CPCN> sortedAlts = new List<S3CPCN>();
                if (HasPCNAlternatives)
                {
                    sortedAlts.AddRange(this.PCNAlternatives);
                    sortedAlts.Sort(delegate(S3CPCN x1, S3CPCN x2)
                                            { return x1.Priority.CompareTo(x2.Priority); });
                }

                return sortedAlts;


            }
        }

        public bool HasPCNAlternatives
        {
            get { return this.PCNAlternatives != null && this.PCNAlternatives.Count > 0; }
        }

        public List<S3CATC> ATCAlternatives { get; set; }

        /// <summary>
        /// Same as SortedPCNAlternatives, ordered by the Priority of each S3CATC. The list is a new
        /// one, but its elements are the same S3CATC objects.
        /// </summary>
        public List<S3CATC> SortedATCAlternatives
        {
            get
            {
                List<S3CATC> sortedAlts = new List<S3CATC>();
                if (HasATCAlternatives)
                {
                    sortedAlts.AddRange(this.ATCAlternatives);
                    sortedAlts.Sort(delegate(S3CATC x1, S3CATC x2)
                                            { return x1.Priority.CompareTo(x2.Priority); });
                }

                return sortedAlts;


            }
        }

        public bool HasATCAlternatives
        {
            get { return this.ATCAlternatives != null && this.ATCAlternatives.Count > 0; }
        }
        /// <summary>
        /// TimeRange wins when both TimeRange and Interval are set. Both bounds are inclusive, so a
        /// date equal to Until still counts as inside. With only an Interval set, the date is
        /// passed as both arguments of the two-argument overload. With neither set, every date is
        /// accepted.
        /// </summary>
        public bool IsDateInTimeRange(DateTime date)
        {
            bool dateInTimeRange = false;

            if (this.HasTimeRange)
            {
                DateTime toDate = TimeRange.Until;

                if (date >= TimeRange.From && date <= toDate)
                {
                    dateInTimeRange = true;
                }
            }
            else if (this.HasInterval)
            {
                dateInTimeRange = IsDateInTimeRange(date, date);
            }
            else
                dateInTimeRange = true;


            return dateInTimeRange;
        }
        /// <summary>
        /// In the TimeRange branch only date is tested and lastDate is ignored. Only the Interval
        /// branch uses lastDate, passing both values to Interval.IsInTimeRange.
        /// </summary>
        public bool IsDateInTimeRange(DateTime lastDate, DateTime date)
        {
            bool dateInTimeRange = false;

            if (this.HasTimeRange)
            {
                DateTime toDate = TimeRange.Until;

                if (date >= TimeRange.From && date <= toDate)
                {
                    dateInTimeRange = true;
                }
            }
            else if (this.HasInterval)
            {
                dateInTimeRange = Interval.IsInTimeRange(lastDate, date);
            }
            else
                dateInTimeRange = true;


            return dateInTimeRange;
        }
        /// <summary>
        /// The lists start empty so callers can Add to them straight away and the Sorted getters
        /// never see null. TimeRange and Interval start null, so a fresh result accepts every date.
        /// </summary>
        public S3CResult() : base()
        {
            this.Alternatives = new List<S3CRuleAlternatives>();
            this.Documents = new List<S3CRuleDocument>();
            this.Texts = new List<S3CRuleText>();
            this.PCNAlternatives = new List<S3CPCN>();
            this.ATCAlternatives = new List<S3CATC>();
            this.TimeRange = null;
            this.Interval = null;
        }

        /// <summary>
        /// Alternatives, documents, texts and TimeRange are copied through their own Clone methods.
        /// Contract and Interval are the same objects in both results. The PCN and ATC lists are
        /// new lists that hold the same element objects, so changing an S3CATC through the clone
        /// also changes it in the source.
        /// </summary>
        public S3CResult Clone()
        {
            S3CResult result = new S3CResult();

            if (HasAlternatives)
            {
                foreach (S3CRuleAlternatives ra in Alternatives)
                {
                    result.Alternatives.Add(ra.Clone());
                }
            }

            result.Contract = this.Contract;

            if (HasDocuments)
            {
                foreach (S3CRuleDocument rd in Documents)
                {
                    result.Documents.Add(rd.Clone());
                }
            }

            // The reference is assigned, not cloned, unlike TimeRange below.
            if (HasInterval)
                result.Interval = this.Interval;

            result.Priority = Priority;
            result.RuleID = this.RuleID;

            if (HasTexts)
            {
                foreach (S3CRuleText rt in Texts)
                {
                    result.Texts.Add(rt.Clone());
                }
            }

            // AddRange copies references only, so the elements are shared with the source.
            if (HasPCNAlternatives)
                result.PCNAlternatives.AddRange(this.PCNAlternatives);

            if (HasATCAlternatives)
                result.ATCAlternatives.AddRange(this.ATCAlternatives);

            if (HasTimeRange)
                result.TimeRange = TimeRange.Clone();


            return result;
            
        }
    }
}
