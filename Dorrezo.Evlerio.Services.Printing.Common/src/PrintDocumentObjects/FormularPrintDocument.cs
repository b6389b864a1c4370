using System.Drawing.Printing;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects
{
    using System.ComponentModel;
    using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

    /// <summary>
    /// Druckobjekt, welches an den Drucker geschickt wird.
    /// </summary>
    [ToolboxItem(false)]
    public class FormularPrintDocument : PrintDocument
    {
        #region Properties (3) 

        /// <summary>
        /// Gets or sets the formular profile margins.
        /// </summary>
        /// <value>The formular profile margins.</value>
        public FormMargins FormularProfileMargins { get; set; }

        /// <summary>
        /// Gets or sets the formular profile settings.
        /// </summary>
        /// <value>The formular profile settings.</value>
        public FormSettings FormularProfileSettings { get; set; }

        /// <summary>
        /// Bestimmt, ob provider seitig ein Versatz des Druckbereichs entsprechend des Standardversat der ICF-Controls berücksichtigt werden soll.
        /// Gilt nur für ICF-Formulare.
        /// </summary>
        public bool ApplyICFPrintOffset;
        #endregion Properties 

        public bool PrintAsBlankoFormular;
    }
}
