using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement
{
    [Serializable]
    public partial class PaymentType
    {
        public static object AndereArt { get; set; }
        public static object Bankueberweisung { get; set; }
        public static object Bar { get; set; }
        public static object BarQAB { get; set; }
        public static object BefreiungAnderesObj { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PaymentType Cash { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PaymentType DirectDebit { get; set; }
        public static object Impfung { get; set; }
        public static object LSV { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PaymentType None { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PaymentType Offen { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PaymentType Other { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PaymentType PrecautionImmunization { get; set; }
        public object Value { get; set; }
        public static object Verrechnungsscheck { get; set; }
    }
}
