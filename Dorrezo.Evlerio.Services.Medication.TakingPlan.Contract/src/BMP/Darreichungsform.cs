/*
 * Holds a dosage-form entry with a key, a short name and a long name as XML attributes, and
 * renders it for display.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    [Serializable()]
    public class Darreichungsform
    {
        [XmlAttribute(AttributeName = "V")]
        public string DFKey { get; set; }

        [XmlAttribute(AttributeName = "DN")]
        public string ShortName { get; set; }

        [XmlAttribute(AttributeName = "bezeichnungIFA")]
        public string LongName { get; set; }

        /// <summary>
        /// Builds "LongName (DFKey)" and drops either part when it is empty; for example, only
        /// DFKey "TAB" gives "(TAB)". ShortName never appears.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            if (!string.IsNullOrEmpty(LongName))
            {
                result.Append(LongName);
            }

            if (!string.IsNullOrEmpty(DFKey))
            {
                if (result.Length > 0)
                {
                    result.Append(" ");
                }
                result.Append("(");
                result.Append(DFKey);
                result.Append(")");
            }
            return result.ToString();
        }

    }
}
