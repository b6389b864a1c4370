/*
 * Turns two key tables, stored as XML in resource strings, into lists of Dosiereinheit and
 * Darreichungsform objects. Each string is encoded to ISO-8859-1 bytes and deserialized by
 * XmlSerializer through a nested wrapper class. Each wrapper maps a keytabs root whose keytab
 * element holds repeated key elements.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Linq;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Utils
{
    public class XMLEnumerationUtil
    {
        /// <summary>
        /// Wrapper used only for deserialization; each key element inside keytab becomes one
        /// Dosiereinheit in DEs.
        /// </summary>
        [XmlRoot("keytabs")]
        public class DosiereinheitList
        {
            [XmlArray("keytab")]
            [XmlArrayItem("key", typeof(Dosiereinheit))]
            public Dosiereinheit[] DEs { get; set; }
        }

        [XmlRoot("keytabs")]
        public class DarreichungsformList
        {
            [XmlArray("keytab")]
            [XmlArrayItem("key", typeof(Darreichungsform))]
            public Darreichungsform[] DFs { get; set; }
        }

        /// <summary>
        /// Entries come back sorted by SortIndex; XmlSerializer throws InvalidOperationException if
        /// the resource text is not valid for this shape.
        /// </summary>
        public static List<Dosiereinheit> GetDosiereinheitenListe()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DosiereinheitList));
            DosiereinheitList result = null;

            using (MemoryStream stream = new MemoryStream(Encoding.GetEncoding("iso-8859-1").GetBytes(SR.S_BMP_DOSIEREINHEIT_V1_01)))
            {
                result = (DosiereinheitList)serializer.Deserialize(stream);
            }

            if (result != null)
            {
                return result.DEs.OrderBy(o => o.SortIndex).ToList();
            }
            return null;
        }

        /// <summary>
        /// Unlike the Dosiereinheit list, the entries keep the order in which they appear in the
        /// resource.
        /// </summary>
        public static List<Darreichungsform> GetDarreichungsformenListe()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DarreichungsformList));
            DarreichungsformList result = null;

            using (MemoryStream stream = new MemoryStream(Encoding.GetEncoding("iso-8859-1").GetBytes(SR.S_BMP_DARREICHUNGSFORM_V1_02)))
            {
                result = (DarreichungsformList) serializer.Deserialize(stream);
            }

            if (result != null)
            {
                return new List<Darreichungsform>(result.DFs);
            }
            return null;
        }
    }
}
