/*
 * Describes one medication line of a plan. This covers product identity (PZN, trade name, active
 * ingredients, dosage form), dosage as either four daily slots or free text, unit, reason, notes
 * and an extra line. All of these are short XML attributes, plus repeated W elements for the
 * ingredients. The object is filled either by XmlSerializer through the setters or from a Package
 * by the second constructor. ToString turns the fields into a one-line summary followed by
 * optional extra lines, while Equals and GetHashCode compare every field. Optional values stay out
 * of the XML by being null or, for the PZN, zero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    public class MedicationItem
    {
        /// <summary>
        /// Each entry becomes its own W element; a null or empty list writes no ingredients.
        /// </summary>
        private List<Wirkstoff> wirkstoffe;
        /// <summary>
        /// Zero means no PZN: PZNSpecified then suppresses the p attribute, and ToString leaves it
        /// out.
        /// </summary>
        private int pzn;
        private string handelsname;
        private string darreichungsformCode;
        private string darreichungsformFreitext;
        private string morgenDosis;
        private string mittagsDosis;
        private string abendDosis;
        private string nachtDosis;
        private string freitextDosis;
        private string dosiereinheitCodiert;
        private string dosiereinheitFreitext;
        private string hinweise;
        private string behandlungsGrund;
        private string gebundeneZusatzzeile;

        public MedicationItem()
        {
        }

        /// <summary>
        /// The package must not be null, because its members are read without a check. Fields the
        /// package does not supply stay null: trade name, ingredients, dosage form, free-text
        /// dosage and extra line.
        /// </summary>
        public MedicationItem(Package packageToUse)
        {
            this.hinweise = packageToUse.Comment;
            // A PCN that is blank or not a valid Int32, such as "01234abc" or a number above
            // 2147483647, leaves pzn at 0, so no PZN is written. "00123" parses to 123, losing its
            // leading zeros.
            if (!String.IsNullOrWhiteSpace(packageToUse.PCN))
            {
                int pzn;
                if(int.TryParse(packageToUse.PCN, out pzn))
                    this.pzn = pzn;
            }
            this.behandlungsGrund = packageToUse.ReasonForIntake;
            // A missing advice object leaves its slot null, which ToString shows as 0 and the
            // serializer omits.
            this.morgenDosis = packageToUse.MorningAdvice?.DisplayText;
            this.mittagsDosis = packageToUse.NoonAdvice?.DisplayText;
            this.abendDosis = packageToUse.EveningAdvice?.DisplayText;
            this.nachtDosis = packageToUse.NightAdvice?.DisplayText;
            // Most units map to a code in DosiereinheitCodiert. M and UG instead go into
            // DosiereinheitFreitext as literal text, and any unit without a case leaves both unit
            // fields null.
            switch (packageToUse.Unit)
            {
                case Unit.CM:
                    this.DosiereinheitCodiert = "q";
                    break;
                case Unit.G:
                    this.DosiereinheitCodiert = "t";
                    break;
                case Unit.KG:
                    this.DosiereinheitCodiert = "u";
                    break;
                case Unit.L:
                    this.DosiereinheitCodiert = "r";
                    break;
                case Unit.M:
                    this.DosiereinheitFreitext = "m";
                    break;
                case Unit.MG:
                    this.DosiereinheitCodiert = "v";
                    break;
                case Unit.ML:
                    this.DosiereinheitCodiert = "s";
                    break;
                case Unit.P:
                    this.DosiereinheitCodiert = "2";
                    break;
                case Unit.ST:
                    this.DosiereinheitCodiert = "1";
                    break;
                case Unit.UG:
                    this.DosiereinheitFreitext = "µg";
                    break;
                case Unit.EL:
                    this.DosiereinheitCodiert = "8";
                    break;
                case Unit.IE:
                    this.DosiereinheitCodiert = "p";
                    break;
                default:
                    break;
            }
        }

        [XmlElement(ElementName="W")]
        public List<Wirkstoff>  Wirkstoffe
        {
            get { return wirkstoffe; }
            set { wirkstoffe = value; }
        }

        [XmlAttribute(AttributeName="p")]
        public int PZN
        {
            get { return pzn; }
            set { pzn = value; }
        }

        /// <summary>
        /// XmlSerializer writes PZN only while this is true, so a zero or negative value never
        /// appears as attribute p.
        /// </summary>
        [XmlIgnore()]
        public bool PZNSpecified
        {
            get
            {
                return (pzn > 0);
            }
        }

        [XmlAttribute(AttributeName="a")]
        public string HandelsName
        {
            get { return handelsname; }
            set { handelsname = value; }
        }

        [XmlAttribute(AttributeName="f")]
        public string DarreichungsformCode
        {
            get { return darreichungsformCode; }
            set { darreichungsformCode = value; }
        }

        [XmlAttribute(AttributeName="fd")]
        public string DarreichungsformFreitext
        {
            get { return darreichungsformFreitext; }
            set { darreichungsformFreitext = value; }
        }

        [XmlAttribute(AttributeName="m")]
        public string MorgenDosis
        {
            get { return morgenDosis; }
            set { morgenDosis = value; }
        }

        [XmlAttribute(AttributeName="d")]
        public string MittagsDosis
        {
            get { return mittagsDosis; }
            set { mittagsDosis = value; }
        }

        [XmlAttribute(AttributeName="v")]
        public string AbendDosis
        {
            get { return abendDosis; }
            set { abendDosis = value; }
        }

        [XmlAttribute(AttributeName="h")]
        public string NachtDosis
        {
            get { return nachtDosis; }
            set { nachtDosis = value; }
        }

        [XmlAttribute(AttributeName="t")]
        public string FreitextDosis
        {
            get { return freitextDosis; }
            set { freitextDosis = value; }
        }

        /// <summary>
        /// Holds a unit code, such as those the Package constructor assigns; ToString prefers it
        /// over DosiereinheitFreitext.
        /// </summary>
        [XmlAttribute(AttributeName="du")]
        public string DosiereinheitCodiert
        {
            get { return dosiereinheitCodiert; }
            set { dosiereinheitCodiert = value; }
        }

        [XmlAttribute(AttributeName="dud")]
        public string DosiereinheitFreitext
        {
            get { return dosiereinheitFreitext; }
            set { dosiereinheitFreitext = value; }
        }

        [XmlAttribute(AttributeName="i")]
        public string Hinweise
        {
            get { return hinweise; }
            set { hinweise = value; }
        }

        [XmlAttribute(AttributeName="r")]
        public string BehandlungsGrund
        {
            get { return behandlungsGrund; }
            set { behandlungsGrund = value; }
        }

        [XmlAttribute(AttributeName="x")]
        public string GebundeneZusatzzeile
        {
            get { return gebundeneZusatzzeile; }
            set { gebundeneZusatzzeile = value; }
        }

        /// <summary>
        /// Builds the summary in a fixed order. Trade name, PZN, active ingredients and dosage
        /// share the first line, separated by "; ". Reason, notes and the extra line follow, each
        /// on its own line with a German label. A part is skipped when its field is empty, except
        /// the dosage, which every result contains.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            if (!string.IsNullOrEmpty(handelsname))
            {
                result.Append(handelsname);
            }

            // The PZN follows the trade name after "; ", for example "Name; PZN: 1234567".
            if (PZNSpecified)
            {
                if (result.Length > 0)
                {
                    result.Append("; ");
                }
                result.Append("PZN: ");
                result.Append(pzn);
            }

            // An ingredient with a null Bezeichnung adds no name, so an entry with only strength
            // "5 mg" shows as " 5 mg".
            if (wirkstoffe != null && wirkstoffe.Count > 0)
            {
                if (result.Length > 0)
                {
                    result.Append("; ");
                }
                // The flag stays false until the first ingredient is written, so "/" goes only
                // between entries. Ingredients A with strength 10 mg and B without a strength give
                // "A 10 mg/B".
                bool IsFirst = false;
                foreach (Wirkstoff aWirkstoff in wirkstoffe)
                {
                    if (IsFirst)
                    {
                        result.Append("/");
                    }
                    result.Append(aWirkstoff.Bezeichnung);
                    if (!string.IsNullOrEmpty(aWirkstoff.Wirkstaerke))
                    {
                        result.Append(" ");
                        result.Append(aWirkstoff.Wirkstaerke);
                    }
                    IsFirst = true;
                }
            }
            // Free-text dosage takes priority: when it is set, the four daily slots are ignored in
            // the summary even if they hold values.
            if (!string.IsNullOrEmpty(freitextDosis))
            {
                if (result.Length > 0)
                {
                    result.Append("; ");
                }
                result.Append("Dosis: ");
                result.Append(freitextDosis);
                // The coded unit is preferred over the free-text unit, and the form code over the
                // free-text form. The raw code is printed, not a resolved name.
                if (!string.IsNullOrEmpty(dosiereinheitCodiert))
                {
                    result.Append(" ");
                    result.Append(dosiereinheitCodiert);
                }
                else if (!string.IsNullOrEmpty(dosiereinheitFreitext))
                {
                    result.Append(" ");
                    result.Append(dosiereinheitFreitext);
                }

                if (!string.IsNullOrEmpty(darreichungsformCode))
                {
                    result.Append(" ");
                    result.Append(darreichungsformCode);
                }
                else if (!string.IsNullOrEmpty(darreichungsformFreitext))
                {
                    result.Append(" ");
                    result.Append(darreichungsformFreitext);
                }
            }
            else
            {
                // Without free-text dosage, the four slots print as morning/noon/evening/night
                // with 0 for each empty slot. Morning "1" and evening "2" give "Dosis: 1/0/2/0",
                // and an item with no dosage at all still shows "Dosis: 0/0/0/0".
                if (result.Length > 0)
                {
                    result.Append("; ");
                }
                result.Append("Dosis: ");

                if (!string.IsNullOrEmpty(morgenDosis))
                {
                    result.Append(morgenDosis);
                }
                else
                {
                    result.Append("0");
                }

                if (!string.IsNullOrEmpty(mittagsDosis))
                {
                    result.Append("/");
                    result.Append(mittagsDosis);
                }
                else
                {
                    result.Append("/0");
                }
                if (!string.IsNullOrEmpty(abendDosis))
                {
                    result.Append("/");
                    result.Append(abendDosis);
                }
                else
                {
                    result.Append("/0");
                }
                if (!string.IsNullOrEmpty(nachtDosis))
                {
                    result.Append("/");
                    result.Append(nachtDosis);
                }
                else
                {
                    result.Append("/0");
                }


                if (!string.IsNullOrEmpty(dosiereinheitCodiert))
                {
                    result.Append(" ");
                    result.Append(dosiereinheitCodiert);
                }
                else if (!string.IsNullOrEmpty(dosiereinheitFreitext))
                {
                    result.Append(" ");
                    result.Append(dosiereinheitFreitext);
                }

                if (!string.IsNullOrEmpty(darreichungsformCode))
                {
                    result.Append(" ");
                    result.Append(darreichungsformCode);
                }
                else if (!string.IsNullOrEmpty(darreichungsformFreitext))
                {
                    result.Append(" ");
                    result.Append(darreichungsformFreitext);
                }
            }

            // Each trailing part starts on a new line only when text precedes it. The dosage text
            // is always present by this point, so each of these parts does get its own line.
            if (!string.IsNullOrEmpty(behandlungsGrund))
            {
                if (result.Length > 0)
                {
                    result.AppendLine();
                }
                result.Append("Grund: ");
                result.Append(behandlungsGrund);
            }

            if (!string.IsNullOrEmpty(hinweise))
            {
                if (result.Length > 0)
                {
                    result.AppendLine();
                }
                result.Append("Hinw.: ");
                result.Append(hinweise);
            }

            if (!string.IsNullOrEmpty(gebundeneZusatzzeile))
            {
                if (result.Length > 0)
                {
                    result.AppendLine();
                }
                result.Append("Sonstiges: ");
                result.Append(gebundeneZusatzzeile);
            }

            return result.ToString();
        }

        /// <summary>
        /// Mixes the same fifteen fields that Equals compares, in the same order, so equal items
        /// get equal hashes. The ingredient list contributes its reference hash, not its contents.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 223539946;
            hashCode = hashCode * -1521134295 + EqualityComparer<List<Wirkstoff>>.Default.GetHashCode(wirkstoffe);
            hashCode = hashCode * -1521134295 + pzn.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(handelsname);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(darreichungsformCode);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(darreichungsformFreitext);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(morgenDosis);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(mittagsDosis);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(abendDosis);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(nachtDosis);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(freitextDosis);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(dosiereinheitCodiert);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(dosiereinheitFreitext);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(hinweise);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(behandlungsGrund);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(gebundeneZusatzzeile);
            return hashCode;
        }

        /// <summary>
        /// Checks each field in turn and returns false at the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            MedicationItem otherItem = obj as MedicationItem;

            if (otherItem == null)
            {
                return false;
            }

            // List<Wirkstoff> uses reference equality, so two items are equal only if they share
            // the same ingredient list instance or both have null. The string comparisons below
            // are ordinal, so null and empty differ.
            if (!EqualityComparer<List<Wirkstoff>>.Default.Equals(wirkstoffe, otherItem.Wirkstoffe))
                return false;

            if (pzn != otherItem.PZN)
                return false;

            if (handelsname != otherItem.HandelsName)
                return false;

            if (darreichungsformCode != otherItem.DarreichungsformCode)
                return false;

            if (darreichungsformFreitext != otherItem.DarreichungsformFreitext)
                return false;

            if (morgenDosis != otherItem.MorgenDosis)
                return false;

            if (mittagsDosis != otherItem.MittagsDosis)
                return false;

            if (abendDosis != otherItem.AbendDosis)
                return false;

            if (nachtDosis != otherItem.NachtDosis)
                return false;

            if (freitextDosis != otherItem.FreitextDosis)
                return false;

            if (dosiereinheitCodiert != otherItem.DosiereinheitCodiert)
                return false;

            if (dosiereinheitFreitext != otherItem.DosiereinheitFreitext)
                return false;

            if (hinweise != otherItem.Hinweise)
                return false;

            if (behandlungsGrund != otherItem.BehandlungsGrund)
                return false;

            if (gebundeneZusatzzeile != otherItem.GebundeneZusatzzeile)
                return false;

            return true;
        }
    }
}
