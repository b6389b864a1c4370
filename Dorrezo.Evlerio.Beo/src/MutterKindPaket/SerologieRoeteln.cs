/*
 * Holds one rubella serology result: overall result, titer with comment, assumed immunity, IgG and
 * IgM findings with comments, and a protocol number. Setters clear dependent values: an empty or
 * negative result clears the titer, a cleared titer clears its comment, and an empty IgG or IgM
 * finding clears its comment. Once a parent MutterpassDocument is set through SetBackReference,
 * result changes also notify three summary properties of the parent and RoetelnTestKontrolle
 * checks this object's position in the parent's list. Compare orders results newest first by date.
 */
namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    using System;
    using System.Collections.Generic;

    using Dorrezo.Evlerio.Security;

    public class SerologieRoeteln : ExaminationBO, IComparer<SerologieRoeteln>, IHasBackReference
    {
        private string _RoetelnErgebnis;

        private short? _RoetelnTiter;

        private string _RoetelnTiterKommentar;

        private bool?  _RoetelnImmunitaetAnzunehmen;

        private String _RoetelnIggAntikoerper;

        private String _RoetelnKommentarIgg;

        private String _RoetelnIgmAntikoerper;

        private String _RoetelnKommentarIgm;

        private String _RoetelnProtokollNr;

        private MutterpassDocument _MutterpassBOInstanz;

        public SerologieRoeteln()
        {
            this.Date = DateTime.Today;
        }

        #region PROPERTIES

        public string RoetelnErgebnis
        {
            get { return this._RoetelnErgebnis; }
            set
            {
                this._RoetelnErgebnis = value;
                // Cascade: an empty result or "negativ" in any letter case sets RoetelnTiter to
                // null, whose setter then clears RoetelnTiterKommentar, each raising its own
                // notification before this one.
                if(String.IsNullOrEmpty(this._RoetelnErgebnis) || "negativ".Equals(this._RoetelnErgebnis,StringComparison.InvariantCultureIgnoreCase))
                    this.RoetelnTiter = null;
                    
                this.NotifyChanged("RoetelnErgebnis");
                
                // Notifies the parent so its header and overview summaries recompute; without a
                // parent only this object notifies.
                if (this.GetBackReference() != null)
                {
                    this.GetBackReference().NotifyChanged("HeaderRoeteln");
                    this.GetBackReference().NotifyChanged("UebersichtRoeteln");
                    this.GetBackReference().NotifyChanged("UebersichtRoetelnKontrolltest");
                }
            }
        }

        public bool? RoetelnTestKontrolle
        {
            get
            {
                // Wenn die beiden letzten Eintr√§ge doppelte Eintr√§ge haben, dann handelt es sich um einen kontrolltest
                if (_MutterpassBOInstanz != null)
                {
                    // True only when this object equals the entry at index 1 of the parent's list;
                    // no parent, fewer than two entries or a null second entry give false.
                    if (_MutterpassBOInstanz.SerologieRoetelnList.Count > 1)
                    {
                        if (_MutterpassBOInstanz.SerologieRoetelnList[1] != null)
                        {
                            return _MutterpassBOInstanz.SerologieRoetelnList[1].Equals(this);
                        }
                    }
                }
                return false;
            }
        }

        public short? RoetelnTiter
        {
            get { return this._RoetelnTiter; }
            set
            {
                this._RoetelnTiter = value;
                // A cleared titer also clears its comment, raising that comment's notification
                // first.
                if (!this._RoetelnTiter.HasValue)
                    this.RoetelnTiterKommentar = null;
                this.NotifyChanged("RoetelnTiter");
            }
        }

        public string RoetelnTiterKommentar
        {
            get { return this._RoetelnTiterKommentar; }
            set
            {
                this._RoetelnTiterKommentar = value;
                this.NotifyChanged("RoetelnTiterKommentar");
            }
        }

        public bool? RoetelnImmunitaetAnzunehmen
        {
            get { return this._RoetelnImmunitaetAnzunehmen; }
            set
            {
                this._RoetelnImmunitaetAnzunehmen = value;
                this.NotifyChanged("RoetelnImmunitaetAnzunehmen");
            }
        }

        public String RoetelnIggAntikoerper
        {
            get { return this._RoetelnIggAntikoerper; }
            set
            {
                this._RoetelnIggAntikoerper = value;
                // An empty IgG finding clears its comment.
                if (String.IsNullOrEmpty(this._RoetelnIggAntikoerper))
                    this.RoetelnKommentarIgg = null;
                
                this.NotifyChanged("RoetelnIggAntikoerper");
            }
        }

        public String RoetelnKommentarIgg
        {
            get { return this._RoetelnKommentarIgg; }
            set
            {
                this._RoetelnKommentarIgg = value;
                this.NotifyChanged("RoetelnKommentarIgg");
            }
        }

        public String RoetelnIgmAntikoerper
        {
            get { return this._RoetelnIgmAntikoerper; }
            set
            {
                this._RoetelnIgmAntikoerper = value;
                // An empty IgM finding clears its comment.
                if (String.IsNullOrEmpty(this._RoetelnIgmAntikoerper))
                    this.RoetelnKommentarIgm = null;
                this.NotifyChanged("RoetelnIgmAntikoerper");
            }
        }

        public String RoetelnKommentarIgm
        {
            get { return this._RoetelnKommentarIgm; }
            set
            {
                this._RoetelnKommentarIgm = value;
                this.NotifyChanged("RoetelnKommentarIgm");
            }
        }

        public String RoetelnProtokollNr
        {
            get { return this._RoetelnProtokollNr; }
            set
            {
                this._RoetelnProtokollNr = value;
                this.NotifyChanged("RoetelnProtokollNr");
            }
        }

        #endregion

        #region IHasBackReference Member
        public MutterpassDocument GetBackReference()
        {
            return this._MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }
        #endregion

        #region IComparer<SerologieRoeteln> Member

        /// <summary>
        /// Soryierregel f√ºr die Mutterpassbefunde. Nach Strichtagesdatum.
        /// </summary>
        public int Compare(SerologieRoeteln pTest_1, SerologieRoeteln pTest_2)
        {
            // A null on either side, or a missing date on either side, counts as equal and returns
            // 0.
            if ((pTest_1 == null) || (pTest_2 == null))
            {
                return 0;
            }
            else if (pTest_1.Date.HasValue && pTest_2.Date.HasValue)
            {
                // The arguments are reversed, so later dates sort first: with A earlier than B,
                // Compare(A, B) is positive and A goes after B.
                return pTest_2.Date.Value.CompareTo(pTest_1.Date.Value);
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Erzeugung der Pr√ºfregeln
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            // Starts from an empty list, so no rules from base.CreateRules are included.
            List<Rule> rules = new List<Rule>();
            // Only null and the empty string fail; a text of spaces passes.
            rules.Add(new SimpleRule("RoetelnProtokollNr",
               SR.OtherCheck_Missing,
               delegate { return RoetelnProtokollNr != null && !string.Empty.Equals(RoetelnProtokollNr); }));
            // A missing date passes and any date after today fails.
            rules.Add(
               new SimpleRule(
                    "Date",
                    SR.DateCheck_Future,
                    delegate { return this.Date.HasValue ? DateTime.Today >= this.Date.Value : true; }));


            return rules;
        }
    }
}
