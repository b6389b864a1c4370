using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class InvoiceState
    {
        public static object CancelledByFine { get; set; }
        public static object CancelledForward { get; set; }
        public static object Created { get; set; }
        public static object CreditNotePrinted { get; set; }
        public static object CreditNoteRequested { get; set; }
        public static object Deleted { get; set; }
        public static object Dunning { get; set; }
        public bool HasValue { get; set; }
        public static object Locked { get; set; }
        public static object Printed { get; set; }
        public static object Sended { get; set; }
        public static object StackPrint { get; set; }
        public object Value { get; set; }
        public static object Void { get; set; }
    }
}
