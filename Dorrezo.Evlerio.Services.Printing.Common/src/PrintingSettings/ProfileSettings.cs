using System;
using System.Drawing.Printing;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    /// <summary>
    /// Diese Klasse beinhalet alle druckerspezifischen Einstellungen für
    /// einen definierten Drucker.
    /// </summary>
    [Serializable]
    [XmlType("ProfileSettings")]
    public class ProfileSettings
    {
        #region Fields (3)

        private PrinterSettings _ProfilePrinterSettings;
        private PageSettings _ProfilePageSettings;
        private FormMargins _FormMargins;

        #endregion Fields

        #region Constructors (1) 
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileSettings"/> class.
        /// </summary>
        public ProfileSettings()
        {
            FormSettings = new FormSettings();
        }
        #endregion Constructors

        #region Properties (4) 
        /// <summary>
        /// Gets or sets the profile printer settings.
        /// </summary>
        /// <value>The profile printer settings.</value>
        [XmlElement("ProfilePrinterSettings")]
        public PrinterSettings ProfilePrinterSettings
        {
            get { return _ProfilePrinterSettings; }
            set { _ProfilePrinterSettings = value; }
        }

        /// <summary>
        /// Seiteneinstellungen.
        /// </summary>
        [XmlElement("ProfilePageSettings")]
        public PageSettings ProfilePageSettings
        {
            get { return _ProfilePageSettings; }
            set { _ProfilePageSettings = value; }
        }

        /// <summary>
        /// Formularränder.
        /// </summary>
        [XmlElement("FormularMargins")]
        public FormMargins FormularMargins
        {
            get
            {
                if (_FormMargins == null)
                {
                    _FormMargins = new FormMargins();
                }

                return _FormMargins;
            }
            set { _FormMargins = value; }
        }

        /// <summary>
        /// Formulareinstellungen.
        /// </summary>
        [XmlElement("FormSettings")]
        public FormSettings FormSettings { get; set; }

        #endregion Properties 
    }
}
