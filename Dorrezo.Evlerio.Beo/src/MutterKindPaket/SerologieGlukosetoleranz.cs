/*
 * Holds one glucose tolerance test: method and result as text codes from SR, optional numeric lab
 * values and a protocol number. New instances start dated today with the non-fasting method and
 * the no-finding result. Pairs of bool properties map the two text fields onto option-style flags
 * for binding, each write going through the text property so only its notification is raised.
 * CreateRules requires a protocol number and a date that is not in the future.
 */
namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    using System;
    using System.Collections.Generic;

    using Dorrezo.Evlerio.Security;

    public class SerologieGlukosetoleranz : ExaminationBO
    {
        private string _GlukosetoleranzMethode;

        private string _GlukosetoleranzErgebnis;

        private double? _GlukosetoleranzGlukoseNuechtern;

        private double? _GlukosetoleranzOgttNach1h;

        private double? _GlukosetoleranzOgttNach2h;

        private double? _GlukosetoleranzCPeptidSerum;

        private double? _GlukosetoleranzInsulin;

        private double? _GlukosetoleranzHbA1c;

        private string _GlukosetoleranzProtokollNr;

        public SerologieGlukosetoleranz()
        {
            //Standardbelegung wir neue Instanzen gesetzt:
            this.Date = DateTime.Today;
            // Right after construction GlukosetoleranzMethodeOgtt75 reads true and
            // GlukosetoleranzMethodeOgtt50 false.
            this.GlukosetoleranzMethode = SR.Attribute_NoFasting;
            this.GlukosetoleranzErgebnis = SR.Attribute_NoFinding;
        }

        #region ADDITIONAL PROPERTIES (Properties which bind to another attribute of only add logic)

        /// <summary>
        /// True only when the method equals SR.Attribute_NoFasting; setting true stores that code
        /// and setting false stores the fasting code, so this flag and GlukosetoleranzMethodeOgtt50
        /// flip together while the method holds one of those two codes. With any other text or null
        /// both read false.
        /// </summary>
        public bool GlukosetoleranzMethodeOgtt75
        {
            get { return SR.Attribute_NoFasting.Equals(this.GlukosetoleranzMethode); }
            set { this.GlukosetoleranzMethode = Convert.ToBoolean(value) ? SR.Attribute_NoFasting : SR.Attribute_Fasting; }
        }

        public bool GlukosetoleranzMethodeOgtt50
        {
            get { return SR.Attribute_Fasting.Equals(this.GlukosetoleranzMethode); }
            set { this.GlukosetoleranzMethode = Convert.ToBoolean(value) ? SR.Attribute_Fasting : SR.Attribute_NoFasting; }
        }

        /// <summary>
        /// Same pattern for the result: true stores the no-finding code, false the pathological
        /// code, and GlukosetoleranzErgebnisPath mirrors it.
        /// </summary>
        public bool GlukosetoleranzErgebnisOB
        {
            get { return SR.Attribute_NoFinding.Equals(this.GlukosetoleranzErgebnis); }
            set { this.GlukosetoleranzErgebnis = Convert.ToBoolean(value) ? SR.Attribute_NoFinding : SR.Attribute_Path; }
        }

        public bool GlukosetoleranzErgebnisPath
        {
            get { return SR.Attribute_Path.Equals(this.GlukosetoleranzErgebnis); }
            set { this.GlukosetoleranzErgebnis = Convert.ToBoolean(value) ? SR.Attribute_Path : SR.Attribute_NoFinding; }
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// The bool properties above raise no change notification of their own; binding sees their
        /// changes only through the notification for this property.
        /// </summary>
        public string GlukosetoleranzMethode
        {
            get { return this._GlukosetoleranzMethode; }
            set
            {
                this._GlukosetoleranzMethode = value;
                this.NotifyChanged("GlukosetoleranzMethode");
            }
        }

        public string GlukosetoleranzErgebnis
        {
            get { return this._GlukosetoleranzErgebnis; }
            set
            {
                this._GlukosetoleranzErgebnis = value;
                this.NotifyChanged("GlukosetoleranzErgebnis");
            }
        }

        public double? GlukosetoleranzGlukoseNuechtern
        {
            get { return this._GlukosetoleranzGlukoseNuechtern; }
            set
            {
                this._GlukosetoleranzGlukoseNuechtern = value;
                this.NotifyChanged("GlukosetoleranzGlukoseNuechtern");
            }
        }

        public double? GlukosetoleranzOgttNach1h
        {
            get { return _GlukosetoleranzOgttNach1h; }
            set
            {
                _GlukosetoleranzOgttNach1h = value;
                this.NotifyChanged("GlukosetoleranzOgttNach1h");
            }
        }

        public double? GlukosetoleranzOgttNach2h
        {
            get { return _GlukosetoleranzOgttNach2h; }
            set
            {
                _GlukosetoleranzOgttNach2h = value;
                this.NotifyChanged("GlukosetoleranzOgttNach2h");
            }
        }

        public double? GlukosetoleranzCPeptidSerum
        {
            get { return this._GlukosetoleranzCPeptidSerum; }
            set
            {
                this._GlukosetoleranzCPeptidSerum = value;
                this.NotifyChanged("GlukosetoleranzCPeptidSerum");
            }
        }

        public double? GlukosetoleranzInsulin
        {
            get { return _GlukosetoleranzInsulin; }
            set
            {
                _GlukosetoleranzInsulin = value;
                this.NotifyChanged("GlukosetoleranzInsulin");
            }
        }

        public double? GlukosetoleranzHbA1c
        {
            get { return this._GlukosetoleranzHbA1c; }
            set
            {
                this._GlukosetoleranzHbA1c = value;
                this.NotifyChanged("GlukosetoleranzHbA1c");
            }
        }

        public string GlukosetoleranzProtokollNr
        {
            get { return _GlukosetoleranzProtokollNr; }
            set
            {
                _GlukosetoleranzProtokollNr = value;
                this.NotifyChanged("GlukosetoleranzProtokollNr");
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
            rules.Add(new SimpleRule("GlukosetoleranzProtokollNr",
               SR.OtherCheck_Missing,
               delegate { return GlukosetoleranzProtokollNr != null && !string.Empty.Equals(GlukosetoleranzProtokollNr); }));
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
