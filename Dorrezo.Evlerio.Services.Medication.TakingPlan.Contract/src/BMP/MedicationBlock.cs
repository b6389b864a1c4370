/*
 * Groups medication entries, recipe entries and free-text lines under one heading. The heading is
 * either coded or free text. XmlSerializer writes each list item as M, R or X according to its
 * runtime type, and writes the coded heading only when no free-text heading is present. Equality,
 * hashing and ToString all read the same three fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    public class MedicationBlock
    {
        private List<Object> blockItems;
        private string freitextUeberschrift;
        private ZwischenueberschriftCode codierteUeberschrift = ZwischenueberschriftCode.None;

        /// <summary>
        /// Element names are chosen by the runtime type of each item; XmlSerializer rejects an item
        /// of any other type.
        /// </summary>
        [XmlElement("M", typeof(MedicationItem))]
        [XmlElement("R", typeof(RezepturItem))]
        [XmlElement("X", typeof(FreitextItem))]
        public List<Object> BlockItems
        {
            get { return blockItems; }
            set { blockItems = value; }
        }

        [XmlAttribute(AttributeName="t")]
        public string FreitextUeberschrift
        {
            get { return freitextUeberschrift; }
            set { freitextUeberschrift = value; }
        }

        [XmlAttribute(AttributeName="c")]
        public ZwischenueberschriftCode CodierteUeberschrift
        {
            get { return codierteUeberschrift; }
            set { codierteUeberschrift = value; }
        }

        /// <summary>
        /// The free-text heading takes precedence: a coded heading such as Dauermedikation next to
        /// a non-empty t attribute is not written. None is never written.
        /// </summary>
        [XmlIgnore()]
        public bool CodierteUeberschriftSpecified
        {
            get
            {
                return ((codierteUeberschrift != ZwischenueberschriftCode.None) && (string.IsNullOrEmpty(freitextUeberschrift)));
            }
        }

        public override bool Equals(object obj)
        {
            MedicationBlock otherBlock = obj as MedicationBlock;

            if (otherBlock == null)
            {
                return false;
            }
            // List<Object> does not override Equals, so BlockItems are compared by reference. Two
            // blocks holding separate lists with identical items are therefore unequal, and the
            // hash below follows the same rule.
            return EqualityComparer<List<Object>>.Default.Equals(blockItems, otherBlock.BlockItems) &&
                   FreitextUeberschrift == otherBlock.FreitextUeberschrift &&
                   CodierteUeberschrift == otherBlock.CodierteUeberschrift;
        }

        public override int GetHashCode()
        {
            int hashCode = -68007228;

            hashCode = hashCode * -1521134295 + EqualityComparer<List<Object>>.Default.GetHashCode(BlockItems);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(FreitextUeberschrift);
            hashCode = hashCode * -1521134295 + CodierteUeberschrift.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            // The Specified check uses IsNullOrEmpty while the next branch uses
            // IsNullOrWhiteSpace. So a heading made only of spaces, whatever the code, falls
            // through to "(Unbenannter Medikationsblock)".
            if (this.CodierteUeberschriftSpecified)
            {
                // Enum ToString prints the member name, such as Dauermedikation, not its
                // Description.
                result.Append(this.codierteUeberschrift.ToString());
            }
            else if (!string.IsNullOrWhiteSpace(this.freitextUeberschrift))
            {
                result.Append(this.FreitextUeberschrift);
            }
            else
            {
                result.Append("(Unbenannter Medikationsblock)");
            }

            if ((blockItems != null) && (blockItems.Count > 0))
            {
                result.Append("; ");
                result.Append(blockItems.Count.ToString());
                if (blockItems.Count == 1)
                {
                    result.Append(" Medikations-Eintrag");
                }
                else
                {
                    result.Append(" Medikations-Einträge");
                }
            }

            return result.ToString();
        }
    }
}
