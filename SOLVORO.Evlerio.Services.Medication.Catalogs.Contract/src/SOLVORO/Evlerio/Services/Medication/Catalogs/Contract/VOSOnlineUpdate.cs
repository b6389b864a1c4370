using System;
using System.Globalization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// beschreibt den Datensatz einer Online-Aktualisierung
    /// </summary>
    public class VOSOnlineUpdate
    {
        /// <summary>
        /// Record of a catalogue online update: version text, date, metadata and change-log XML,
        /// and status.
        /// </summary>
        public long OnlineUpdateID { get; set; }
        public string VersionString { get; set; }
        public DateTime? Datum { get; set; }
        public string MetaDataXML { get; set; }
        public string ChangeLogXML { get; set; }
        public VOSOnlineupdateStatus Status { get; set; }

        /// <summary>
        /// Gibt die Versionsnummer (int) aus VersionString zurück.
        /// </summary>
        /// <returns>Version als Int, wenn VersionString nicht leer. Sonst -1.</returns>
        public int VersionInt
        {
            get
            {
                if (!string.IsNullOrEmpty(VersionString)
                    && VersionString.StartsWith("v")
                    && VersionString.Length == 9)
                {
                    int result;
                    // TryParse also accepts a sign, so "v-1234567" parses to -1234567.
                    if (int.TryParse(VersionString.Substring(1), out result))
                        return result;
                    else
                        return -1;
                }
                else
                    return -1;
            }
        }

        /// <summary>
        /// Gibt das Statusdatum, das innerhalb von dieser Versions-Zeichenfolge,
        /// das Startdatum für und den Zeitrahmen von dieser Version ist.
        /// </summary>
        /// <param name="versionStringOnUpdateServer">Die Versions-Zeichenfolge</param>
        /// <param name="dateOnUpdateServer">Wenn zurückgegeben, enthält das Datum, das in das angegebene versionStringOnServer geparsed wird.</param>
        /// <returns>True wenn parsing erfolgreich, sonst False.</returns>
        public static bool TryParseGALRAVIODate(string versionStringOnUpdateServer, out DateTime? dateOnUpdateServer)
        {
            DateTime parsedDateTime;
            string dateString;
            if (!string.IsNullOrEmpty(versionStringOnUpdateServer) && versionStringOnUpdateServer.StartsWith("v") && versionStringOnUpdateServer.Length == 9)
            {
                dateString = versionStringOnUpdateServer.Substring(1);
                // A null format provider means the current culture. With digits only, that does
                // not change the result.
                if (DateTime.TryParseExact(dateString,
                                           "yyyyMMdd",
                                           null,
                                           DateTimeStyles.None,
                                           out parsedDateTime))
                {
                    dateOnUpdateServer = parsedDateTime;
                    return true;
                }
                else
                {
                    dateOnUpdateServer = null;
                    return false;
                }
            }
            else
            {
                dateOnUpdateServer = null;
                return false;
            }
        }
    }
}
