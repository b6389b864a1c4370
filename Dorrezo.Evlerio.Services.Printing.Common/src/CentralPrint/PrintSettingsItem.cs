/*
 * Stores a printer setup for one organisation, document type and document version by wrapping a
 * System.Drawing.Printing.PrinterSettings object. The printer properties read and write straight
 * through to that object, mostly via its DefaultPageSettings, so the wrapper keeps no separate
 * copies of them. The Serialized properties turn margins, paper size and paper source into strings
 * and back through ContainerTools, and Clone copies the whole item by the same kind of round trip.
 * Each property in the printer region except PrinterSettings itself dereferences _PrinterSettings,
 * so that field must not be null.
 */
using System;
using System.Drawing.Printing;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
{
    public class PrintSettingsItem : ICloneable
    {
        private const float _CM_PER_INCH = 2.54f;

        private long _ID;
        private long _OrganisationID;
        private string _DocumentType;
        private string _DocumentVersion;
        private PrinterSettings _PrinterSettings;
        private bool _PrintPageBachground;
        private bool _PrintStamp;
        private bool _PrintDate;
        private int _DeviationLeftCorner;
        private int _DeviationUpCorner;

        /// <summary>
        /// Converts millimetres to hundredths of an inch, the unit System.Drawing printing uses for
        /// margins and paper sizes. It divides by 10 for centimetres and by 2.54 for inches,
        /// multiplies by 100, then truncates. Example: 25.4 mm gives 100, and 10 mm gives 39.37,
        /// truncated to 39.
        /// </summary>
        private static int GetHundredthsOfInchFromMM(Single mm)
        {
            // Umrechnung mm -> 1/100 Zoll
            return (int)((mm / 10 / _CM_PER_INCH) * 100);
        }

        #region Public properties

        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public long OrganisationID
        {
            get { return _OrganisationID; }
            set { _OrganisationID = value; }
        }

        public string DocumentVersion
        {
            get { return _DocumentVersion; }
            set { _DocumentVersion = value; }
        }

        public string DocumentType
        {
            get { return _DocumentType; }
            set { _DocumentType = value; }
        }

        [XmlElement("PrintBackgroundImage")]
        public bool PrintBackgroundImage
        {
            get { return _PrintPageBachground; }
            set { _PrintPageBachground = value; }
        }


        [XmlElement("PrintStamp")]
        public bool PrintStamp
        {
            get { return _PrintStamp; }
            set { _PrintStamp = value; }
        }


        [XmlElement("PrintDate")]
        public bool PrintDate
        {
            get { return _PrintDate; }
            set { _PrintDate = value; }
        }

        [XmlElement("DeviationLeftCorner")]
        public int DeviationLeftCorner
        {
            get { return _DeviationLeftCorner; }
            set { _DeviationLeftCorner = value; }
        }

        [XmlElement("DeviationUpCorner")]
        public int DeviationUpCorner
        {
            get { return _DeviationUpCorner; }
            set { _DeviationUpCorner = value; }
        }

        #endregion

        #region Implementation of PrinterSettings

        [XmlElement("Margins")]
        public Margins Margins
        {
            get { return _PrinterSettings.DefaultPageSettings.Margins; }
            set { _PrinterSettings.DefaultPageSettings.Margins = value; }
        }

        [XmlIgnore]
        public string SerializedMargins
        {
            // Null margins produce the literal marker "<empty />" rather than null, unlike the
            // paper size and paper source getters below, which return null.
            get
            {
                if (_PrinterSettings.DefaultPageSettings.Margins == null)
                {
                    return "<empty />";
                }
                return ContainerTools.SerializeObjectToXml(Margins);
            }

            // Unlike SerializedPaperSize, this setter has no null or empty check; the string goes
            // straight to DeserializeObjectFromXml, and its result replaces the margins.
            set { Margins = (Margins)ContainerTools.DeserializeObjectFromXml(value, typeof(Margins)); }
        }

        [XmlElement("PrinterName")]
        public string PrinterName
        {
            get { return _PrinterSettings.PrinterName; }
            set { _PrinterSettings.PrinterName = value; }
        }

        [XmlElement("LandscapeOrientation")]
        public bool LandscapeOrientation
        {
            get { return _PrinterSettings.DefaultPageSettings.Landscape; }
            set { _PrinterSettings.DefaultPageSettings.Landscape = value; }
        }

        [XmlElement("PaperSize")]
        public PaperSize PaperSize
        {
            get { return _PrinterSettings.DefaultPageSettings.PaperSize; }
            set { _PrinterSettings.DefaultPageSettings.PaperSize = value; }
        }

        [XmlIgnore]
        public string SerializedPaperSize
        {
            get
            {
                if (PaperSize == null)
                {
                    return null;
                }
                return ContainerTools.SerializeObjectToXml(PaperSize);
            }

            set
            {
                // A null or empty string leaves the current paper size unchanged, so writing back
                // the null that the getter returns for a missing size does nothing.
                if(string.IsNullOrEmpty(value))
                    return;

                PaperSize = (PaperSize)ContainerTools.DeserializeObjectFromXml(value, typeof(PaperSize));
            }
        }

        [XmlElement("PaperSource")]
        public PaperSource PaperSource
        {
            get { return _PrinterSettings.DefaultPageSettings.PaperSource; }
            set { _PrinterSettings.DefaultPageSettings.PaperSource = value; }
        }

        [XmlIgnore]
        public string SerializedPaperSource
        {
            get
            {
                if (PaperSource == null)
                {
                    return null;
                }
                return ContainerTools.SerializeObjectToXml(PaperSource);
            }

            set { PaperSource = (PaperSource)ContainerTools.DeserializeObjectFromXml(value, typeof(PaperSource)); }
        }

        [XmlElement("Copies")]
        public short Copies
        {
            // Copy count and print range are reached through the page settings' own
            // PrinterSettings reference rather than through _PrinterSettings directly; the type is
            // short to match PrinterSettings.Copies.
            get { return _PrinterSettings.DefaultPageSettings.PrinterSettings.Copies; }
            set { _PrinterSettings.DefaultPageSettings.PrinterSettings.Copies = value; }
        }

        [XmlElement("PrintRange")]
        public PrintRange PrintRange
        {
            get { return _PrinterSettings.DefaultPageSettings.PrinterSettings.PrintRange; }
            set { _PrinterSettings.DefaultPageSettings.PrinterSettings.PrintRange = value; }
        }

        /// <summary>
        /// Read-only: the wrapped object can be supplied only through the four-argument
        /// constructor, and changes made to it show up in every wrapper property.
        /// </summary>
        public PrinterSettings PrinterSettings
        {
            get { return _PrinterSettings; }
        }

        #endregion

        #region Konstruktor/Destruktor
        public PrintSettingsItem()
        {
            // Creating a PrinterSettings here gives the wrapper properties an object to act on
            // even when no printer setup is passed in.
            _PrinterSettings = new PrinterSettings();
        }

        public PrintSettingsItem(long organisationID, string documentType, string documentVersion)
            : this()
        {
            _OrganisationID = organisationID;
            _DocumentType = documentType;
            _DocumentVersion = documentVersion;
        }

        /// <summary>
        /// Runs the whole constructor chain, so a default PrinterSettings is created and then
        /// replaced by the argument; passing null leaves the wrapper properties with nothing to
        /// dereference.
        /// </summary>
        public PrintSettingsItem(long organisationID, string documentType, string documentVersion, PrinterSettings printerSettings)
            : this(organisationID, documentType, documentVersion)
        {
            _PrinterSettings = printerSettings;
        }

        #endregion

        public object Clone()
        {
            // Copies by serializing this item to XML and deserializing it as a new
            // PrintSettingsItem, so the copy holds only what that round trip writes and reads
            // back, not a member-by-member copy.
            return ContainerTools.DeserializeObjectFromXml(ContainerTools.SerializeObjectToXml(this), typeof(PrintSettingsItem));
        }
    }
}
