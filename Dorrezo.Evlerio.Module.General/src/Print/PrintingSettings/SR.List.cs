/*
 * Exposes each localized string of the printing settings area as a static property. Each property
 * looks up a resource key, using the ResourceManager and resourceCulture defined in the other part
 * of the partial SR class. No value is cached: every read calls GetString again, so a change to
 * SR.Culture applies on the next read. When resourceCulture is null, ResourceManager uses the
 * current UI culture, and a key it cannot find yields null rather than an exception.
 * PrintingSettingsDocument reads its title, its sub-view titles and its save prompt from here.
 */
namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{

    internal partial class SR
    {

        #region Static Properties

        /// <summary>
        /// The literal passed to GetString is what locates the entry, while callers compile against
        /// the property name. If only one of the two is renamed, the lookup returns null at run
        /// time and the build gives no error.
        /// </summary>
        internal static string AssistantCancelCreationFormProfile
        {
            get
            {
                return ResourceManager.GetString("AssistantCancelCreationFormProfile", resourceCulture);
            }
        }

        /// <summary>
        /// This is a separate entry from AssistantCancelCreationFormProfile even though the two
        /// differ only in their key literal, so each can be worded and translated independently.
        /// </summary>
        internal static string AssistantCancelCreationPrintProfile
        {
            get
            {
                return ResourceManager.GetString("AssistantCancelCreationPrintProfile", resourceCulture);
            }
        }

        /// <summary>
        /// The text is read on every access. With resourceCulture null, it follows the thread's UI
        /// culture at the moment of the read, not the culture in effect when SR was first used.
        /// </summary>
        internal static string AssistantCreatePrinterProfiles
        {
            get
            {
                return ResourceManager.GetString("AssistantCreatePrinterProfiles", resourceCulture);
            }
        }

        internal static string AssistantDefinePrinterProfiles
        {
            get
            {
                return ResourceManager.GetString("AssistantDefinePrinterProfiles", resourceCulture);
            }
        }

        internal static string AssistantDeletePrinterProfiles
        {
            get
            {
                return ResourceManager.GetString("AssistantDeletePrinterProfiles", resourceCulture);
            }
        }

        /// <summary>
        /// If no resource set exists even for the neutral culture, GetString throws
        /// MissingManifestResourceException instead of returning null.
        /// </summary>
        internal static string AssistantNoDataFound
        {
            get
            {
                return ResourceManager.GetString("AssistantNoDataFound", resourceCulture);
            }
        }

        internal static string AssistantNoDataMade
        {
            get
            {
                return ResourceManager.GetString("AssistantNoDataMade", resourceCulture);
            }
        }

        internal static string AssistantPrinterProfilePrinterTypeUnspecified
        {
            get
            {
                return ResourceManager.GetString("AssistantPrinterProfilePrinterTypeUnspecified", resourceCulture);
            }
        }

        internal static string AssistantWarningMessage
        {
            get
            {
                return ResourceManager.GetString("AssistantWarningMessage", resourceCulture);
            }
        }

        internal static string AutomaticPrinterProfileName
        {
            get
            {
                return ResourceManager.GetString("AutomaticPrinterProfileName", resourceCulture);
            }
        }

        internal static string CancelImportDialog
        {
            get
            {
                return ResourceManager.GetString("CancelImportDialog", resourceCulture);
            }
        }

        internal static string Copies
        {
            get
            {
                return ResourceManager.GetString("Copies", resourceCulture);
            }
        }

        internal static string DefaultFormIdentitiesGroup
        {
            get
            {
                return ResourceManager.GetString("DefaultFormIdentitiesGroup", resourceCulture);
            }
        }

        internal static string FormAssigningExistException
        {
            get
            {
                return ResourceManager.GetString("FormAssigningExistException", resourceCulture);
            }
        }

        /// <summary>
        /// This entry and FormDuplikateMessage2 are looked up independently. Editing one entry in
        /// the resource file leaves the other unchanged.
        /// </summary>
        internal static string FormDuplikateMessage1
        {
            get
            {
                return ResourceManager.GetString("FormDuplikateMessage1", resourceCulture);
            }
        }

        internal static string FormDuplikateMessage2
        {
            get
            {
                return ResourceManager.GetString("FormDuplikateMessage2", resourceCulture);
            }
        }

        internal static string FormPrinterProfileNull
        {
            get
            {
                return ResourceManager.GetString("FormPrinterProfileNull", resourceCulture);
            }
        }

        internal static string FormProfile
        {
            get
            {
                return ResourceManager.GetString("FormProfile", resourceCulture);
            }
        }

        internal static string FormProfileDuplicateEntry
        {
            get
            {
                return ResourceManager.GetString("FormProfileDuplicateEntry", resourceCulture);
            }
        }

        internal static string FormProfileIncompleteException
        {
            get
            {
                return ResourceManager.GetString("FormProfileIncompleteException", resourceCulture);
            }
        }

        internal static string FormProfileRemoveException
        {
            get
            {
                return ResourceManager.GetString("FormProfileRemoveException", resourceCulture);
            }
        }

        internal static string FormProfileSaveMessage
        {
            get
            {
                return ResourceManager.GetString("FormProfileSaveMessage", resourceCulture);
            }
        }

        internal static string FormProfilesServiceDescription
        {
            get
            {
                return ResourceManager.GetString("FormProfilesServiceDescription", resourceCulture);
            }
        }

        /// <summary>
        /// InitSubViews passes this value as both the first and third AddSubView argument for the
        /// form profiles view.
        /// </summary>
        internal static string FormProfileViewTitle
        {
            get
            {
                return ResourceManager.GetString("FormProfileViewTitle", resourceCulture);
            }
        }

        internal static string FormUniqueNameNull
        {
            get
            {
                return ResourceManager.GetString("FormUniqueNameNull", resourceCulture);
            }
        }

        /// <summary>
        /// InitSubViews passes this value as both the first and third AddSubView argument for the
        /// general settings view, so a null result reaches both arguments.
        /// </summary>
        internal static string GeneralPrintSettingsView
        {
            get
            {
                return ResourceManager.GetString("GeneralPrintSettingsView", resourceCulture);
            }
        }

        /// <summary>
        /// OnClosing shows this text in a Yes/No/Cancel dialog owned by the general settings view,
        /// only when that view reports unsaved changes.
        /// </summary>
        internal static string GeneralPrintSettingsView_AskForSaving
        {
            get
            {
                return ResourceManager.GetString("GeneralPrintSettingsView_AskForSaving", resourceCulture);
            }
        }

        /// <summary>
        /// The group keys from here down to GroupWeitereForms are matched as written.
        /// ResourceManager compares keys case-sensitively by default, so the casing of each literal
        /// must match its resource entry.
        /// </summary>
        internal static string GroupCALLEZO
        {
            get
            {
                return ResourceManager.GetString("GroupCALLEZO", resourceCulture);
            }
        }

        internal static string GroupBevorzugteForms
        {
            get
            {
                return ResourceManager.GetString("GroupBevorzugteForms", resourceCulture);
            }
        }

        internal static string GroupBG
        {
            get
            {
                return ResourceManager.GetString("GroupBG", resourceCulture);
            }
        }

        internal static string GroupFacharztVertraege
        {
            get
            {
                return ResourceManager.GetString("GroupFacharztVertraege", resourceCulture);
            }
        }

        internal static string GroupHzVPatientDocuments
        {
            get
            {
                return ResourceManager.GetString("GroupHzVPatientDocuments", resourceCulture);
            }
        }

        internal static string GroupNichtZugeordneteFormulare
        {
            get
            {
                return ResourceManager.GetString("GroupNichtZugeordneteFormulare", resourceCulture);
            }
        }

        internal static string GroupRezepte
        {
            get
            {
                return ResourceManager.GetString("GroupRezepte", resourceCulture);
            }
        }

        internal static string GroupSonstForms
        {
            get
            {
                return ResourceManager.GetString("GroupSonstForms", resourceCulture);
            }
        }

        internal static string GroupWeitereForms
        {
            get
            {
                return ResourceManager.GetString("GroupWeitereForms", resourceCulture);
            }
        }

        internal static string ImportWarningMessage
        {
            get
            {
                return ResourceManager.GetString("ImportWarningMessage", resourceCulture);
            }
        }

        internal static string LoadInstalledPrinterError
        {
            get
            {
                return ResourceManager.GetString("LoadInstalledPrinterError", resourceCulture);
            }
        }

        internal static string MandatoryFieldsError
        {
            get
            {
                return ResourceManager.GetString("MandatoryFieldsError", resourceCulture);
            }
        }

        /// <summary>
        /// MarginUnit, MarginX and MarginY are independent entries, and nothing in this class
        /// combines them.
        /// </summary>
        internal static string MarginUnit
        {
            get
            {
                return ResourceManager.GetString("MarginUnit", resourceCulture);
            }
        }

        internal static string MarginX
        {
            get
            {
                return ResourceManager.GetString("MarginX", resourceCulture);
            }
        }

        internal static string MarginY
        {
            get
            {
                return ResourceManager.GetString("MarginY", resourceCulture);
            }
        }

        internal static string NoProfileCaption
        {
            get
            {
                return ResourceManager.GetString("NoProfileCaption", resourceCulture);
            }
        }

        internal static string NoProfileDataFound
        {
            get
            {
                return ResourceManager.GetString("NoProfileDataFound", resourceCulture);
            }
        }

        internal static string NoProfileText
        {
            get
            {
                return ResourceManager.GetString("NoProfileText", resourceCulture);
            }
        }

        internal static string NoRemoveStandardProfile
        {
            get
            {
                return ResourceManager.GetString("NoRemoveStandardProfile", resourceCulture);
            }
        }

        internal static string PaperBin
        {
            get
            {
                return ResourceManager.GetString("PaperBin", resourceCulture);
            }
        }

        internal static string PrinterName
        {
            get
            {
                return ResourceManager.GetString("PrinterName", resourceCulture);
            }
        }

        internal static string PrinterNameIsNull
        {
            get
            {
                return ResourceManager.GetString("PrinterNameIsNull", resourceCulture);
            }
        }

        internal static string PrinterNotAvailableException
        {
            get
            {
                return ResourceManager.GetString("PrinterNotAvailableException", resourceCulture);
            }
        }

        internal static string PrinterProfile
        {
            get
            {
                return ResourceManager.GetString("PrinterProfile", resourceCulture);
            }
        }

        /// <summary>
        /// The literal must match the resource entry's name character for character. Changing only
        /// the property's key or only the resource file makes this lookup return null.
        /// </summary>
        internal static string PrinterProfileDefaultIemt
        {
            get
            {
                return ResourceManager.GetString("PrinterProfileDefaultIemt", resourceCulture);
            }
        }

        internal static string PrinterProfileImportServiceDescription
        {
            get
            {
                return ResourceManager.GetString("PrinterProfileImportServiceDescription", resourceCulture);
            }
        }

        internal static string PrinterProfileIncompleteException
        {
            get
            {
                return ResourceManager.GetString("PrinterProfileIncompleteException", resourceCulture);
            }
        }

        internal static string PrinterProfileName
        {
            get
            {
                return ResourceManager.GetString("PrinterProfileName", resourceCulture);
            }
        }

        internal static string PrinterProfileNoSelected
        {
            get
            {
                return ResourceManager.GetString("PrinterProfileNoSelected", resourceCulture);
            }
        }

        internal static string PrinterProfileSaveMessage
        {
            get
            {
                return ResourceManager.GetString("PrinterProfileSaveMessage", resourceCulture);
            }
        }

        internal static string PrinterProfilesServiceDescription
        {
            get
            {
                return ResourceManager.GetString("PrinterProfilesServiceDescription", resourceCulture);
            }
        }

        /// <summary>
        /// InitSubViews uses this value as both the title and the third AddSubView argument for the
        /// printer profiles view.
        /// </summary>
        internal static string PrinterProfileViewTitle
        {
            get
            {
                return ResourceManager.GetString("PrinterProfileViewTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This is the source of PrintingSettingsDocument.Title. LongTitle returns Title, so both
        /// show this same text.
        /// </summary>
        internal static string PrintingSettingsDocumentTitle
        {
            get
            {
                return ResourceManager.GetString("PrintingSettingsDocumentTitle", resourceCulture);
            }
        }

        internal static string PrintNoProfile
        {
            get
            {
                return ResourceManager.GetString("PrintNoProfile", resourceCulture);
            }
        }

        internal static string PrintProfileRemoveException
        {
            get
            {
                return ResourceManager.GetString("PrintProfileRemoveException", resourceCulture);
            }
        }

        /// <summary>
        /// The single and multiple deletion questions are distinct keys, and this class does not
        /// choose between them.
        /// </summary>
        internal static string ProfileDeleteQuestion
        {
            get
            {
                return ResourceManager.GetString("ProfileDeleteQuestion", resourceCulture);
            }
        }

        internal static string ProfileDeleteQuestionMultiple
        {
            get
            {
                return ResourceManager.GetString("ProfileDeleteQuestionMultiple", resourceCulture);
            }
        }

        internal static string ProfileImportAssignPrinterTitle
        {
            get
            {
                return ResourceManager.GetString("ProfileImportAssignPrinterTitle", resourceCulture);
            }
        }

        internal static string ProfileImportAssignProfileTitle
        {
            get
            {
                return ResourceManager.GetString("ProfileImportAssignProfileTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal is used exactly as written, so the resource entry must carry the
        /// identical name.
        /// </summary>
        internal static string ProfileImportWithouthPrinterProfile
        {
            get
            {
                return ResourceManager.GetString("ProfileImportWithouthPrinterProfile", resourceCulture);
            }
        }

        internal static string ProfileNameExistException
        {
            get
            {
                return ResourceManager.GetString("ProfileNameExistException", resourceCulture);
            }
        }

        internal static string ProfileNameIsNull
        {
            get
            {
                return ResourceManager.GetString("ProfileNameIsNull", resourceCulture);
            }
        }

        internal static string ProfileNoPrintExist
        {
            get
            {
                return ResourceManager.GetString("ProfileNoPrintExist", resourceCulture);
            }
        }

        internal static string ProfilePrinterNoExist
        {
            get
            {
                return ResourceManager.GetString("ProfilePrinterNoExist", resourceCulture);
            }
        }

        internal static string ProfileSettings
        {
            get
            {
                return ResourceManager.GetString("ProfileSettings", resourceCulture);
            }
        }

        internal static string ProfileSettingsStandardProfile
        {
            get
            {
                return ResourceManager.GetString("ProfileSettingsStandardProfile", resourceCulture);
            }
        }

        internal static string ProfileSettingsStandardProfileFormular
        {
            get
            {
                return ResourceManager.GetString("ProfileSettingsStandardProfileFormular", resourceCulture);
            }
        }

        /// <summary>
        /// Adding a new string requires both a property like these and a resource entry with the
        /// same key.
        /// </summary>
        internal static string ShowProfileDialogException
        {
            get
            {
                return ResourceManager.GetString("ShowProfileDialogException", resourceCulture);
            }
        }

        #endregion

    }
}
