using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [Serializable]
    public partial class FormularPage
    {
        public System.Drawing.Image BackgroundImage { get; set; }
        public string ControlClassName { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Forms.FormularElement> Elements { get; set; }
        public long? FormularInstancePageID { get; set; }
        public long FormularInstanceSheetID { get; set; }
        public long FormularTemplatePageID { get; set; }
        public long FormularTemplateSheetID { get; set; }
        public bool IsFrontPage { get; set; }
        public bool IsLandscape { get; set; }
        public byte[] SerializedBackgroundImage { get; set; }
        public string SerializedSize { get; set; }
        public System.Drawing.Size Size { get; set; }
    }
}
