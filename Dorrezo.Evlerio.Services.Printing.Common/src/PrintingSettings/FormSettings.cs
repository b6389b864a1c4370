using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Speichert Einstellungen zu einer bestimmten Druckoperation.
    /// </summary>
    public class FormSettings
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the FormSettings class.
        /// </summary>
        public FormSettings()
        {
            PrintBackGround = false;
            PrintStamp = true;
            PrintWithoutPracticeDocument = false;
            PrintAsBlankoFormular = false;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Drucke Formular inkl. Hintergrund.
        /// </summary>
        [XmlElement(ElementName = "PrintBackGround")]
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "generiert")]
        public bool PrintBackGround { get; set; }

        /// <summary>
        /// Drucke Praxisstempel.
        /// </summary>
        [XmlElement(ElementName = "PrintStamp")]
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "generiert")]
        public bool PrintStamp { get; set; }

        /// <summary>
        /// Eigenschaft zeigt, ob beim Drucken von Formularen Drucker, bzw. Schacht,
        /// eine Druckervorlage(z.B. Praxisdaten) nicht mitdrucken soll.
        /// </summary>
        [XmlElement(ElementName = "PrintWithoutPracticeDocument")]
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "generiert")]
        public bool PrintWithoutPracticeDocument { get; set; }

        /// <summary>
        /// Drucke das Formular als Blankoformular ohne Vordrucke.
        /// </summary>
        [XmlElement(ElementName = "PrintAsBlankoFormular")]
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "generiert")]
        public bool PrintAsBlankoFormular { get; set; }

        #endregion
    }
}
