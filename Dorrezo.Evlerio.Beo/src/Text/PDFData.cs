using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class PDFData
    {
        public string FaxNr { get; set; }
        public object Name { get; set; }
        public byte[] PDF { get; set; }
    }
}
