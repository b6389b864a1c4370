using System;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>A row of a fee catalogue's chapter tree: chapter, section, subsection and block.</summary>
    [Serializable]
    public class Kapitel
    {
        public string BezeichnungNr { get; set; }
        public string BezeichnungName { get; set; }
        public string Nr { get; set; }
        public string Name { get; set; }
        public string AbschnittNr { get; set; }
        public string AbschnittName { get; set; }
        public string UnterabschnittNr { get; set; }
        public string UnterabschnittName { get; set; }
        public string BlockNr { get; set; }
        public string BlockName { get; set; }
    }
}
