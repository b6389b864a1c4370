using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class InformationCodingDialogData
    {
        public object Contract { get; set; }
        public event EventHandler DialogTitle;
        public Dorrezo.Evlerio.Beo.HausarztPlus.InformationCodingDialogType DialogType { get; set; }
        public object Entries { get; set; }
    }
}
