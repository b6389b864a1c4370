using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Phr
{
    [Serializable]
    public partial class FilterOrderBy
    {
        public static Dorrezo.Evlerio.Beo.Phr.FilterOrderBy CaseEntry { get; set; }
        public static object Chronological { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterOrderBy Date { get; set; }
        public static object DateDescending { get; set; }
        public static object EntryDateTimeDescending { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterOrderBy EntryType { get; set; }
        public static object ErstelltAm { get; set; }
        public static object InsertedDate { get; set; }
        public static object LastModifiedDate { get; set; }
        public static object NonChronological { get; set; }
        public static Dorrezo.Evlerio.Beo.Phr.FilterOrderBy None { get; set; }
        public static byte NONE { get; set; }
    }
}
