using System;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// A physician group of the diagnosis thesaurus.
    /// </summary>
    [Serializable]
    public class ThesaurusArztgruppenInfo
    {
        public string ArztgruppenKey { get; set; }

        public string ArztgruppenDescription { get; set; }
    }
}
