/*
 * Holds two texts for a compounded preparation, written as XML attributes "t" and "x", and gives
 * them value equality and display text. Equals treats null and empty strings alike, and
 * GetHashCode maps null to empty first, so items that compare equal also hash equally. ToString
 * joins the two texts for display, leaving out whichever is empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    /// <summary>
    /// Compounded preparation in a MedicationBlock, written there as element "R". It has free text
    /// plus an optional extra line.
    /// </summary>
    public class RezepturItem
    {
        private string rezepturFreitext;
        private string gebundeneZusatzzeile;

        [XmlAttribute(AttributeName = "t")]
        public string RezepturFreitext
        {
            get { return rezepturFreitext; }
            set { rezepturFreitext = value; }
        }

        [XmlAttribute(AttributeName = "x")]
        public string GebundeneZusatzzeile
        {
            get { return gebundeneZusatzzeile; }
            set { gebundeneZusatzzeile = value; }
        }

        /// <summary>
        /// Unlike the other items, null and "" count as equal here. Non-empty text compares ordinal
        /// and case-sensitive.
        /// </summary>
        public override bool Equals(object otherObject)
        {
            if (otherObject == null)
            {
                return false;
            }
            if (!(otherObject is RezepturItem))
            {
                return false;
            }
            RezepturItem otherItem = otherObject as RezepturItem;
            if (otherItem == null)
            {
                return false;
            }
            // An empty own value matches only a null or empty other value. For example, null
            // against "" passes, while "" against "a" fails in the else branch. A non-empty value
            // uses string.Equals, which is ordinal.
            if (!string.IsNullOrEmpty(rezepturFreitext))
            {
                if (!rezepturFreitext.Equals(otherItem.RezepturFreitext))
                {
                    return false;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(otherItem.RezepturFreitext))
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(gebundeneZusatzzeile))
            {
                if (!gebundeneZusatzzeile.Equals(otherItem.GebundeneZusatzzeile))
                {
                    return false;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(otherItem.GebundeneZusatzzeile))
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            var hashCode = 1602829690;
            // Null is hashed as "" so that items differing only by null versus "" hash alike, as
            // Equals requires.
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(rezepturFreitext ?? string.Empty);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(gebundeneZusatzzeile ?? string.Empty);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(RezepturFreitext ?? string.Empty);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(GebundeneZusatzzeile ?? string.Empty);
            return hashCode;
        }

        /// <summary>
        /// The extra line goes on its own line, prefixed "Sonstiges: ". Both empty give "".
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            if (!string.IsNullOrEmpty(rezepturFreitext))
            {
                result.Append(rezepturFreitext);
            }
            if (!string.IsNullOrEmpty(gebundeneZusatzzeile))
            {
                // A line break is added only after existing free text, so the result never starts
                // with an empty line. For example, ("Salbe", "kühl") gives "Salbe",
                // Environment.NewLine, "Sonstiges: kühl", while (null, "kühl") gives just
                // "Sonstiges: kühl".
                if (result.Length > 0)
                {
                    result.AppendLine();
                }
                result.Append("Sonstiges: ");
                result.Append(gebundeneZusatzzeile);
            }
            return result.ToString();
        }
    }
}
