/*
 * Records a Lues serology entry whose only field of its own is a protocol number; a new entry
 * starts with Code "Lues" and today's Date. It has no document back reference, so changes raise
 * only its own notifications. CreateRules checks that the protocol number is non-empty and that
 * the date is not in the future.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public class SerologieLues : ExaminationBO
    {
        string _LuesProtokollNr;

        public SerologieLues()
        {
            Code = "Lues";
            Date = System.DateTime.Today;
        }

        public string LuesProtokollNr
        {
            get { return _LuesProtokollNr; }

            set
            {
                _LuesProtokollNr = value;
                NotifyChanged("LuesProtokollNr");
            }
        }

        protected override List<Rule> CreateRules()
        {
            List<Rule> rules = new List<Rule>();

            SimpleRuleDelegate missingLuesProtokollNr = delegate()
            {
                return LuesProtokollNr != null && !string.Empty.Equals(LuesProtokollNr);
            };

            rules.Add(new SimpleRule("LuesProtokollNr", SR.OtherCheck_Missing, missingLuesProtokollNr));

            SimpleRuleDelegate dateInFuture = delegate()
            {
                // An unset Date yields true.
                return Date.HasValue ? Date.Value <= System.DateTime.Today : true;
            };
            rules.Add(new SimpleRule("Date", SR.DateCheck_Future, dateInFuture));

            return rules;
        }
    }
}
