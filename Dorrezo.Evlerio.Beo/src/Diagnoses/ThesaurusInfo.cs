using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class ThesaurusInfo
    {
        public System.Collections.Generic.List<ThesaurusArztgruppenInfo> ArztgruppenInfos { get; set; }
        public string CatalogueSource { get; set; }
        public string DescriptionFromThesaurus { get; set; }
    }
}
