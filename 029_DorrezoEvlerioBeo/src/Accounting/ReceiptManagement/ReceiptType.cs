using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    [Serializable]
    public partial class ReceiptType
    {
        public Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptType Day { get; set; }
        public static object DayReceipt { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptType General { get; set; }
        public Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptType Quarter { get; set; }
        public static object QuarterReceipt { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptType ReceiptPatient { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptType TherapyPeriod { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptType TherapyTime { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptType Ticket { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptType TypeUndefined { get; set; }
    }
}
