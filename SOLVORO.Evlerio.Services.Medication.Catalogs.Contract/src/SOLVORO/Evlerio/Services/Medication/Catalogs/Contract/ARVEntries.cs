using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// The ARV entries of a package.
    /// </summary>
    [Serializable]
    public class ARVEntries
    {
        public ARVEntries()
        {
            Entries = new List<ARVEntry>();
        }

        public List<ARVEntry> Entries { get; set; }

        [XmlIgnore]
        public bool HasEntries { get { return Entries != null && Entries.Count > 0; } }

        /// <summary>
        /// The alternative PZNs of all entries, each once, in first-seen order.
        /// </summary>
        [XmlIgnore]
        public List<string> AlternativePZNs
        {
            get
            {
                var lReturn = new List<string>();
                if (HasEntries)
                {
                    foreach (ARVEntry entry in Entries)
                    {
                        foreach (string pzn in entry.AlternativePZNs)
                        {
                            if (!lReturn.Contains(pzn))
                            {
                                lReturn.Add(pzn);
                            }
                        }
                    }
                }
                return lReturn;
            }
        }

        public ARVEntries Clone()
        {
            var lReturn = new ARVEntries();
            if (HasEntries)
            {
                foreach (ARVEntry entry in Entries)
                {
                    lReturn.Entries.Add(entry.Clone());
                }
            }
            return lReturn;
        }
    }
}
