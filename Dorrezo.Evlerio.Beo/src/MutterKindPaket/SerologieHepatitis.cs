/*
 * Records a hepatitis antigen result as a string, with two boolean views that read and write that
 * same string, plus a protocol number. Writes to the antigen raise "HepatitisAntigen" and, when a
 * MutterpassDocument has been linked through SetBackReference, also "UebersichtHepatitis" on that
 * document. CreateRules supplies the same missing-protocol and future-date checks as the other
 * serology entries.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public class SerologieHepatitis : ExaminationBO, IHasBackReference
    {
        string _HepatitisAntigen;
        string _HepatitsProtokollNr;
        
        private MutterpassDocument _MutterpassBOInstanz;
        public SerologieHepatitis()
        {
            this.Date = System.DateTime.Today;            
            // The value goes through the property setter, so the result starts as negative and
            // raises its notification; no document is linked yet, so only the entry's own
            // notification fires.
            this.HepatitisAntigen = SR.Result_Negativ;
        }

        public bool HepatitisAntigenNeg
        {
            // Both views compare against the SR strings, so a stored value matching neither string
            // makes both views false.
            get { return SR.Result_Negativ.Equals(HepatitisAntigen); }
            // Setting false stores the opposite result: HepatitisAntigenNeg = false gives
            // Result_Positiv, so HepatitisAntigenPos then reads true.
            set { HepatitisAntigen = Convert.ToBoolean(value) ? SR.Result_Negativ : SR.Result_Positiv; }
        }

        public bool HepatitisAntigenPos
        {
            get { return SR.Result_Positiv.Equals(HepatitisAntigen); }
            set { HepatitisAntigen = Convert.ToBoolean(value) ? SR.Result_Positiv : SR.Result_Negativ; }
        }
        
        public string HepatitisAntigen
        {
            get { return _HepatitisAntigen; }

            set
            {
                _HepatitisAntigen = value;
                this.NotifyChanged("HepatitisAntigen");
                if (GetBackReference() != null)
                {
                    GetBackReference().NotifyChanged("UebersichtHepatitis");
                }
            }
        }

        
        public string HepatitisProtokollNr
        {
            get { return _HepatitsProtokollNr; }
            
            set 
            {
                _HepatitsProtokollNr = value;
                // The protocol number raises only its own notification, not the document's
                // overview.
                this.NotifyChanged("HepatitisProtokollNr");
            }
        }

        
        #region IHasBackReference Members

        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }

        #endregion

        protected override List<Rule> CreateRules()
        {
            List<Rule> rules = new List<Rule>();

            
            SimpleRuleDelegate missingHepatitisProtokollNr = delegate()
            {
                    // Yields true only when the number is non-null and non-empty.
                    return HepatitisProtokollNr != null && !string.Empty.Equals(HepatitisProtokollNr);
            };

            rules.Add(new SimpleRule("HepatitisProtokollNr", SR.OtherCheck_Missing, missingHepatitisProtokollNr));


            SimpleRuleDelegate dateInFuture = delegate()
             {
                 // Yields true when Date is unset or no later than midnight today.
                 return Date.HasValue ? Date.Value <= System.DateTime.Today : true;
             };
            rules.Add(new SimpleRule("Date", SR.DateCheck_Future, dateInFuture));

            return rules;
        }
    }
}
