using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Remedy
{
    [Serializable]
    public partial class RemedyBaseInfo
    {
        public bool Additional { get; set; }
        public decimal Costs { get; set; }
        public string ErrorStringIfNoPrescriptionAllowed { get; set; }
        public string Frequency { get; set; }
        public object IsLHM { get; set; }
        public bool IsMassagetechnik { get; set; }
        public bool IsPartOfStandardizedRemedyCombination { get; set; }
        public bool MayNOTBePrescribed { get; set; }
        public object Optional { get; set; }
        public string OwnText { get; set; }
        public System.Collections.Generic.List<string> PositionNrList { get; set; }
        public bool Priority { get; set; }
        public int Quantity { get; set; }
        public string Remedy { get; set; }
        public string RemedyHzV { get; set; }
    }
}
