using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Common
{
    [Serializable]
    public partial class SearchWindowFilter
    {
        public bool EditMode { get; set; }
        public System.DateTime ForDate { get; set; }
        public string HaIdentifyingName { get; set; }
        public static object KTSearchType { get; set; }
        public object OnlyValidResults { get; set; }
        public object SearchType { get; set; }
    }
}
