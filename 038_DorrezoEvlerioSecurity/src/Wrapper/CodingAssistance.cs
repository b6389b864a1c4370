using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class CodingAssistance
    {
        public Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceAction Action { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.ConditionContainer Conditions { get; set; }
        public string Description { get; set; }
        public object Exclusions { get; set; }
        public bool Exists(object p0, object p1, object p2) { throw new NotImplementedException(); }
        public string Id { get; set; }
        public object Triggers { get; set; }
    }
}
