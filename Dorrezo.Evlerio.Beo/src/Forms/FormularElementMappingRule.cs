using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [Serializable]
    public partial class FormularElementMappingRule
    {
        public long DestinationFormularTemplateElementID { get; set; }
        public long FormularElementMappingRuleID { get; set; }
        public long SourceFormularTemplateElementID { get; set; }
        public string TransformationRule { get; set; }
    }
}
