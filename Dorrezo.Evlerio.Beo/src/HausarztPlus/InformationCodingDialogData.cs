using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>What the information dialog of a coding check shows: its title and kind, the contract it is about and its entries.</summary>
    [Serializable]
    public partial class InformationCodingDialogData
    {
        public Dorrezo.Evlerio.Security.GeneralContractInformation Contract { get; set; }
        public string DialogTitle { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.InformationCodingDialogType DialogType { get; set; }
        public List<InformationCodingDataEntry> Entries { get; set; } = new List<InformationCodingDataEntry>();
    }

    /// <summary>One entry of the dialog: a control of a kind, its text and tool tip, and the file or address it opens.</summary>
    [Serializable]
    public class InformationCodingDataEntry
    {
        public string ControlText { get; set; }
        public InformationCodingDialogControlType ControlType { get; set; }
        public string FileName { get; set; }
        public string ToolTip { get; set; }
    }
}
