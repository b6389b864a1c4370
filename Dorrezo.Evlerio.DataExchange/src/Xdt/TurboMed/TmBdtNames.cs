namespace Dorrezo.Evlerio.DataExchange.Xdt.TurboMed
{
    /// <summary>
    /// TurboMed BDT names.
    /// </summary>
    public static class TmBdtNames
    {
        /// <summary>
        /// TurboMed BDT Service Key.
        /// </summary>
        public const string TM = "TM";

        /// <summary>
        /// bedrPfl0
        /// </summary>
        public const string TmBegrPfl0 = "BegrPfl#0";

        /// <summary>
        /// geboren
        /// </summary>
        public const string TmBirthDate = "geboren";

        /// <summary>
        /// BlankoWert
        /// </summary>
        public const string TmBlankoWert = "BlankoWert";

        /// <summary>
        /// Check0#0
        /// </summary>
        public const string TmCheck00 = "Check0#0";

        /// <summary>
        /// Check0#1
        /// </summary>
        public const string TmCheck01 = "Check0#1";

        /// <summary>
        /// Check1#0
        /// </summary>
        public const string TmCheck10 = "Check1#0";

        /// <summary>
        /// Check1#1
        /// </summary>
        public const string TmCheck11 = "Check1#1";

        /// <summary>
        /// Check1#2
        /// </summary>
        public const string TmCheck12 = "Check1#2";

        /// <summary>
        /// Check2#0
        /// </summary>
        public const string TmCheck20 = "Check2#0";

        /// <summary>
        /// Check2#1
        /// </summary>
        public const string TmCheck21 = "Check2#1";

        /// <summary>
        /// Check2#2
        /// </summary>
        public const string TmCheck22 = "Check2#2";

        /// <summary>
        /// Check2#3
        /// </summary>
        public const string TmCheck23 = "Check2#3";

        /// <summary>
        /// Check2#4
        /// </summary>
        public const string TmCheck24 = "Check2#4";

        /// <summary>
        /// Check2#5
        /// </summary>
        public const string TmCheck25 = "Check2#5";

        /// <summary>
        /// Check2#6
        /// </summary>
        public const string TmCheck26 = "Check2#6";

        /// <summary>
        /// Check3#0
        /// </summary>
        public const string TmCheck30 = "Check3#0";

        /// <summary>
        /// Check3#1
        /// </summary>
        public const string TmCheck31 = "Check3#1";

        /// <summary>
        /// Check3#2
        /// </summary>
        public const string TmCheck32 = "Check3#2";

        /// <summary>
        /// Check4#0
        /// </summary>
        public const string TmCheck40 = "Check4#0";

        /// <summary>
        /// Check5#0
        /// </summary>
        public const string TmCheck50 = "Check5#0";

        /// <summary>
        /// Check6#0
        /// </summary>
        public const string TmCheck60 = "Check6#0";

        /// <summary>
        /// Datum
        /// </summary>
        public const string TmDatum = "Datum";

        /// <summary>
        /// Delimiter
        /// </summary>
        public const string TmDelimiter = "#";

        /// <summary>
        /// Vorname
        /// </summary>
        public const string TmFirstName = "Vorname";

        /// <summary>
        /// KVKGueltig
        /// </summary>
        public const string TmGueltig = "KVKGueltig";

        /// <summary>
        /// Ik
        /// </summary>
        public const string TmIk = "Ik";

        /// <summary>
        /// Kasse
        /// </summary>
        public const string TmKasse = "Kasse";

        /// <summary>
        /// Template path for tm kassenrezept
        /// </summary>
        public const string TmKassenRezept = @"$\TurboMed\Formulare\Patientenmenue\Kassenrezept_04_2002.tmf";

        /// <summary>
        /// Pattern for tm kassenrezept file
        /// </summary>
        public const string TmKassenRezeptPattern = @"Formulare\Patientenmenue\Kassenrezept";

        /// <summary>
        /// KhBefund
        /// </summary>
        public const string TmKhBefund = "Befund";

        /// <summary>
        /// KhBisMas
        /// </summary>
        public const string TmKhBisMas = "BisMas";

        /// <summary>
        /// KhDiagnose
        /// </summary>
        public const string TmKhDiagnose = "Diagnose";

        /// <summary>
        /// Template path for tm krankenhauseinweisung
        /// </summary>
        public const string TmKhEinweisung = @"$\TurboMed\Formulare\Patientenmenue\Krankenhauseinweisung.tmf";

        /// <summary>
        /// Pattern for tm krankenhauseinweisung file
        /// </summary>
        public const string TmKhEinweisungPattern = @"Formulare\Patientenmenue\Krankenhauseinweisung";

        /// <summary>
        /// KhFraStel
        /// </summary>
        public const string TmKhFraStel = "FraStel";

        /// <summary>
        /// geKra
        /// </summary>
        public const string TmKhGeKr = "geKra";

        /// <summary>
        /// MitBef
        /// </summary>
        public const string TmKhMitBefund = "MitBef";

        /// <summary>
        /// Kurzschluesselname
        /// </summary>
        public const string TmKhShort = "kh";

        /// <summary>
        /// BriefKurzschluesselname
        /// </summary>
        public const string TmLetter = "Brief";

        /// <summary>
        /// Versichertennr
        /// </summary>
        public const string TmMemberId = "Versichertennr";

        /// <summary>
        /// Nachname
        /// </summary>
        public const string TmName = "Nachname";

        /// <summary>
        /// Sonstiges
        /// </summary>
        public const string TmOther = "Sonstiges";

        /// <summary>
        /// PatientenFoto
        /// </summary>
        public const string TmPatientPicture = "Bild: Patientenfoto";

        /// <summary>
        /// Medikamente
        /// </summary>
        public const string TmPharma = "Medikamente";

        /// <summary>
        /// PZN
        /// </summary>
        public const string TmPzn = "pzn";

        /// <summary>
        /// Rezept
        /// </summary>
        public const string TmRezept = "Rezept";

        /// <summary>
        /// RpKurzschluesselname
        /// </summary>
        public const string TmRezeptShort = "rp";

        /// <summary>
        /// Rich Text Attachment file extension.
        /// </summary>
        public const string TmRtfExtension = ".001";

        /// <summary>
        /// PostfixSee
        /// </summary>
        public const string TmSee = "Siehe: ";

        /// <summary>
        /// Status
        /// </summary>
        public const string TmStatus = "Status";

        /// <summary>
        /// Strasse
        /// </summary>
        public const string TmStreet = "Strasse";

        /// <summary>
        /// UeberweisungAn
        /// </summary>
        public const string TmUberweisungAn = "Ueberweisung_an";

        /// <summary>
        /// Template path for tm ueberweisung
        /// </summary>
        public const string TmUeberweisungGezielt = @"$\TurboMed\Formulare\Patientenmenue\Überweisung gezielt_04_2005.tmf";

        /// <summary>
        /// Pattern for tm ueberweisung file
        /// </summary>
        public const string TmUeberweisungGezieltPattern = @"Formulare\Patientenmenue\Überweisung";

        /// <summary>
        /// Ueber - DfaAU
        /// </summary>
        public const string TmUeDateAu = "DfaAU";

        /// <summary>
        /// Ueber - DfaOp
        /// </summary>
        public const string TmUeDateOp = "DfaOp";

        /// <summary>
        /// DfGesch#0
        /// </summary>
        public const string TmUeGender0 = "DfGesch#0";

        /// <summary>
        /// DfGesch#1
        /// </summary>
        public const string TmUeGender1 = "DfGesch#1";

        /// <summary>
        /// Jahr
        /// </summary>
        public const string TmUeJahr = "Jahr";

        /// <summary>
        /// Quartal
        /// </summary>
        public const string TmUeQuartal = "Quartal";

        /// <summary>
        /// Kurzschluesselname
        /// </summary>
        public const string TmUeShort = "uew";

        /// <summary>
        /// Unfallbetrieb
        /// </summary>
        public const string TmUnfallBetrieb = "Unfallbetrieb";

        /// <summary>
        /// Unfalltag
        /// </summary>
        public const string TmUnfallTag = "Unfalltag";

        /// <summary>
        /// Vertragsarztnr
        /// </summary>
        public const string TmVertragsarztNr = "Vertragsarztnr";

        /// <summary>
        /// PLZ
        /// </summary>
        public const string TmZipCode = "Postleitzahl";

        /// <summary>
        /// Pattern for Zyto xml file.
        /// </summary>
        public const string TmZytoPattern = @"Zyto";
    }
}
