/*
 * Records an HIV serology result as an examination entry: a nullable status, two test strings and
 * a protocol number. Each setter raises its own change notification. The three result fields also
 * raise "UebersichtHiv" on the linked MutterpassDocument once SetBackReference has supplied one.
 * Entries sort by Date, newest first, and CreateRules supplies a missing-protocol check and a
 * future-date check.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public class SerologieHIV : ExaminationBO, IComparer<SerologieHIV>, IHasBackReference
    {
        Nullable<bool> _HivStatus;
        string _HivSuchtest;
        string _HivBestimmungstest;
        string _HivProtokollNr;
        MutterpassDocument _BackRef;

        public SerologieHIV()
        {
            // Date starts at today, so a new entry already satisfies the future-date rule.
            Code = "Hiv";
            Date = System.DateTime.Today;
        }
        
        public Nullable<bool> HivStatus
        {
            get 
            {
                return _HivStatus;
            }
            set
            {
                _HivStatus = value;
                NotifyChanged("HivStatus");
                // The back reference stays null until SetBackReference is called, so before that
                // only the entry's own notification fires.
                if (GetBackReference() != null)
                {
                    GetBackReference().NotifyChanged("UebersichtHiv");
                }
            }
        }
        
        public string HivSuchtest
        {
            get { return _HivSuchtest; }

            set
            {
                _HivSuchtest = value;
                NotifyChanged("HivSuchtest");
                if(_BackRef != null){
                    _BackRef.NotifyChanged("UebersichtHiv");
                }
            }
        }

        public string HivBestimmungstest
        {
            get { return _HivBestimmungstest; }

            set
            {
                _HivBestimmungstest = value;
                NotifyChanged("HivBestimmungstest");
                if(_BackRef != null){
                    _BackRef.NotifyChanged("UebersichtHiv");
                }
            }
        }

        public string HivProtokollNr
        {
            get { return _HivProtokollNr; }

            set
            {
                _HivProtokollNr = value;
                // Unlike the result fields, the protocol number does not signal "UebersichtHiv" on
                // the document.
                NotifyChanged("HivProtokollNr");
            }
        }

        #region IComparer<SerologieHiv> Members

        public int Compare(SerologieHIV pHIV_1, SerologieHIV pHIV_2)
        {
            // If either date is missing the pair counts as equal.
            if (!pHIV_1.Date.HasValue || !pHIV_2.Date.HasValue)
            {
                return 0;
            }
            else
            {
                // The arguments are swapped so the sort runs descending: if pHIV_1 is later,
                // CompareTo on the earlier pHIV_2 returns a negative value, so pHIV_1 sorts first.
                return pHIV_2.Date.Value.CompareTo(pHIV_1.Date.Value);
            }
        }

        #endregion

        #region IHasBackReference Members

        public MutterpassDocument GetBackReference()
        {
            return _BackRef;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _BackRef = pMutterpass;
        }

        #endregion

        protected override List<Rule> CreateRules()
        {
            List<Rule> rules = new List<Rule>();

            SimpleRuleDelegate missingHivProtokollNr = delegate()
            {
                    // Yields true only for a non-null, non-empty number; a whitespace-only string
                    // still counts as present.
                    return HivProtokollNr != null && !string.Empty.Equals(HivProtokollNr);
            };

            rules.Add(new SimpleRule("HivProtokollNr", SR.OtherCheck_Missing, missingHivProtokollNr));

            SimpleRuleDelegate dateInFuture = delegate()
            {
                // A missing date yields true; otherwise Date is compared with midnight today, so a
                // value later today yields false.
                return Date.HasValue ? Date.Value <= System.DateTime.Today : true;
            };
            rules.Add(new SimpleRule("Date", SR.DateCheck_Future, dateInFuture));

            return rules;
        }
    }
}
