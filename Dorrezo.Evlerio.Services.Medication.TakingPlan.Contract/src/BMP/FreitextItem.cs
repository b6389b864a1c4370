/*
 * Represents one free-text line of a medication block, serialized as attribute t, with value
 * equality on that line.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    public class FreitextItem
    {
        private string freitextZeile;

        [XmlAttribute(AttributeName = "t")]
        public string FreitextZeile
        {
            get { return freitextZeile; }
            set { freitextZeile = value; }
        }

        /// <summary>
        /// Two items are equal when their lines match by ordinal string comparison, including when
        /// both lines are null. GetHashCode hashes the same field, so equal items hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            FreitextItem otherItem = obj as FreitextItem;

            if (otherItem == null)
            {
                return false;
            }
            return FreitextZeile == otherItem.FreitextZeile;
        }

        public override int GetHashCode()
        {
            return -458247621 + EqualityComparer<string>.Default.GetHashCode(freitextZeile);
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            result.Append("Freitext: ");
            // Null and empty lines both render as "Freitext: (leer)".
            if (!string.IsNullOrEmpty(freitextZeile))
            {
                result.Append(freitextZeile);
            }
            else
            {
                result.Append("(leer)");
            }
            return result.ToString();
        }
    }
}
