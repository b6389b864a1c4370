namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    /// <summary>
    /// The ADT0 values of one accounting quarter as the KVDT config file gives them: the KBV test
    /// number, the software fields of the header records (0102 ... 0132) and the record set
    /// versions (9212, 9250, 9251). The quarter parsers write them into the con0/besa packages.
    /// </summary>
    public class Adt0Information
    {
        public string KbvNumber { get; set; }
        public string Fk0102 { get; set; }
        public string Fk0103 { get; set; }
        public string Fk0111 { get; set; }
        public string Fk0121 { get; set; }
        public string Fk0122 { get; set; }
        public string Fk0123 { get; set; }
        public string Fk0124 { get; set; }
        public string Fk0125 { get; set; }
        public string Fk0126 { get; set; }
        public string Fk0127 { get; set; }
        public string Fk0128 { get; set; }
        public string Fk0129 { get; set; }
        public string Fk0130 { get; set; }
        public string Fk0131 { get; set; }
        public string Fk0132 { get; set; }
        public string FK9212 { get; set; }
        public string FK9250 { get; set; }
        public string FK9251 { get; set; }
    }
}
