using System;
using System.Collections.Generic;
using Dorrezo.Common.Util;
using System.Linq;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// Constants
    /// </summary>
    public sealed class Constants
    {
        #region Constructor

        //! Because this class is sealed and holds only constants, a private constructor is added, to prevent the C# compiler from generating a default public constructor
        private Constants()
        {
        }
        #endregion

        #region Constants

        //! Application title. Used for window titles and everywhere else where the program must identify itself.
        public const string ApplicationTitle_P4M = "Praxis4More";

        /// <summary>
        /// Title for the demo build, shown where the full product title would otherwise appear.
        /// </summary>
        public const string ApplicationTitle_DEMO = "Praxis4More - Demoversion";
        
        /// <summary>
        /// Short title for the PCD variant, kept apart from the Praxis4More family of titles.
        /// </summary>
        public const string ApplicationTitle_PCD  = "PCD";
        //! Application title for QM. Used for window titles and everywhere else where the program must identify itself.
        public const string ApplicationTitle_RU = "Praxis4More";

        /// <summary>
        /// Application title for WELDELOR
        /// </summary>
        public const string ApplicationTitle_HP = "Praxis4More HZV";

        /// <summary>
        /// Application title for AVWG
        /// </summary>
        public const string ApplicationTitle_PNP = "Praxis4More PNP";

        /// <summary>
        /// Application title for IV/BV
        /// </summary>
        public const string ApplicationTitle_IV = "Praxis4More IV/BV";


        //! Internal application title, used for system calls (as opposed to titles for user interface display)
        public const string ApplicationTitleInternal = "SOLVOROPraxis4More";

        /// <summary>
        /// The year range and vendor name here are shown to users, so changing them changes every
        /// screen that reads this value.
        /// </summary>
        public const string ApplicationCopyright = "© 2011-2020 Example Vendor Inc";

        //! Registration number for CIS
        public const string RegistrationNumber = "Y/1/2607/36/346";

        // for KVAB
        public const string RegistrationNumberKVAB = "Y/12/1409/36/346";
        /// <summary>
        /// This number is used in place of the regular registration number for recertification
        /// runs; it is not meant for production use.
        /// </summary>
        public const string RegistrationNumberDummyForRecertification = "Y/1/9712/36/000";//fachtest bypass

        /// <summary>
        /// Registration number used on blank form printouts.
        /// </summary>
        public const string RegistrationNumberForBlankoFormular = "Y/9/2401/36/346";

        //! Registration number for HMV's
        public const string RegistrationNumberForHMV = "Y/495/2401/36/346";
        /// <summary>
        /// Each of these numbers belongs to one certified feature, so a feature must print its own
        /// number and never borrow the general one.
        /// </summary>
        public const string RegistrationNumberForeArztBrief = "Y/63/2105/38/346";
        public const string RegistrationNumberFor_eZALVINIA = "Y/167/1911/38/346";
        public const string RegistrationNumberFor_eRP = "Y/410/2110/36/346";
        public const string RegistrationNumberFor_ZALVINIA = "Y/171/2602/36/346";
        public const string RegistrationNumberForKRW = "Y/168/2207/36/346";

        //! Organisation data of the software vendor
        public const string Organisation = "Example Vendor Inc";
        /// <summary>
        /// The vendor's address and contact fields below are meant to be used together as one
        /// organisation record.
        /// </summary>
        public const string Organisation_Plz = "12345";
        public const string Organisation_City = "Musterstadt";
        public const string Organisation_Street = "Musterstraße 1";
        public const string Organisation_Phone = "01234 - 5678 0";
        public const string Organisation_LastName = "Mustermann";
        public const string Organisation_PreName = "Max";
        /// <summary>
        /// A placeholder system OID that pairs with the zero party ID below.
        /// </summary>
        public const string Organisation_SystemOid = "00000000-0000-0000-0000-000000000000";
        /// <summary>
        /// Zero is the party ID used for the system party.
        /// </summary>
        public const int PropertySystemPartyID = 0;

        public const string CompanyName = "Example Vendor";
        /// <summary>
        /// The folder name is also used to build CommonDataFolder below, so renaming it moves where
        /// the common data is stored.
        /// </summary>
        public const string LocalDataFolderName = "VFA";

        /// <summary>
        /// Static readonly values are set once when the class loads; an exception here surfaces as
        /// a TypeInitializationException on first use of Constants.
        /// </summary>
        public static readonly string ApplicationVersionFullInternal = InternalVersionUtility.GetClientVersion();

        public static readonly string ApplicationVersionInternal
            = ApplicationVersionFullInternal.Remove(ApplicationVersionFullInternal.LastIndexOf("."), 
            ApplicationVersionFullInternal.Length - ApplicationVersionFullInternal.LastIndexOf("."));

        /// <summary>
        /// Declared after the fields that recompute the same index; static fields initialise in
        /// textual order, so any field placed above this one would still see it as zero.
        /// </summary>
        private static int _LastDot = ApplicationVersionFullInternal.LastIndexOf(".");
        public static readonly string ApplicationBuildNumber = ApplicationVersionFullInternal.Substring(ApplicationVersionFullInternal.Substring(0, 
            _LastDot - 1).LastIndexOf(".") + 1);

        //! Contact Information for customer support
        public static readonly string PublicWebSiteUrl = "www.vendor.example";
        /// <summary>
        /// These are static readonly fields rather than const, so callers read them at run time and
        /// are not compiled with copies of the value.
        /// </summary>
        public static readonly string PublicSupportEmail = "support@vendor.example";
        public static readonly string PublicSupportEmail_WELDELOR = "support@vendor.example";
        public static readonly string PublicSupportEmail_RU = "support@vendor.example";
        //! Contact Information for customer support (Hotline)
        public static readonly string HolineNo_P4M = "01234-56 78 90";
        /// <summary>
        /// Hotline number for the HA variant, held apart from the P4M number so the two can differ.
        /// </summary>
        public static readonly string HolineNo_HA = "01234-56 78 90";

        /// <summary>
        /// Hotline number for the RU variant, in international format.
        /// </summary>
        public static readonly string HolineNo_RU = "+7 000 000 0000";


        //! The physical location of common application data
        public static readonly string CommonDataFolder = string.Format("\\{0}\\{1}\\", "Example Vendor",
        LocalDataFolderName);
        //! Name of the file used to store data common to all user profiles
        public const string CommonDataFileName = "AppProperties.xml";

        //! Working path for books underneath which temporary values- server address etc are maintened (above the hierarchy)
        public const string PropertyTemporarySystemPath = "System/Temp/";
        //! Identfier for a setting to be used when the next login name
        public const string PropertyLoginUsername = PropertyTemporarySystemPath + "LoginUserName";
        //! Identfier for a setting to be used when the next login password
        public const string PropertyLoginPassword = PropertyTemporarySystemPath + "LoginPassword";
        //!  Identifier for a setting used to store the time before the long operation time during login and other longer ops
        public const string PropertyLongOperationTimeout = PropertyTemporarySystemPath + "LongOperationTimeout";
        //! Default timeout for long operations
        public const int PropertyLongOperationTimeoutDefault = 50;

        //! Identfier for a setting used to store the property server address
        public const string PropertyServerAddress = @"System/Server/Address";
        //! Default property server address
        public const string PropertyServerAddressDefault = "127.0.0.1";

        //! Identfier for a setting used to store the property server port no
        public const string PropertyServerPort = @"System/Server/PortNo";
        //! Default property server port no
        public const string PropertyServerPortDefault = "7810";

        // Identfier for a setting used to store the property server connection timeout
        public const string PropertyServerTimeout = @"System/Server/Timeout";
        //! Default property server connection timeout
        public const string PropertyServerTimeoutDefault = "240";
        //! Min
        public const int PropertyServerTimeoutMin = 1;
        //! Max
        public const int PropertyServerTimeoutMax = 255;

        //! Indicates whether or not to deliberately search for a server 
        public const string PropertyServerAutoDiscovery = @"System/Server/AutoDiscovery";
        //! Port to use when searching for the server
        public const string PropertyServerAutoDiscoveryPort = @"System/Server/AutoDiscoveryPort";

        //! Identifies whether or not to use a proxy server
        public const string PropertyProxyServerUsage = @"System/Server/ProxyServerUsage";

        //! Identifier for other HTTP proxy server address
        public const string PropertyHttpProxyAddress = @"System/Server/HTTPProxyServer";
        //! Identifier for other HTTP proxy server port number
        public const string PropertyHttpProxyPort = @"System/Server/HTTPProxyServerPort";
        //! Identifier for other HTTPS proxy server address
        public const string PropertyHttpSProxyAddress = @"System/Server/HTTPSProxyServer";
        //! Identifier for other HTTPS proxy server port number
        public const string PropertyHttpSProxyPort = @"System/Server/HTTPSProxyServerPort";


        //! Layout window style of the main window
        public const string PropertyWindowLayout = "/Appearance/Layout";
        //! Identifier for the appearance of the main window (MDI/Tabbed)
        public const string PropertyWindowAppearance = "/Appearance/WindowAppearance";
        //! Identifier for the tabbed layout indication for compressed tabs feature
        public const string PropertyShowCompressedTabd = "/Appearance/ShowCompressedTabs";

        //! Possible value for main window layout attribute to display in tabbed mode
        public const string WindowLayoutTabbed = "Tabbed";
        //! Possible value for main window layout attribute to display in MDI mode
        public const string WindowLayoutMdi = "MDI";

        //! Indicates whether full animation effects for the wait dialog should be used
        public const string PropertyAnimatedWaitDialog = "/Appearance/AnimatedWaitDialog";

        /// <summary>
        /// Setting for the messaging client (SMTP)
        /// </summary>
        public const string PropertyMessagingClient = "System/Messaging/Client";
        /// <summary>
        /// Possible value for messaging client. Email programm (Outlook/Outlook Express) is to be used 
        /// </summary>
        public const string MessagingClientMailto = "mailto";

        /// <summary>
        /// Setting for using SMTP prefix
        /// </summary>
        public const string PropertyUseMapiSmtpPrefix = "System/Messaging/UseMapiSmtpPrefix";

        //! Identifier for the saved presence of control over the main windows's restore bounds
        public const string PropertyMainWindowPlacementAvail = "/Appearance/MainWindow/PlacamentAvail";
        //! Identifier for the logical left coordinate for the main windows's restore bounds
        public const string PropertyMainWindowNormalLeft = "/Appearance/MainWindow/Left";
        //! Identifier for the logical top coordinate for the main windows's restore bounds
        public const string PropertyMainWindowNormalTop = "/Appearance/MainWindow/Top";
        //! Identifier for the logical right coordinate for the main windows's restore bounds
        public const string PropertyMainWindowNormalRight = "/Appearance/MainWindow/Right";
        //! Identifier for the logical bottom coordinate for the main windows's restore bounds
        public const string PropertyMainWindowNormalBottom = "/Appearance/MainWindow/Bottom";
        //! Identifier for the logical left coordinate for the main windows's minimized bounds
        public const string PropertyMainWindowMinPosX = "/Appearance/MainWindow/MinPosX";
        //! Identifier for the logical top coordinate for the main windows's minimized bounds
        public const string PropertyMainWindowMinPosY = "/Appearance/MainWindow/MinPosY";
        //! Identifier for the logical left coordinate for the main windows's maximized bounds
        public const string PropertyMainWindowMaxPosX = "/Appearance/MainWindow/MaxPosX";
        //! Identifier for the logical top coordinate for the main windows's maximized bounds
        public const string PropertyMainWindowMaxPosY = "/Appearance/MainWindow/MaxPosY";
        //! Identifier for the current show command for the main windows's initial showing
        public const string PropertyMainWindowShowCmd = "/Appearance/MainWindow/ShowCmd";
        //! Identifier for the current flags for the main windows's initial showing
        public const string PropertyMainWindowFlags = "/Appearance/MainWindow/Flags";

        //! Identifies the last remembered dialog rectangle for non-dialog forms
        public const string PropertyDialogSettings = "/Appearance/{0}/ComputerName/{1}/";
        //! left identifier for last remembered dialog rectangle for non-dialog forms
        public const string PropertyDialogSettingsLeft = "Left";
        //! top identifier for last remembered dialog rectangle for non-dialog forms
        public const string PropertyDialogSettingsTop = "Top";
        //! width identifier for last remembered dialog rectangle for non-dialog forms
        public const string PropertyDialogSettingsWidth = "Width";
        //! height identifier for last remembered dialog rectangle for non-dialog forms
        public const string PropertyDialogSettingsHeight = "Height";
        //! state identifier for last remembered dialog rectangle for non-dialog forms
        public const string PropertyDialogSettingsState = "State";

        //! Indicates if the app is to minimize on close or shut down
        public const string PropertyOnCloseMinimizeToSysTray = "/Appearance/MainWindow/OnCloseMinimizeToSysTray";
        //! Indicates if the user is to be asked the above question
        public const string PropertyAskOnClose = "/Appearance/MainWindow/AskOnClose";
        //! Indicates the address of the web help page
        public const string PropertyWebStartSite = "/Appearance/MainWindow/WebStartSite";

        /// <summary>
        /// Using new Client V2.1 collapsible view with tabbed document views
        /// </summary>
        public const string PropertyWorkstationShowTaskPaneView = "/Appearance/MainWindow/ShowTaskPaneView";

        /// <summary>
        /// Indicates whether workstation taskpane allows to be hidden/autohide or not.
        /// </summary>
        public const string PropertyWorkstationTaskPaneViewAllowHiding = "/Appearance/MainWindow/TaskPaneViewAllowHiding";

        //! Identifier for the printing subsystem, hosting document type specific settings
        public const string PropertyPathSystemPrinting = "/System/Printing/";

        //! Identifier for tool bar visibility
        public const string PropertyViewToolBar = "/Appearance/ViewToolBar";
        //! Identifier for status bar visibility
        public const string PropertyViewStatusBar = "/Appearance/ViewStatusBar";

        //! Identifier for the UI culture
        public const string PropertyUICulture = "/Appearance/UICulture";
        //! Identifier for the UI culture coding. Invariant for 'alternative' cultures, like Austria
        public const string PropertyUICultureIsoCode = "/Appearance/UICultureIsoCode";

        //! Identifier for the printer settings
        public const string PropertyPrinterSettings = "/Appearance/PrinterSettings";

        //! Identifier for page margins
        public const string PropertyPageMargins = "/Appearance/PageMargins";

        //! Identifier for the general system subsystem, hosting organization type specific settings
        public const string PropertyPathSystemGeneral = "System/General/";
        //! Identifier for the list of login entries - the dropdown in login
        public const string PropertyLoginUserList = @"LoginUserList";
        //! Identifier for indicating whether or not to show the last logged in user rather than the username list
        public const string PropertyShowLastLoggedInUser = @"ShowLastLoggedInUser";
        //! Identifier for the last logged in user name (for the show feature)
        public const string PropertyLastLoggedInUserName = @"LastLoggedInUserName";

        //! Identifier for whether or not to suppress the should a new VÄND-G instruction be stored into instruction stream
        public const string PropertySuppressVaendGMessage = @"SuppressVaenGMessage";

        //! Identifier for whether or not Pre-Load-Instructions should be verified for keyblock.
        public const string PropertyIgnorePreLoad = @"IgnorePreLoadInstruction";

        //! Identifier for the system settings subsystem, hosting processable type specific settings
        public const string PropertyPathSystemSettings = "System/Settings/";

        //! Identifier for whether or not offsets should be applied when printing forms
        public const string PropertyUseFormPrintOffsets = "UseFormPrintOffsets";

        //! Identifier for whether the system requires a KV-Form printer
        public const string PropertyMustHaveKVFormPrinter = "MustHaveKVFormPrinter";

        //! Identifier for whether the system prefers to be main area for its 
        //! procedures, instructions are to be passed via intermediary and ends up in a different area
        public const string PropertySwitchToOwnMSArea = "/Appearance/SwitchToOwnMSArea";

        //! Identifier for whether the system prefers to have the procedures added to the active area
        //! when double clicking a procedure in the pharmaceutical area.
        public const string PropertyDblClickAtcCodeAddsItem = "/Appearance/DblClickAtcCodeAddsItem";

        //! Layout constatnts

        /// <summary>
        /// Indeterminate
        /// </summary>
        public const string PropertyIndeterminateBulkColor = "/Appearance/IndeterminateBulkColor";
        /// <summary>
        /// DateOutOfRangeColor
        /// </summary>
        public const string PropertyDateOutOfRangeColor = "/Appearance/DateOutOfRangeColor";
        /// <summary>
        /// BroadcastableEventColor
        /// </summary>
        public const string PropertyBroadcastableEventColor = "/Appearance/BroadcastableEventColor";
        /// <summary>
        /// PerCmsEventColor
        /// </summary>
        public const string PropertyPerCmsEventColor = "/Appearance/PerCmsEventColor";
        /// <summary>
        /// BroadcastablePerCmsEventColor
        /// </summary>
        public const string PropertyBroadcastablePerCmsEventColor = "/Appearance/BroadcastablePerCmsEventColor";

        //! Identifier for UI values
        public const string PropertyUIValue = "/Appearance/UIValues/{1}/{2}";

        /// <summary>
        /// Identifier for values for the open bulk button (Standard)
        /// </summary>
        public const string PropertyToolbarItemOpenBulk = "/Appearance/Toolbar/OpenBulk";
        /// <summary>
        /// Identifier for values for the printing button (Standard)
        /// </summary>
        public const string PropertyToolbarItemPrint = "/Appearance/Toolbar/Print";
        /// <summary>
        /// Identifier for values for the printing preview button (Standard)
        /// </summary>
        public const string PropertyToolbarItemPrintPreview = "/Appearance/Toolbar/PrintPreview";
        /// <summary>
        /// Identifier for values for the send mail button (Standard)
        /// </summary>
        public const string PropertyToolbarItemSendMail = "/Appearance/Toolbar/SendMail";
        /// <summary>
        /// Identifier for values for the refresh button (Standard)
        /// </summary>
        public const string PropertyToolbarItemRefresh = "/Appearance/Toolbar/Refresh";
        /// <summary>
        /// Identifier for values for Web Started Page button (Standard)
        /// </summary>
        public const string PropertyToolbarItemStartPage = "/Appearance/Toolbar/StartPage";
        /// <summary>
        /// Identifier for values for Web Helpdesk page button (Standard)
        /// </summary>
        public const string PropertyToolbarItemHelpdesk = "/Appearance/Toolbar/Helpdesk";
        /// <summary>
        /// Identifier for values for the Web helptopics page button (Standard)
        /// </summary>
        public const string PropertyToolbarItemHelpTopics = "/Appearance/Toolbar/HelpTopics";
        /// <summary>
        /// Identifier for values for the Web WhatsNew page button (Standard)
        /// </summary>
        public const string PropertyToolbarItemWhatsNew = "/Appearance/Toolbar/WhatsNew";
        /// <summary>
        /// Identifier for values for the External data procedure list (Standard)
        /// </summary>
        public const string PropertyToolbarItemExtProcedureList = "/Appearance/Toolbar/ExtProcedureList";
        /// <summary>
        /// Identifier for values for the Options screen button (Standard)
        /// </summary>
        public const string PropertyToolbarItemOptions = "/Appearance/Toolbar/Options";
        /// <summary>
        /// Identifier for values for the Export data screen button (Standard)
        /// </summary>
        public const string PropertyToolbarItemExportData = "/Appearance/Toolbar/ExportData";
        /// <summary>
        /// Identifier for values for the last data export directory (Standard)
        /// </summary>
        public const string PropertyLastDataExportDirectory = "/Appearance/Toolbar/LastDataExportDirectory";

        /// <summary>
        /// Last Human Domain selection in New Procedure dialog box.
        /// </summary>
        public const string PropertyNewProcedureDialogHumanDomainValue = @"/Appearance/UIValues/NewProcLannetor/HumanDomain";
        /// <summary>
        /// Last Medicinal Product Number value in New Procedure dialog box.
        /// </summary>
        public const string PropertyNewProcedureDialogMedicinalProductNumber = @"/Appearance/UIValues/NewProcLannetor/MedicinalProductNumber";
        /// <summary>
        /// Last Pharmaceutical Form value in New Procedure dialog box.
        /// </summary>
        public const string PropertyNewProcedureDialogPharmaceuticalForm = @"/Appearance/UIValues/NewProcLannetor/PharmaceuticalForm";
        /// <summary>
        /// Last Procedure Type selection in New Procedure dialog box.
        /// </summary>
        public const string PropertyNewProcedureDialogProcedureType = @"/Appearance/UIValues/NewProcLannetor/ProcedureType";
        /// <summary>
        /// Last Sequence Number value in New Procedure dialog box.
        /// </summary>
        public const string PropertyNewProcedureDialogSeqNo = @"/Appearance/UIValues/NewProcLannetor/SeqNo";
        /// <summary>
        /// Last Revision Number value in New Procedure dialog box.
        /// </summary>
        public const string PropertyNewProcedureDialogRevisionNo = @"/Appearance/UIValues/NewProcLannetor/RevisionNo";

        /// <summary>
        /// Show or hide messages.
        /// </summary>
        public const string PropertySystemMessages = @"/System/Messages";
        /// <summary>
        /// Show or hide messages.
        /// </summary>
        public const string PropertySystemMessagesShowMessages = PropertySystemMessages + @"/ShowMessages";
        /// <summary>
        /// Show or hide messages.
        /// </summary>
        public const string PropertySystemMessagesUpdate = PropertySystemMessages + @"/Update";
        /// <summary>
        /// Show or hide messages.
        /// </summary>
        public const string PropertySystemMessagesDBBackUp = PropertySystemMessages + @"/DBBackup";
        #endregion

        /// <summary>
        /// Keys are effective dates in yyyyMMdd form and values are licence numbers; callers pick
        /// the entry whose date applies. These dictionaries are public, static and mutable, so any
        /// code can change them for the whole process.
        /// </summary>
        public static Dictionary<string, string> AVWG_LicenceNo = new Dictionary<string, string> {
            { "20221001", "Y/400/2210/36/346" },
            { "20260101", "Y/400/2602/35/346" }};
        /// <summary>
        /// Three effective dates, each with its own DiMus registration number; the entry in force
        /// is the latest date that is not in the future.
        /// </summary>
        public static Dictionary<string, string> RegistrationNumberForDiMus = new Dictionary<string, string> {
            { "20210901", "Y/80/2109/36/346" },
            { "20240901", "Y/80/2409/24/346" },
            { "20260901", "Y/80/2609/37/346" } };

        /// <summary>
        /// Holds a single entry, so the same licence number applies from its effective date onward.
        /// </summary>
        public static Dictionary<string, string> LDTLGLicenseNumber = new Dictionary<string, string> { { "20160101", "Y/31/1601/24/346" } };

        /// <summary>
        /// Same layout as LDTLGLicenseNumber, a single dated licence number.
        /// </summary>
        public static Dictionary<string, string> LDTLFLicenseNumber = new Dictionary<string, string> { { "20160101", "Y/32/1601/24/346" } };

        /// <summary>
        /// Two dated HKS licence numbers, in the same yyyyMMdd key layout as the dictionaries
        /// above.
        /// </summary>
        public static Dictionary<string, string> HKSLicenseNumber = new Dictionary<string, string> {
            { "20220101", "Y/53/2201/36/346" }, { "20250101", "Y/53/2501/36/346" }};

    }
}
