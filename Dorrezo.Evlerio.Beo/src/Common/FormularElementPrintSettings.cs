using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Common
{
    [Serializable]
    public partial class FormularElementPrintSettings
    {
        public System.Drawing.StringAlignment Alignment { get; set; }
        /// <summary>Not sent over the wire; FontName, FontSize, FontStyle and FontWeight carry it.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Font Font { get; set; }
        public string FontName { get; set; }
        public double FontSize { get; set; }
        public string FontStyle { get; set; }
        public string FontWeight { get; set; }
        public long FormularTemplateElementID { get; set; }
        public long FormularTemplateElementPrintSettingsID { get; set; }
        public System.Drawing.Size PrintArea { get; set; }
        public bool PrintElementText { get; set; }
        public System.Drawing.Point PrintLocation { get; set; }
        public string SerializedPrintArea { get; set; }
        public string SerializedPrintLocation { get; set; }
    }
}
