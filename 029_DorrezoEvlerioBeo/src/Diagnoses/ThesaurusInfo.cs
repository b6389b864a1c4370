using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class ThesaurusInfo
    {
        public object ArztgruppenInfos { get; set; }
        public string CatalogueSource { get; set; }
        public string DescriptionFromThesaurus { get; set; }
    }
}
