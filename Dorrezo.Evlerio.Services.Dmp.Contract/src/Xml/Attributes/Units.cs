namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes
{
    /// <summary>
    /// The units the DMP documentation writes beside a result value (beside Paragraphs, Parameters
    /// and Results, the other names of the documentation's XML).
    /// </summary>
    public static class Units
    {
        public static string Amstrong
        {
            get { return "Armstrong"; }
        }

        public static string Jahre
        {
            get { return "Jahre"; }
        }

        public static string Kilo
        {
            get { return "kg"; }
        }

        public static string Kof
        {
            get { return "ml/min/1,73m2KOF"; }
        }

        public static string Liter
        {
            get { return "l"; }
        }

        public static string LiterMinute
        {
            get { return "l/min"; }
        }

        public static string Meter
        {
            get { return "m"; }
        }

        public static string Mgdl
        {
            get { return "mg/dl"; }
        }

        public static string Millimeter
        {
            get { return "mm"; }
        }

        public static string MmHg
        {
            get { return "mmHg"; }
        }

        public static string Mmol
        {
            get { return "mmol/mol"; }
        }

        public static string MmolL
        {
            get { return "mmol/l"; }
        }

        public static string Number
        {
            get { return "Anzahl"; }
        }

        public static string Percent
        {
            get { return "%"; }
        }

        public static string ProzentDesSollWertes
        {
            get { return "% des Soll-Wertes"; }
        }

        public static string ProzentDesSoll_Wertes
        {
            get { return "% des Soll-Wertes"; }
        }

        public static string Umol
        {
            get { return "µmol/l"; }
        }

        public static string Wagner
        {
            get { return "Wagner"; }
        }
    }
}
