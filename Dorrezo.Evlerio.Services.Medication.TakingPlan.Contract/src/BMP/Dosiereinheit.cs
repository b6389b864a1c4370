/*
 * Holds a dosing-unit entry with key, short name, long name and sort index as XML attributes, and
 * renders it for display.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    [Serializable()]
    public class Dosiereinheit
    {
        [XmlAttribute(AttributeName = "V")]
        public string DEKey { get; set; }

        [XmlAttribute(AttributeName = "DN")]
        public string ShortName { get; set; }

        [XmlAttribute(AttributeName = "bedeutung")]
        public string LongName { get; set; }

        [XmlAttribute(AttributeName = "sortierung")]
        public int SortIndex { get; set; }

        /// <summary>
        /// The output starts from ShortName: when ShortName is empty, the result is empty even if
        /// LongName is set.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            if (!string.IsNullOrEmpty(ShortName))
            {
                result.Append(ShortName);
                // LongName is added in parentheses only when it differs from ShortName ignoring
                // case, so ShortName "Stk" with LongName "STK" yields just "Stk".
                if ((!string.IsNullOrEmpty(LongName)) && (string.Compare(ShortName, LongName, true) != 0))
                {
                    if (result.Length > 0)
                    {
                        result.Append(" ");
                    }
                    result.Append("(");
                    result.Append(LongName);
                    result.Append(")");
                }
            }

            return result.ToString();
        }
    }
}
