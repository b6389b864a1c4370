using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class TextBlockSelectedEventArgs : EventArgs
    {
        public string SelectedText { get; set; }
        public object SelectedTextChainEntry { get; set; }
        public object SelectedTextData { get; set; }
        public object UsedTextChain { get; set; }
    }
}
