using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class TextBlockEscapeEventArgs : EventArgs
    {
    }
}
