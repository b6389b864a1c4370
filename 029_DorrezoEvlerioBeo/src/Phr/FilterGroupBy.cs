using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Phr
{
    [Serializable]
    public partial class FilterGroupBy
    {
        public static object CareProvider { get; set; }
        public static object CareProviderDate { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterGroupBy CaseEntry { get; set; }
        public static object Date { get; set; }
        public static object Day { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterGroupBy EntryType { get; set; }
        public static object ErstelltAm { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterGroupBy Month { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterGroupBy NoEntry { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterGroupBy None { get; set; }
        public static byte NONE { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterGroupBy Quarter { get; set; }
        public static object ReferenceScheinDate { get; set; }
        public static object ServicePerson { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterGroupBy User { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterGroupBy Week { get; set; }
    }
}
