using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TemplateFile
    {
        public object FullName { get; set; }
        public object Name { get; set; }
    }
}
