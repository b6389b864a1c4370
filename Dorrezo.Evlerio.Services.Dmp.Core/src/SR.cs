namespace Dorrezo.Evlerio.Services.Dmp.Core
{
    /// <summary>
    /// The texts of the DMP service: the messages it puts into its results (private insurants, the
    /// data collection point of an export or print run) and the words of a documentation's entry in
    /// the patient record.
    /// </summary>
    internal static class SR
    {
        internal static string Msg_DmpPrivateInsurantError
        {
            get { return "Für privat versicherte Patienten kann keine DMP-Dokumentation erstellt werden."; }
        }

        internal static string Msg_DmpAmbiguousOrMissingSDDA
        {
            get { return "Die Datenannahmestelle der Dokumentation ist nicht eindeutig oder fehlt."; }
        }

        internal static string Msg_DmpPrivateInsurantPrintError
        {
            get { return "Die DMP-Dokumentation eines privat versicherten Patienten wurde nicht gedruckt."; }
        }

        internal static string Msg_DmpPrivateInsurantMultiplePrintError
        {
            get { return "DMP-Dokumentationen privat versicherter Patienten wurden nicht gedruckt."; }
        }

        internal static string IndicationKindFirstDocumentation
        {
            get { return "Erstdokumentation"; }
        }

        internal static string IndicationKindProgressionDocumentation
        {
            get { return "Folgedokumentation"; }
        }

        internal static string CreatedAt
        {
            get { return "Erstellt am"; }
        }

        internal static string NotChecked
        {
            get { return "nicht geprüft"; }
        }

        internal static string OK
        {
            get { return "OK"; }
        }

        internal static string Erronous
        {
            get { return "fehlerhaft"; }
        }

        internal static string Exported
        {
            get { return "exportiert"; }
        }

        internal static string Status
        {
            get { return "Status"; }
        }

        internal static string Amendment
        {
            get { return " (Korrektur)"; }
        }
    }
}
