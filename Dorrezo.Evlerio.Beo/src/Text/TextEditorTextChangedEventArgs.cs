using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    public class TextEditorTextChangedEventArgs : EventArgs
    {
        public TextEditorTextChangedEventArgs() { }
        public TextEditorTextChangedEventArgs(bool changed) { Changed = changed; }
        public bool Changed { get; set; }
    }
}
