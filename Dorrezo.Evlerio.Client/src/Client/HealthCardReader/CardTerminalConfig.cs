using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Client.HealthCardReader
{
    /// <summary>
    ///   Enthält die Konfigurationsanweisungen für den eingebundenen Kartenleser
    /// </summary>
    public class CardTerminalConfig
    {
        /// <summary>
        /// Profile name; ToString returns it, so it is what shows when the configuration is listed.
        /// </summary>
        private string _Name = "Standard";
        private int _CTN;
        private int _Port = 1;
        /// <summary>
        /// Library name and its three entry points, joined by '@'. "|AppDirectory|" is kept as
        /// literal text here and is never replaced in this class.
        /// </summary>
        private string _CTAPI =
            @"|AppDirectory|\CTORG32.dll@CTDEORGT1_init@CTDEORGT1_data@CTDEORGT1_close";
        private bool _Beep = true;

        /// <summary>
        /// Gibt an, ob beim Einlesen der Karte ein akkustisches Signal ertönt
        /// </summary>
        public bool Beep
        {
            get { return _Beep; }
            set { _Beep = value; }
        }

        /// <summary>
        /// DLL-Name des Kartenlesertreibers, die den CT-Api-Standard umsetzt
        /// </summary>
        public string CTAPI
        {
            get { return _CTAPI; }
            set { _CTAPI = value; }
        }

        /// <summary>
        /// Nummer des Kartenlesers, da CT-Api mehre Kartenleser verwalten kann
        /// </summary>
        public int CTN
        {
            get { return _CTN; }
            set { _CTN = value; }
        }

        /// <summary>
        /// Kommunikationsport auf dem der Kartenleser für Windows aufgspielt ist
        /// </summary>
        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        /// <summary>
        /// Name, der den Parater-String zusammenfasst ("profile")
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        ///   Gibt die aktuelle Konfiguration als Konfigurationsstring zurück oder legt die aktuelle Konfiguration anhand der
        ///   übergebenen config string fest ("Name;Port;CTN;CTAPI;Beep", beispielsweise "Standard;1;0;|AppDirectory|\CTORG32.dll@CTDEORGT1_init@CTDEORGT1_data@CTDEORGT1_close;True".
        ///   Beep kann "False" oder "True" sein.
        /// </summary>
        public string Settings
        {
            get
            {
                // Writes the fields in the same order the setter reads them. Beep comes out as
                // "True" or "False", which Convert.ToBoolean reads back. The defaults give
                // "Standard;1;0;|AppDirectory|\CTORG32.dll@...;True".
                return string.Format("{0};{1};{2};{3};{4}", _Name, _Port, _CTN, _CTAPI, _Beep);
            }
            set
            {
                try
                {
                    // Splits on ';' with no escaping, so a CTAPI value containing ';' would end up
                    // in the following fields.
                    string[] configParams = value.Split(new char[] { ';' });
                    if (configParams.Length == 0 || (configParams.Length != 1 && configParams.Length > 6))
                        throw new ArgumentNullException("configString");
                    // Name is always taken, even when empty. Later parts are optional: a missing
                    // or empty part keeps the current value, so "Praxis" alone only renames the
                    // profile.
                    Name = configParams[0];
                    if (configParams.Length >= 2 && !string.IsNullOrEmpty(configParams[1]))
                        _Port = Convert.ToInt32(configParams[1]);
                    if (configParams.Length >= 3 && !string.IsNullOrEmpty(configParams[2]))
                        _CTN = Convert.ToInt32(configParams[2]);
                    if (configParams.Length >= 4 && !string.IsNullOrEmpty(configParams[3]))
                       _CTAPI = configParams[3];
                    if (configParams.Length >= 5 && !string.IsNullOrEmpty(configParams[4]))
                        _Beep = Convert.ToBoolean(configParams[4]);
                }
                catch (Exception ex)
                {
                    // Logs the parse error, then rethrows so the caller still gets the original
                    // exception and stack.
                    Trace.WriteLine("Fehler beim Parsen der CT-Api-Settings: " + ex.ToString());
                    throw;
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
