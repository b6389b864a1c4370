using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Ops;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// The required additional details of a fee number with the fee numbers and OPS codes that
    /// justify it (each OPS code with the side localisations it expects).
    /// </summary>
    [Serializable]
    public class PflichtZusatzBegruendungContainer
    {
        public List<PflichtZusatzangabe> ZusatzangabeList { get; set; }
        public List<string> BegruendungGnrList { get; set; }
        public List<BegruendungOps> BegruendungOpsList { get; set; } = new List<BegruendungOps>();

        public void AddBegruendungOps(string key, char localization)
        {
            BegruendungOps ops = BegruendungOpsList.Find(o => o.Key == key);
            if (ops == null)
            {
                ops = new BegruendungOps();
                ops.Key = key;
                BegruendungOpsList.Add(ops);
            }
            ops.AddExpectedLocalization(localization);
        }
    }
}
