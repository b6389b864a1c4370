/*
 * Holds one parvovirus serology result as free text: overall result, IgG and IgM findings each
 * with a comment, and a protocol number. Each setter stores the value and raises NotifyChanged
 * under the property's own name. New instances are dated today, and CreateRules requires a
 * non-empty protocol number and a date that is not in the future.
 */
namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    using System.Collections.Generic;

    using System;
    using Dorrezo.Evlerio.Security;

    public class SerologieParvovirus : ExaminationBO
    {
        private String _ParvovirusErgebnis;

        private String _ParvovirusIgg;

        private String _ParvovirusKommentarIgg;

        private String _ParvovirusIgm;

        private String _ParvovirusKommentarIgm;

        private String _ParvovirusProtokollNr;

        public SerologieParvovirus()
        {
            // Presetting today's date means a new record already satisfies the future-date rule.
            this.Date = DateTime.Today;
        }

        #region PROPERTIES

        public String ParvovirusErgebnis
        {
            get { return this._ParvovirusErgebnis; }
            set
            {
                this._ParvovirusErgebnis = value;
                this.NotifyChanged("ParvovirusErgebnis");
            }
        }

        public String ParvovirusIgg
        {
            get { return this._ParvovirusIgg; }
            set
            {
                this._ParvovirusIgg = value;
                this.NotifyChanged("ParvovirusIgg");
            }
        }

        public String ParvovirusKommentarIgg
        {
            get { return this._ParvovirusKommentarIgg; }
            set
            {
                this._ParvovirusKommentarIgg = value;
                this.NotifyChanged("ParvovirusKommentarIgg");
            }
        }

        public String ParvovirusIgm
        {
            get { return this._ParvovirusIgm; }
            set
            {
                this._ParvovirusIgm = value;
                this.NotifyChanged("ParvovirusIgm");
            }
        }

        public String ParvovirusKommentarIgm
        {
            get { return this._ParvovirusKommentarIgm; }
            set
            {
                this._ParvovirusKommentarIgm = value;
                this.NotifyChanged("ParvovirusKommentarIgm");
            }
        }

        public String ParvovirusProtokollNr
        {
            get { return this._ParvovirusProtokollNr; }
            set
            {
                this._ParvovirusProtokollNr = value;
                this.NotifyChanged("ParvovirusProtokollNr");
            }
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
            rules.Add(new SimpleRule("ParvovirusProtokollNr",
               SR.OtherCheck_Missing,
               delegate { return ParvovirusProtokollNr != null && !string.Empty.Equals(ParvovirusProtokollNr); }));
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
