using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [Serializable]
    public partial class FormularPrintJob
    {
        public System.DateTime ConsultationDate { get; set; }
        public long FormularInstanceID { get; set; }
        public long? FormularInstancePrintJobID { get; set; }
        public bool IsDeleted { get; set; }
        public System.DateTime? PrintDate { get; set; }
        public string PrinterName { get; set; }
        public string PrintJobName { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.PrintJobStatus PrintJobStatus { get; set; }
        public long UserID { get; set; }
    }
}
