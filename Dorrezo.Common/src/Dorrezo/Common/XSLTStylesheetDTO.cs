namespace Dorrezo.Common
{
    /// <summary>
    /// Die Datenstruktur enthält einen XSLT-Stylesheet als Build-Ressource
    /// und eine für den Anwender anzeigbare Zeichenkette.
    /// </summary>
    public class XSLTStylesheetDTO
    {
        /// <summary>
        /// XSLT-Style sheet
        /// </summary>
        public byte[] StylesheetContent
        {
            get;
            set;
        }

        /// <summary>
        /// Dateiname des Stylesheets um es im Einsatzgebiet leichter
        /// zu identifizieren.
        /// </summary>
        public string StylesheetFilename
        {
            get;
            set;
        }

        /// <summary>
        /// Anzeige-Bezeichnung
        /// </summary>
        public string Displayname
        {
            get;
            set;
        }

        /// <summary>
        /// Convenience Methode zur besseren GUI-Anzeige
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(Displayname))
            {
                if (string.IsNullOrEmpty(StylesheetFilename))
                {
                    return "XSLT-Stylesheet";
                }
                else
                {
                    return StylesheetFilename;
                }
            }
            else
            {
                return Displayname;
            }
        }
    }
}
