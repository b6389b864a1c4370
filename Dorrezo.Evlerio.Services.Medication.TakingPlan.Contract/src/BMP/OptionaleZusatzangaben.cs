/*
 * Carries optional patient details as XML attributes that are left out when they hold nothing:
 * Allergien, Pregnant, Stillend, Weight, Height, CreatininWert and FreitextFeld. The booleans
 * reach the XML through string serialization properties, and the numbers through Specified
 * properties. IsEmpty tells callers whether any detail is present at all.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    public class OptionaleZusatzangaben
    {
        private string allergien             = null;
        private bool   pregnant              = false;
        private bool   stillend              = false;
        private decimal weight               = decimal.Zero;
        private int height = 0;
        private decimal creatininWert        = decimal.Zero;
        private string freitextFeld          = null;

        [XmlAttribute(AttributeName="ai")]
        public string Allergien
        {
            get { return allergien; }
            set { allergien = value; }
        }
        
        [XmlIgnore()]
        public bool Pregnant
        {
            get { return pregnant; }
            set
            {
                pregnant = value;
            }
        }

        /// <summary>
        /// Writes "1" for true and null for false, so the p attribute appears only when Pregnant is
        /// set. On reading, only the exact string "1" gives true, so "0", "true" or an absent
        /// attribute all give false.
        /// </summary>
        [XmlAttribute(AttributeName="p")]
        public string PregnantSerialization
        {
            get
            {
                return pregnant ? "1" : null;
            }
            set
            {
                pregnant = (string.Compare(value, "1") == 0);
            }
        }

        [XmlIgnore()]
        public bool Stillend
        {
            get { return stillend; }
            set
            {
                stillend = value;
            }
        }

        /// <summary>
        /// Works like PregnantSerialization for attribute b. The getter reads through the Stillend
        /// property, while the setter writes the field directly.
        /// </summary>
        [XmlAttribute(AttributeName="b")]
        public string StillendSerialization
        {
            get
            {
                return Stillend ? "1" : null;
            }
            set
            {
                stillend = (string.Compare(value, "1") == 0);
            }
        }

        [XmlAttribute(AttributeName="w")]
        public decimal Weight
        {
            get { return weight; }
            set
            {
                weight = value;
            }
        }

        /// <summary>
        /// Weight is written only when it is above zero, so 0 and negative values never reach the w
        /// attribute. HeightSpecified and CreatininWertSpecified apply the same rule to h and c.
        /// </summary>
        [XmlIgnore()]
        public bool WeightSpecified
        {
            get { return (weight > decimal.Zero); }
        }

        [XmlAttribute(AttributeName="h")]
        public int Height
        {
            get { return height; }
            set
            {
                height = value;
            }
        }

        [XmlIgnore()]
        public bool HeightSpecified
        {
            get { return (height > 0); }
        }

        [XmlAttribute(AttributeName="c")]
        public decimal CreatininWert
        {
            get { return creatininWert; }
            set
            {
                creatininWert = value;
            }
        }

        [XmlIgnore()]
        public bool CreatininWertSpecified
        {
            get { return (creatininWert > decimal.Zero); }
        }

        [XmlAttribute(AttributeName="x")]
        public string FreitextFeld
        {
            get { return freitextFeld; }
            set { freitextFeld = value; }
        }

        /// <summary>
        /// True when nothing is worth writing: text that is blank or whitespace-only, both flags
        /// false and every number at or below zero. A weight of -1 therefore counts as empty.
        /// </summary>
        [XmlIgnore()]
        public bool IsEmpty
        {
            get
            {
                return (string.IsNullOrWhiteSpace(allergien))
                    && (!pregnant)
                    && (!stillend)
                    && (this.weight <= decimal.Zero)
                    && (this.height <= 0)
                    && (this.creatininWert <= decimal.Zero)
                    && (string.IsNullOrWhiteSpace(this.freitextFeld));
            }
        }

        public override bool Equals(object obj)
        {
            OptionaleZusatzangaben otherInfo = obj as OptionaleZusatzangaben;

            if (otherInfo == null)
            {
                return false;
            }
            
            // Compares raw values, not the emptiness rules. An Allergien of " " and a null
            // Allergien both make IsEmpty true, yet the two objects are unequal here. Decimal
            // comparison is numeric, so weights 70.0 and 70 are equal.
            return Allergien == otherInfo.Allergien
                   && Pregnant == otherInfo.Pregnant
                   && Stillend == otherInfo.Stillend
                   && Weight == otherInfo.Weight
                   && Height == otherInfo.Height
                   && CreatininWert == otherInfo.CreatininWert
                   && FreitextFeld == otherInfo.FreitextFeld;
        }

        /// <summary>
        /// Hashes the same seven values that Equals compares, so equal objects hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = -199570862;

            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Allergien);
            hashCode = hashCode * -1521134295 + Pregnant.GetHashCode();
            hashCode = hashCode * -1521134295 + Stillend.GetHashCode();
            hashCode = hashCode * -1521134295 + Weight.GetHashCode();
            hashCode = hashCode * -1521134295 + Height.GetHashCode();
            hashCode = hashCode * -1521134295 + CreatininWert.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(FreitextFeld);
            return hashCode;
        }
    }
}
