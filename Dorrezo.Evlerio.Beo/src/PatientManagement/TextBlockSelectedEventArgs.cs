using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class TextBlockSelectedEventArgs : EventArgs
    {
        public string SelectedText { get; set; }
        public object SelectedTextChainEntry { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextData SelectedTextData { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextChain UsedTextChain { get; set; }
    }
}
