using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TemplateFile
    {
        public string FileName { get; set; }
        public string FullName { get; set; }
        public string Name { get; set; }
    }
}
