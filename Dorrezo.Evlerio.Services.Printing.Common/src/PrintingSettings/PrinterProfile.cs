/*
 * Holds one printer configuration: printer and paper bin, print offsets, page format, orientation,
 * printer type, cost center and database key, each in a private field behind a settable property.
 * Static Text methods turn the PrinterType, PageSize and Orientation enums into German display
 * labels. The instance Get methods map exactly those labels back and fall back to Undefined for
 * any other text, so both sides of each pair must be kept in step. ToString prefers the profile
 * name. Clone builds its copy through ContainerTools' XML serialize and deserialize calls.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    /// <summary>
    /// Einstellungen für einen Drucker.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
    public class PrinterProfile : ICloneable
    {
        #region Fields (20) 

        private string _PrinterName;       
        private string _PaperBin;
        private short _PaperBinNumber;        
        /// <summary>
        /// _XMargin and _YMargin back LeftMargin and TopMargin, and _XFormularMargin and
        /// _YFormularMargin back LeftFormularMargin and TopFormularMargin.
        /// </summary>
        private int _XMargin;
        private int _YMargin;
        private int _XFormularMargin;
        private int _YFormularMargin;
        private long _ID;
        /// <summary>
        /// Despite its name, this field backs the ClientName property.
        /// </summary>
        private string _ClientID;
        private string _PrinterProfileName;

        private long _CostCenterId;

        /// <summary>
        /// False until a caller sets it; nothing in this class computes or checks validity.
        /// </summary>
        private bool _IsValidPrinterProfile;
        private StandardPrinterType _StandardPrinter;

        private PrinterType _PrinterType;
        private PageSize _PageSize;
        private Orientation _Orientation;

        /// <summary>
        /// Explicitly false, which is also the bool default, so a new profile starts active.
        /// </summary>
        private bool _Deactivated = false;

        #endregion Fields 

        #region Properties (20) 
        /// <summary>
        /// Costcenter bzw. Behandlungsvertag.
        /// </summary>
        public long CostCenterId
        {
            get { return _CostCenterId; }
            set { _CostCenterId = value; }
        }

        /// <summary>
        /// Clientbezug.
        /// </summary>
        public string ClientName
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        /// <summary>
        /// Primärer Schlüssel auf Datenbank.
        /// </summary>
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Indiziert, ob eine Druckerprofil neu ist und in der Datenbank
        /// noch nicht gespeichert ist.
        /// </summary>
        public bool IsNew
        {
            // True for any ID of zero or below, so a freshly constructed profile (ID 0) counts as
            // new until an ID is assigned.
            get { return _ID <= 0; }
        }

        /// <summary>
        /// Name des Druckers.
        /// </summary>
        public string PrinterName
        {
            get { return _PrinterName; }
            set { _PrinterName = value; }
        }

        /// <summary>
        /// Auswahl des Paperschachtes.
        /// </summary>
        public string PaperBin
        {
            get { return _PaperBin; }
            set { _PaperBin = value; }
        }

        /// <summary>
        /// Paperbin number.
        /// </summary>
        public short PaperBinNumber
        {
            get { return _PaperBinNumber; }
            set { _PaperBinNumber = value; }
        }

        /// <summary>
        /// Links-Versatz in 1/100 mm beim Drucken.
        /// </summary>
        public int LeftMargin
        {
            get { return _XMargin; }
            set { _XMargin = value; }
        }

        /// <summary>
        /// Oben-Versatz in 1/100 mm beim Drucken.
        /// </summary>
        public int TopMargin
        {
            get { return _YMargin; }
            set { _YMargin = value; }
        }

        /// <summary>
        /// Links-Versatz in 1/100 mm beim Drucken der Formulare.
        /// </summary>
        public int LeftFormularMargin
        {
            get { return _XFormularMargin; }
            set { _XFormularMargin = value; }
        }

        /// <summary>
        /// Oben-Versatz in 1/100 mm beim Drucken der Formulare.
        /// </summary>
        public int TopFormularMargin
        {
            get { return _YFormularMargin; }
            set { _YFormularMargin = value; }
        }

        /// <summary>
        /// Sprechender Name für Druckerprofil.
        /// </summary>
        public string PrinterProfileName
        {
            get { return _PrinterProfileName; }
            set { _PrinterProfileName = value; }
        }

        /// <summary>
        /// Gibt die Identifikation eines Standarddruckers an.
        /// </summary>
        public StandardPrinterType StandardPrinter
        {
            get { return _StandardPrinter; }
            set { _StandardPrinter = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is valid printer profile.
        /// </summary>
        /// <value><c>true</c> if this instance is valid printer profile; otherwise, <c>false</c>.</value>
        public bool IsValidPrinterProfile
        {
            get { return _IsValidPrinterProfile; }
            set { _IsValidPrinterProfile = value; }
        }

        /// <summary>
        /// PrinterTypeText and GetPrinterType convert this value to and from its display label.
        /// </summary>
        public PrinterType PrinterType
        {
            get { return _PrinterType; }
            set { _PrinterType = value; }
        }


        /// <summary>
        /// PageSizeText and GetPageSize convert this value to and from its display label.
        /// </summary>
        public PageSize PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value; }
        }
        /// <summary>
        /// OrientationText and GetOrientation convert this value to and from its display label.
        /// </summary>
        public Orientation Orientation
        {
            get { return _Orientation; }
            set { _Orientation = value; }
        }

        public bool Deactivated
        {
            get { return _Deactivated; }
            set { _Deactivated = value; }
        }

        #endregion Properties 

        #region Methods (6) 

        /// <summary>
        /// Each known PrinterType gets the label that GetPrinterType accepts back. Undefined and
        /// any other value give "nicht definiert", which GetPrinterType sends to its default branch
        /// and so returns Undefined.
        /// </summary>
        public static string PrinterTypeText(PrinterType pt)
        {
            string sReturn = string.Empty;
            switch (pt)
            {
                case PrinterType.BlancoPrinter:
                    sReturn = "Blankoformular";
                    break;
                case PrinterType.HIFPrePrintPrinter:
                    sReturn = "Kassenvordruck";
                    break;
                case PrinterType.FullPrintPrinter:
                    sReturn = "Volldruck";
                    break;
                case PrinterType.NormalPrinter:
                    sReturn = "Normaldrucker";
                    break;
                default:
                    sReturn = "nicht definiert";
                    break;
            }

            return sReturn;
        }

        /// <summary>
        /// PageSize.Automatic is labelled "Automatisch", the exact text GetPageSize expects. Adding
        /// a page size needs a case here and in GetPageSize, or the round trip ends in Undefined.
        /// </summary>
        public static string PageSizeText(PageSize ps)
        {
            string sReturn = string.Empty;
            switch (ps)
            {
                case PageSize.A4:
                    sReturn = "A4";
                    break;
                case PageSize.A5:
                    sReturn = "A5";
                    break;
                case PageSize.A6:
                    sReturn = "A6";
                    break;
                case PageSize.C6:
                    sReturn = "C6";
                    break;
                case PageSize.DL:
                    sReturn = "DL";
                    break;
                case PageSize.Automatic:
                    sReturn = "Automatisch";
                    break;
                default:
                    sReturn = "nicht definiert";
                    break;
            }

            return sReturn;
        }

        /// <summary>
        /// Only Portrait and Landscape have labels; every other value, Undefined included, gives
        /// "nicht definiert".
        /// </summary>
        public static string OrientationText(Orientation o)
        {
            string sReturn = string.Empty;
            switch (o)
            {
                case Orientation.Portrait:
                    sReturn = "Hochformat";
                    break;
                case Orientation.Landscape:
                    sReturn = "Querformat";
                    break;
                default:
                    sReturn = "nicht definiert";
                    break;
            }

            return sReturn;
        }

        /// <summary>
        /// Reads no instance state. Matching is exact and case-sensitive, so "volldruck", a label
        /// with spaces around it, or null all yield Undefined.
        /// </summary>
        public PrinterType GetPrinterType(string value)
        {
            PrinterType pt = PrinterType.Undefined;
            switch (value)
            {
                case "Blankoformular":
                    pt = PrinterType.BlancoPrinter;
                    break;
                case "Kassenvordruck":
                    pt = PrinterType.HIFPrePrintPrinter;
                    break;
                case "Volldruck":
                    pt = PrinterType.FullPrintPrinter;
                    break;
                case "Normaldrucker":
                    pt = PrinterType.NormalPrinter;
                    break;
                default:
                    pt = PrinterType.Undefined;
                    break;
            }

            return pt;
        }

        /// <summary>
        /// Same exact matching as GetPrinterType: "A4" gives PageSize.A4, while "a4" or "A4 " gives
        /// Undefined.
        /// </summary>
        public PageSize GetPageSize(string value)
        {
            PageSize ps = PageSize.Undefined;
            switch (value)
            {
                case "A4":
                    ps = PageSize.A4;
                    break;
                case "A5":
                    ps = PageSize.A5;
                    break;
                case "A6":
                    ps = PageSize.A6;
                    break;
                case "C6":
                    ps = PageSize.C6;
                    break;
                case "DL":
                    ps = PageSize.DL;
                    break;
                case "Automatisch":
                    ps = PageSize.Automatic;
                    break;
                default:
                    ps = PageSize.Undefined;
                    break;
            }

            return ps;
        }

        public Orientation GetOrientation(string value)
        {
            // This start value never survives. Every path assigns o, and the default branch sets
            // Undefined, so unknown text such as "portrait" gives Undefined, not Portrait.
            Orientation o = Orientation.Portrait;
            switch (value)
            {
                case "Hochformat":
                    o = Orientation.Portrait;
                    break;
                case "Querformat":
                    o = Orientation.Landscape;
                    break;
                default:
                    o = Orientation.Undefined;
                    break;
            }

            return o;
        }

        /// <summary>
        /// getter for the <see cref="PrinterProfileName"/> string if not null or else for 
        /// PrinterName + PaperBin.
        /// </summary>
        /// <returns>the PrinterProfileName or PrinterName + PaperBin</returns>
        public override string ToString()
        {
            // A null or empty PrinterProfileName falls back to "PrinterName-PaperBin", so printer
            // "P1" with bin "Tray2" gives "P1-Tray2". Null parts format as empty, and a profile
            // with neither name nor bin shows "-".
            return String.IsNullOrEmpty(PrinterProfileName) ? string.Format("{0}-{1}", PrinterName, PaperBin) : PrinterProfileName;
        }

        /// <summary>
        /// Clones a printer profile
        /// </summary>
        /// <returns>the cloned PrinterProfile</returns>
        public object Clone()
        {
            // Feeds this profile's XML from ContainerTools.SerializeObjectToXml into
            // DeserializeObjectFromXml as a PrinterProfile, so the copy holds whatever that round
            // trip reproduces. Unlike FormProfile.Clone, this method does not reset ID itself.
            // Callers must cast the returned object.
            return ContainerTools.DeserializeObjectFromXml(ContainerTools.SerializeObjectToXml(this), typeof(PrinterProfile));
        }

        #endregion Methods   
    }
}
