using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    public class TextEditorTextChangedEventArgs : EventArgs
    {
        public bool Changed { get; set; }
    }
}
