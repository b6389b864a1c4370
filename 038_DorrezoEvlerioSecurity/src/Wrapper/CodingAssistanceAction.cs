using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class CodingAssistanceAction
    {
        public object DiagnosesSelector { get; set; }
        public object Hint { get; set; }
    }
}
