using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
    [Serializable]
    public partial class ControllableAid
    {
        public string FormName { get; set; }
        public bool IsControlled { get; set; }
    }
}
