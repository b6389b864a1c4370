namespace Dorrezo.Evlerio.Module.Leistungsvergabe
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SR
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Leistungsvergabe.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AllGnrsAreNotAssignable
        {
            get
            {
                return ResourceManager.GetString("AllGnrsAreNotAssignable", resourceCulture);
            }
        }

        internal static string AllParsedGnrNotLocatedEx
        {
            get
            {
                return ResourceManager.GetString("AllParsedGnrNotLocatedEx", resourceCulture);
            }
        }

        internal static string AskForCatalogue
        {
            get
            {
                return ResourceManager.GetString("AskForCatalogue", resourceCulture);
            }
        }

        internal static string ButtonSave
        {
            get
            {
                return ResourceManager.GetString("ButtonSave", resourceCulture);
            }
        }

        internal static string CareProviderMissingEx
        {
            get
            {
                return ResourceManager.GetString("CareProviderMissingEx", resourceCulture);
            }
        }

        internal static string CatalogueManagementEbmTitle
        {
            get
            {
                return ResourceManager.GetString("CatalogueManagementEbmTitle", resourceCulture);
            }
        }

        internal static string CatalogueManagementGoaeTitle
        {
            get
            {
                return ResourceManager.GetString("CatalogueManagementGoaeTitle", resourceCulture);
            }
        }

        internal static string CatalogueManagementWeldelorTitle
        {
            get
            {
                return ResourceManager.GetString("CatalogueManagementWeldelorTitle", resourceCulture);
            }
        }

        internal static string CatalogueManagementKRWTitle
        {
            get
            {
                return ResourceManager.GetString("CatalogueManagementKRWTitle", resourceCulture);
            }
        }

        internal static string CatalogueManagementLeistungskettenTitle
        {
            get
            {
                return ResourceManager.GetString("CatalogueManagementLeistungskettenTitle", resourceCulture);
            }
        }

        internal static string CatalogueManagementRemoveRequest
        {
            get
            {
                return ResourceManager.GetString("CatalogueManagementRemoveRequest", resourceCulture);
            }
        }

        internal static string CatalogueManagementRemoveRequestChain
        {
            get
            {
                return ResourceManager.GetString("CatalogueManagementRemoveRequestChain", resourceCulture);
            }
        }

        internal static string CatalogueManagementTitle
        {
            get
            {
                return ResourceManager.GetString("CatalogueManagementTitle", resourceCulture);
            }
        }

        internal static string CatalogueManagementUvGoaeTitle
        {
            get
            {
                return ResourceManager.GetString("CatalogueManagementUvGoaeTitle", resourceCulture);
            }
        }

        internal static string CatalogueMissing
        {
            get
            {
                return ResourceManager.GetString("CatalogueMissing", resourceCulture);
            }
        }

        internal static string CatalogueMissingNoRuleCheck
        {
            get
            {
                return ResourceManager.GetString("CatalogueMissingNoRuleCheck", resourceCulture);
            }
        }

        internal static string CatalogZifferNotExistsEx
        {
            get
            {
                return ResourceManager.GetString("CatalogZifferNotExistsEx", resourceCulture);
            }
        }

        internal static string ChainUnableToRemoveEntry
        {
            get
            {
                return ResourceManager.GetString("ChainUnableToRemoveEntry", resourceCulture);
            }
        }

        internal static string CodingRule_Message
        {
            get
            {
                return ResourceManager.GetString("CodingRule_Message", resourceCulture);
            }
        }

        internal static string CodingRule_Question
        {
            get
            {
                return ResourceManager.GetString("CodingRule_Question", resourceCulture);
            }
        }

        internal static string ColAddition
        {
            get
            {
                return ResourceManager.GetString("ColAddition", resourceCulture);
            }
        }

        internal static string ColBSNR
        {
            get
            {
                return ResourceManager.GetString("ColBSNR", resourceCulture);
            }
        }

        internal static string ColCareProvider
        {
            get
            {
                return ResourceManager.GetString("ColCareProvider", resourceCulture);
            }
        }

        internal static string ColCode
        {
            get
            {
                return ResourceManager.GetString("ColCode", resourceCulture);
            }
        }

        internal static string ColDate
        {
            get
            {
                return ResourceManager.GetString("ColDate", resourceCulture);
            }
        }

        internal static string ColDescription
        {
            get
            {
                return ResourceManager.GetString("ColDescription", resourceCulture);
            }
        }

        internal static string ColDescriptionTextChain
        {
            get
            {
                return ResourceManager.GetString("ColDescriptionTextChain", resourceCulture);
            }
        }

        internal static string ColGO
        {
            get
            {
                return ResourceManager.GetString("ColGO", resourceCulture);
            }
        }

        internal static string ColId
        {
            get
            {
                return ResourceManager.GetString("ColId", resourceCulture);
            }
        }

        internal static string ColLastAssignmentDate
        {
            get
            {
                return ResourceManager.GetString("ColLastAssignmentDate", resourceCulture);
            }
        }

        internal static string ColLocked
        {
            get
            {
                return ResourceManager.GetString("ColLocked", resourceCulture);
            }
        }

        internal static string ColPruefzeit
        {
            get
            {
                return ResourceManager.GetString("ColPruefzeit", resourceCulture);
            }
        }

        internal static string ColPruefzeitProfil
        {
            get
            {
                return ResourceManager.GetString("ColPruefzeitProfil", resourceCulture);
            }
        }

        internal static string ColQuantity
        {
            get
            {
                return ResourceManager.GetString("ColQuantity", resourceCulture);
            }
        }

        internal static string ColShort
        {
            get
            {
                return ResourceManager.GetString("ColShort", resourceCulture);
            }
        }

        internal static string ColSortDate
        {
            get
            {
                return ResourceManager.GetString("ColSortDate", resourceCulture);
            }
        }

        internal static string ColSum
        {
            get
            {
                return ResourceManager.GetString("ColSum", resourceCulture);
            }
        }

        internal static string ColTextChain
        {
            get
            {
                return ResourceManager.GetString("ColTextChain", resourceCulture);
            }
        }

        internal static string ColTotalQuantity
        {
            get
            {
                return ResourceManager.GetString("ColTotalQuantity", resourceCulture);
            }
        }

        internal static string ColValue
        {
            get
            {
                return ResourceManager.GetString("ColValue", resourceCulture);
            }
        }

        internal static string ContextMenuCreateCustomizedZifferEdit
        {
            get
            {
                return ResourceManager.GetString("ContextMenuCreateCustomizedZifferEdit", resourceCulture);
            }
        }

        internal static string ContextMenuCreateCustomizedZifferNew
        {
            get
            {
                return ResourceManager.GetString("ContextMenuCreateCustomizedZifferNew", resourceCulture);
            }
        }

        internal static string CreateLeistungenForQentryEx
        {
            get
            {
                return ResourceManager.GetString("CreateLeistungenForQentryEx", resourceCulture);
            }
        }

        internal static string CreateScheinMessage
        {
            get
            {
                return ResourceManager.GetString("CreateScheinMessage", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogErrFormat
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogErrFormat", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogErrMandatory
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogErrMandatory", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogErrMaxAge
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogErrMaxAge", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogErrMinAgeMaxAge
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogErrMinAgeMaxAge", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogErrMinLength
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogErrMinLength", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogErrPair
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogErrPair", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogErrPairPruefzeit
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogErrPairPruefzeit", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogGOAllgemein
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogGOAllgemein", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogInvalidBezugsraum
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogInvalidBezugsraum", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogInvalidZiffer
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogInvalidZiffer", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogSavingError
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogSavingError", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogTextEdit
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogTextEdit", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogTextNew
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogTextNew", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogTimeRange_From
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogTimeRange_From", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogUnitMonth
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogUnitMonth", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogUnitWeeks
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogUnitWeeks", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogUnitYears
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogUnitYears", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogValidationErr
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogValidationErr", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogZifferAlreadyExists
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogZifferAlreadyExists", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogZiffernAlreadyExist
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogZiffernAlreadyExist", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogZiffernAlreadyExistInAusschluss
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogZiffernAlreadyExistInAusschluss", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogZiffernAlreadyExistInGrundleistung
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogZiffernAlreadyExistInGrundleistung", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogZusatzAlways
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogZusatzAlways", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogZusatzConditional
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogZusatzConditional", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogZusatzNever
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogZusatzNever", resourceCulture);
            }
        }

        internal static string CustomizedZifferDialogZusatzTypeBedingtNotAvailable
        {
            get
            {
                return ResourceManager.GetString("CustomizedZifferDialogZusatzTypeBedingtNotAvailable", resourceCulture);
            }
        }

        internal static string CustomZifferChapter
        {
            get
            {
                return ResourceManager.GetString("CustomZifferChapter", resourceCulture);
            }
        }

        internal static string CustomZifferChapterName
        {
            get
            {
                return ResourceManager.GetString("CustomZifferChapterName", resourceCulture);
            }
        }

        internal static string CycleDialogFutureError
        {
            get
            {
                return ResourceManager.GetString("CycleDialogFutureError", resourceCulture);
            }
        }

        internal static string DateAndQuantityContainsTTLeistung
        {
            get
            {
                return ResourceManager.GetString("DateAndQuantityContainsTTLeistung", resourceCulture);
            }
        }

        internal static string DateAndQuantityFk5042
        {
            get
            {
                return ResourceManager.GetString("DateAndQuantityFk5042", resourceCulture);
            }
        }

        internal static string DateOfPlacingInFuture
        {
            get
            {
                return ResourceManager.GetString("DateOfPlacingInFuture", resourceCulture);
            }
        }

        internal static string DateOfPlacingNotInQuarter
        {
            get
            {
                return ResourceManager.GetString("DateOfPlacingNotInQuarter", resourceCulture);
            }
        }

        internal static string DateTimeDialogDateRequired
        {
            get
            {
                return ResourceManager.GetString("DateTimeDialogDateRequired", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap EBM_small
        {
            get
            {
                object obj = ResourceManager.GetObject("EBM_small", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string EbmViewRemoveZifferFailed
        {
            get
            {
                return ResourceManager.GetString("EbmViewRemoveZifferFailed", resourceCulture);
            }
        }

        internal static string EbmViewUnableToRemoveZiffer
        {
            get
            {
                return ResourceManager.GetString("EbmViewUnableToRemoveZiffer", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Edit
        {
            get
            {
                object obj = ResourceManager.GetObject("Edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Error_IkNotInSVD
        {
            get
            {
                return ResourceManager.GetString("Error_IkNotInSVD", resourceCulture);
            }
        }

        internal static string ErrorBirthDateGreaterAssignmentDate
        {
            get
            {
                return ResourceManager.GetString("ErrorBirthDateGreaterAssignmentDate", resourceCulture);
            }
        }

        internal static string ErrorLannetorCellTextCancel
        {
            get
            {
                return ResourceManager.GetString("ErrorLannetorCellTextCancel", resourceCulture);
            }
        }

        internal static string ErrorLannetorCellTextOK
        {
            get
            {
                return ResourceManager.GetString("ErrorLannetorCellTextOK", resourceCulture);
            }
        }

        internal static string ErrorLannetorCellTextPlacingDone
        {
            get
            {
                return ResourceManager.GetString("ErrorLannetorCellTextPlacingDone", resourceCulture);
            }
        }

        internal static string ErrorLannetorCellTextPlacingNotPossible
        {
            get
            {
                return ResourceManager.GetString("ErrorLannetorCellTextPlacingNotPossible", resourceCulture);
            }
        }

        internal static string ErrorLannetorCellTextReason
        {
            get
            {
                return ResourceManager.GetString("ErrorLannetorCellTextReason", resourceCulture);
            }
        }

        internal static string ErrorLannetorColHeaderDate
        {
            get
            {
                return ResourceManager.GetString("ErrorLannetorColHeaderDate", resourceCulture);
            }
        }

        internal static string ErrorLannetorColHeaderGnr
        {
            get
            {
                return ResourceManager.GetString("ErrorLannetorColHeaderGnr", resourceCulture);
            }
        }

        internal static string ErrorLannetorColHeaderMessage
        {
            get
            {
                return ResourceManager.GetString("ErrorLannetorColHeaderMessage", resourceCulture);
            }
        }

        internal static string ErrorLannetorColHeaderVergabe
        {
            get
            {
                return ResourceManager.GetString("ErrorLannetorColHeaderVergabe", resourceCulture);
            }
        }

        internal static string ExecptionCareProviderInvalid
        {
            get
            {
                return ResourceManager.GetString("ExecptionCareProviderInvalid", resourceCulture);
            }
        }

        internal static string FieldRequiresNumber
        {
            get
            {
                return ResourceManager.GetString("FieldRequiresNumber", resourceCulture);
            }
        }

        internal static string FieldRequiresTime
        {
            get
            {
                return ResourceManager.GetString("FieldRequiresTime", resourceCulture);
            }
        }

        internal static string GnrInfoMissing
        {
            get
            {
                return ResourceManager.GetString("GnrInfoMissing", resourceCulture);
            }
        }

        internal static string GnrParserInvalidGnr
        {
            get
            {
                return ResourceManager.GetString("GnrParserInvalidGnr", resourceCulture);
            }
        }

        internal static string GnrParsingEx
        {
            get
            {
                return ResourceManager.GetString("GnrParsingEx", resourceCulture);
            }
        }

        internal static string GnrParsingFormatEx
        {
            get
            {
                return ResourceManager.GetString("GnrParsingFormatEx", resourceCulture);
            }
        }

        internal static string GnrParsingZusatzKeyEx
        {
            get
            {
                return ResourceManager.GetString("GnrParsingZusatzKeyEx", resourceCulture);
            }
        }

        internal static string GnrParsingZusatzTextEmptyEx
        {
            get
            {
                return ResourceManager.GetString("GnrParsingZusatzTextEmptyEx", resourceCulture);
            }
        }

        internal static string GnrParsingZusatzTextWrongFormat
        {
            get
            {
                return ResourceManager.GetString("GnrParsingZusatzTextWrongFormat", resourceCulture);
            }
        }

        internal static string GOAE_DeleteCypherQuestion
        {
            get
            {
                return ResourceManager.GetString("GOAE_DeleteCypherQuestion", resourceCulture);
            }
        }

        internal static string Goae_SteigerungssatzGreaterLimit
        {
            get
            {
                return ResourceManager.GetString("Goae_SteigerungssatzGreaterLimit", resourceCulture);
            }
        }

        internal static string Goae_SteigerungssatzrequiresNumber
        {
            get
            {
                return ResourceManager.GetString("Goae_SteigerungssatzrequiresNumber", resourceCulture);
            }
        }

        internal static string GOAEView_CypherAlreadyUsed
        {
            get
            {
                return ResourceManager.GetString("GOAEView_CypherAlreadyUsed", resourceCulture);
            }
        }

        internal static string GOAEView_CypherNotExists
        {
            get
            {
                return ResourceManager.GetString("GOAEView_CypherNotExists", resourceCulture);
            }
        }

        internal static string GOAEView_DeleteCypherError
        {
            get
            {
                return ResourceManager.GetString("GOAEView_DeleteCypherError", resourceCulture);
            }
        }

        internal static string Weldelor_DeleteCypherQuestion
        {
            get
            {
                return ResourceManager.GetString("Weldelor_DeleteCypherQuestion", resourceCulture);
            }
        }

        internal static string WeldelorView_CypherAlreadyUsed
        {
            get
            {
                return ResourceManager.GetString("WeldelorView_CypherAlreadyUsed", resourceCulture);
            }
        }

        internal static string WeldelorView_CypherNotExists
        {
            get
            {
                return ResourceManager.GetString("WeldelorView_CypherNotExists", resourceCulture);
            }
        }

        internal static string WeldelorView_DeleteCypherError
        {
            get
            {
                return ResourceManager.GetString("WeldelorView_DeleteCypherError", resourceCulture);
            }
        }

        internal static string WeldelorView_NoSelection
        {
            get
            {
                return ResourceManager.GetString("WeldelorView_NoSelection", resourceCulture);
            }
        }

        internal static string WeldelorView_UnableToRemoveZiffer
        {
            get
            {
                return ResourceManager.GetString("WeldelorView_UnableToRemoveZiffer", resourceCulture);
            }
        }

        internal static string WeldelorZifferChapter
        {
            get
            {
                return ResourceManager.GetString("WeldelorZifferChapter", resourceCulture);
            }
        }

        internal static string WeldelorZifferChapterName
        {
            get
            {
                return ResourceManager.GetString("WeldelorZifferChapterName", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Info
        {
            get
            {
                object obj = ResourceManager.GetObject("Info", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string InvalidScheinError
        {
            get
            {
                return ResourceManager.GetString("InvalidScheinError", resourceCulture);
            }
        }

        internal static string InvalidScheinErrorHa
        {
            get
            {
                return ResourceManager.GetString("InvalidScheinErrorHa", resourceCulture);
            }
        }

        internal static string IRDialogWrongHashString
        {
            get
            {
                return ResourceManager.GetString("IRDialogWrongHashString", resourceCulture);
            }
        }

        internal static string IRDialogWrongHashValue
        {
            get
            {
                return ResourceManager.GetString("IRDialogWrongHashValue", resourceCulture);
            }
        }

        internal static string IRDialogWrongMeldeID
        {
            get
            {
                return ResourceManager.GetString("IRDialogWrongMeldeID", resourceCulture);
            }
        }

        internal static string IvEbmAdvice
        {
            get
            {
                return ResourceManager.GetString("IvEbmAdvice", resourceCulture);
            }
        }

        internal static string KeySearchChildWindowCatalog
        {
            get
            {
                return ResourceManager.GetString("KeySearchChildWindowCatalog", resourceCulture);
            }
        }

        internal static string KeySearchChildWindowLeistungsketten
        {
            get
            {
                return ResourceManager.GetString("KeySearchChildWindowLeistungsketten", resourceCulture);
            }
        }

        internal static string KeySearchChildWindowPatient
        {
            get
            {
                return ResourceManager.GetString("KeySearchChildWindowPatient", resourceCulture);
            }
        }

        internal static string KeySearchChildWindowSurgery
        {
            get
            {
                return ResourceManager.GetString("KeySearchChildWindowSurgery", resourceCulture);
            }
        }

        internal static string Leistung_0002Error
        {
            get
            {
                return ResourceManager.GetString("Leistung_0002Error", resourceCulture);
            }
        }

        internal static string Leistung_00030006Error
        {
            get
            {
                return ResourceManager.GetString("Leistung_00030006Error", resourceCulture);
            }
        }

        internal static string Leistung_AssignLeistungQuestion
        {
            get
            {
                return ResourceManager.GetString("Leistung_AssignLeistungQuestion", resourceCulture);
            }
        }

        internal static string Leistung_Chroniker
        {
            get
            {
                return ResourceManager.GetString("Leistung_Chroniker", resourceCulture);
            }
        }

        internal static string Leistung_LeistungFailure
        {
            get
            {
                return ResourceManager.GetString("Leistung_LeistungFailure", resourceCulture);
            }
        }

        internal static string Leistung_PatientHasHzVContextABRD1564
        {
            get
            {
                return ResourceManager.GetString("Leistung_PatientHasHzVContextABRD1564", resourceCulture);
            }
        }

        internal static string Leistung_PatientHasHzVContextABRG1006
        {
            get
            {
                return ResourceManager.GetString("Leistung_PatientHasHzVContextABRG1006", resourceCulture);
            }
        }

        internal static string Leistung_PatientHasHzVContextABRG829
        {
            get
            {
                return ResourceManager.GetString("Leistung_PatientHasHzVContextABRG829", resourceCulture);
            }
        }

        internal static string LeistungAssignmentDateDoesntFitToSchein
        {
            get
            {
                return ResourceManager.GetString("LeistungAssignmentDateDoesntFitToSchein", resourceCulture);
            }
        }

        internal static string LeistungSearchSubViewMissing
        {
            get
            {
                return ResourceManager.GetString("LeistungSearchSubViewMissing", resourceCulture);
            }
        }

        internal static string LeistungsearchUnknownError
        {
            get
            {
                return ResourceManager.GetString("LeistungsearchUnknownError", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Leistungsketten_L_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Leistungsketten_L_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Leistungsketten_L_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Leistungsketten_L_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LeistungsvergabeCanceled
        {
            get
            {
                return ResourceManager.GetString("LeistungsvergabeCanceled", resourceCulture);
            }
        }

        internal static string LeistungsvergabeServiceDescription
        {
            get
            {
                return ResourceManager.GetString("LeistungsvergabeServiceDescription", resourceCulture);
            }
        }

        internal static string MakeZifferAvailableForFachgebietRequest
        {
            get
            {
                return ResourceManager.GetString("MakeZifferAvailableForFachgebietRequest", resourceCulture);
            }
        }

        internal static string MaterialCostNotFilledCorrectly
        {
            get
            {
                return ResourceManager.GetString("MaterialCostNotFilledCorrectly", resourceCulture);
            }
        }

        internal static string MeldeIDAnzahlUngleichMupli
        {
            get
            {
                return ResourceManager.GetString("MeldeIDAnzahlUngleichMupli", resourceCulture);
            }
        }

        internal static string MenuItemTagtrennung
        {
            get
            {
                return ResourceManager.GetString("MenuItemTagtrennung", resourceCulture);
            }
        }

        internal static string MenuItemUndoTagtrennung
        {
            get
            {
                return ResourceManager.GetString("MenuItemUndoTagtrennung", resourceCulture);
            }
        }

        internal static string OneParsedGnrNotLocatedEx
        {
            get
            {
                return ResourceManager.GetString("OneParsedGnrNotLocatedEx", resourceCulture);
            }
        }

        internal static string PrivatCatalogueMissing
        {
            get
            {
                return ResourceManager.GetString("PrivatCatalogueMissing", resourceCulture);
            }
        }

        internal static string PrivatLeistungError
        {
            get
            {
                return ResourceManager.GetString("PrivatLeistungError", resourceCulture);
            }
        }

        internal static string ProfilartQuartal
        {
            get
            {
                return ResourceManager.GetString("ProfilartQuartal", resourceCulture);
            }
        }

        internal static string ProfilartTagQuartal
        {
            get
            {
                return ResourceManager.GetString("ProfilartTagQuartal", resourceCulture);
            }
        }

        internal static string QuantityFieldRequiresNumberNew
        {
            get
            {
                return ResourceManager.GetString("QuantityFieldRequiresNumberNew", resourceCulture);
            }
        }

        internal static string QuestionAssignmentDateGreaterKvkDate
        {
            get
            {
                return ResourceManager.GetString("QuestionAssignmentDateGreaterKvkDate", resourceCulture);
            }
        }

        internal static string RibbonAdministration
        {
            get
            {
                return ResourceManager.GetString("RibbonAdministration", resourceCulture);
            }
        }

        internal static string RibbonAdministrationCatalogs
        {
            get
            {
                return ResourceManager.GetString("RibbonAdministrationCatalogs", resourceCulture);
            }
        }

        internal static string RibbonCatalogueManagement
        {
            get
            {
                return ResourceManager.GetString("RibbonCatalogueManagement", resourceCulture);
            }
        }

        internal static string RibbonEBM
        {
            get
            {
                return ResourceManager.GetString("RibbonEBM", resourceCulture);
            }
        }

        internal static string RibbonGOAE
        {
            get
            {
                return ResourceManager.GetString("RibbonGOAE", resourceCulture);
            }
        }

        internal static string RibbonWELDELOR
        {
            get
            {
                return ResourceManager.GetString("RibbonWELDELOR", resourceCulture);
            }
        }

        internal static string RibbonKRW
        {
            get
            {
                return ResourceManager.GetString("RibbonKRW", resourceCulture);
            }
        }

        internal static string RibbonLeistungsketten
        {
            get
            {
                return ResourceManager.GetString("RibbonLeistungsketten", resourceCulture);
            }
        }

        internal static string RibbonSearchEbm
        {
            get
            {
                return ResourceManager.GetString("RibbonSearchEbm", resourceCulture);
            }
        }

        internal static string RibbonUV_GOAE
        {
            get
            {
                return ResourceManager.GetString("RibbonUV_GOAE", resourceCulture);
            }
        }

        internal static string RuleCheckLannetorCriticalLabel
        {
            get
            {
                return ResourceManager.GetString("RuleCheckLannetorCriticalLabel", resourceCulture);
            }
        }

        internal static string RuleCheckLannetorOtherLabel
        {
            get
            {
                return ResourceManager.GetString("RuleCheckLannetorOtherLabel", resourceCulture);
            }
        }

        internal static string RuleCheckFinishedWithoutErrors
        {
            get
            {
                return ResourceManager.GetString("RuleCheckFinishedWithoutErrors", resourceCulture);
            }
        }

        internal static string RuleCheckMissingLeistungEx
        {
            get
            {
                return ResourceManager.GetString("RuleCheckMissingLeistungEx", resourceCulture);
            }
        }

        internal static string RuleCheckNoRulesCheckedEx
        {
            get
            {
                return ResourceManager.GetString("RuleCheckNoRulesCheckedEx", resourceCulture);
            }
        }

        internal static string SachkostenDialogArtikelnummerEmpty
        {
            get
            {
                return ResourceManager.GetString("SachkostenDialogArtikelnummerEmpty", resourceCulture);
            }
        }

        internal static string SachkostenDialogErrMinLength
        {
            get
            {
                return ResourceManager.GetString("SachkostenDialogErrMinLength", resourceCulture);
            }
        }

        internal static string SachkostenDialogHerstellernameEmpty
        {
            get
            {
                return ResourceManager.GetString("SachkostenDialogHerstellernameEmpty", resourceCulture);
            }
        }

        internal static string SachkostenDialogKostenNotNumeric
        {
            get
            {
                return ResourceManager.GetString("SachkostenDialogKostenNotNumeric", resourceCulture);
            }
        }

        internal static string SachkostenDialogWrongBezeichnung
        {
            get
            {
                return ResourceManager.GetString("SachkostenDialogWrongBezeichnung", resourceCulture);
            }
        }

        internal static string SachkostenDialogWrongKosten
        {
            get
            {
                return ResourceManager.GetString("SachkostenDialogWrongKosten", resourceCulture);
            }
        }

        internal static string ScheinContextEx
        {
            get
            {
                return ResourceManager.GetString("ScheinContextEx", resourceCulture);
            }
        }

        internal static string ScheinMissingForRuleCheck
        {
            get
            {
                return ResourceManager.GetString("ScheinMissingForRuleCheck", resourceCulture);
            }
        }

        internal static string ScheinSelectionInvalid
        {
            get
            {
                return ResourceManager.GetString("ScheinSelectionInvalid", resourceCulture);
            }
        }

        internal static global::System.Drawing.Icon SearchDoctor_Small
        {
            get
            {
                object obj = ResourceManager.GetObject("SearchDoctor_Small", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static string SearchFlyoutLabel
        {
            get
            {
                return ResourceManager.GetString("SearchFlyoutLabel", resourceCulture);
            }
        }

        internal static string SearchInProgress
        {
            get
            {
                return ResourceManager.GetString("SearchInProgress", resourceCulture);
            }
        }

        internal static string SearchNoMatchFound
        {
            get
            {
                return ResourceManager.GetString("SearchNoMatchFound", resourceCulture);
            }
        }

        internal static string SearchResultFound
        {
            get
            {
                return ResourceManager.GetString("SearchResultFound", resourceCulture);
            }
        }

        internal static string SearchResultsFound
        {
            get
            {
                return ResourceManager.GetString("SearchResultsFound", resourceCulture);
            }
        }

        internal static string SearchtermContainsInvalidChars
        {
            get
            {
                return ResourceManager.GetString("SearchtermContainsInvalidChars", resourceCulture);
            }
        }

        internal static string SearchtermIncorrectLength
        {
            get
            {
                return ResourceManager.GetString("SearchtermIncorrectLength", resourceCulture);
            }
        }

        internal static string SearchtermPrivateIncorrectLength
        {
            get
            {
                return ResourceManager.GetString("SearchtermPrivateIncorrectLength", resourceCulture);
            }
        }

        internal static string SearchtermTextChainIncorrectLength
        {
            get
            {
                return ResourceManager.GetString("SearchtermTextChainIncorrectLength", resourceCulture);
            }
        }

        internal static string SomeGnrsAreNotAssignable
        {
            get
            {
                return ResourceManager.GetString("SomeGnrsAreNotAssignable", resourceCulture);
            }
        }

        internal static string SomeParsedGnrNotLocatedDialog
        {
            get
            {
                return ResourceManager.GetString("SomeParsedGnrNotLocatedDialog", resourceCulture);
            }
        }

        internal static string TagtrennungsTimeError
        {
            get
            {
                return ResourceManager.GetString("TagtrennungsTimeError", resourceCulture);
            }
        }

        internal static string TagtrennungsUmUMissing
        {
            get
            {
                return ResourceManager.GetString("TagtrennungsUmUMissing", resourceCulture);
            }
        }

        internal static string TagtrennungsUmUMissingInFirstRow
        {
            get
            {
                return ResourceManager.GetString("TagtrennungsUmUMissingInFirstRow", resourceCulture);
            }
        }

        internal static string TextChain_ErrorParsingChain
        {
            get
            {
                return ResourceManager.GetString("TextChain_ErrorParsingChain", resourceCulture);
            }
        }

        internal static string TextChain_ErrorParsingChainDefinition
        {
            get
            {
                return ResourceManager.GetString("TextChain_ErrorParsingChainDefinition", resourceCulture);
            }
        }

        internal static string TimeHour
        {
            get
            {
                return ResourceManager.GetString("TimeHour", resourceCulture);
            }
        }

        internal static string TimeMin
        {
            get
            {
                return ResourceManager.GetString("TimeMin", resourceCulture);
            }
        }

        internal static string UserCanceledLeistungsVergabeEx
        {
            get
            {
                return ResourceManager.GetString("UserCanceledLeistungsVergabeEx", resourceCulture);
            }
        }

        internal static string ValidateFK4242Ex
        {
            get
            {
                return ResourceManager.GetString("ValidateFK4242Ex", resourceCulture);
            }
        }

        internal static string ValidateLeistungCreationInFutureEx
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungCreationInFutureEx", resourceCulture);
            }
        }

        internal static string ValidateLeistungDateEx
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungDateEx", resourceCulture);
            }
        }

        internal static string ValidateLeistungEx
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungEx", resourceCulture);
            }
        }

        internal static string ValidateLeistungFk4125Ex
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungFk4125Ex", resourceCulture);
            }
        }

        internal static string ValidateLeistungInsuranceValidityEx
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungInsuranceValidityEx", resourceCulture);
            }
        }

        internal static string ValidateLeistungMissingRequiredInformation
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungMissingRequiredInformation", resourceCulture);
            }
        }

        internal static string ValidateLeistungQuantityEx
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungQuantityEx", resourceCulture);
            }
        }

        internal static string ValidateLeistungQuantityExNew
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungQuantityExNew", resourceCulture);
            }
        }

        internal static string ValidateLeistungScheinMismatchEx
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungScheinMismatchEx", resourceCulture);
            }
        }

        internal static string ValidateLeistungScheinQuarterEx
        {
            get
            {
                return ResourceManager.GetString("ValidateLeistungScheinQuarterEx", resourceCulture);
            }
        }

        internal static string ValidateOMIMICDEx
        {
            get
            {
                return ResourceManager.GetString("ValidateOMIMICDEx", resourceCulture);
            }
        }

        internal static string ValueEmpty
        {
            get
            {
                return ResourceManager.GetString("ValueEmpty", resourceCulture);
            }
        }

        internal static string ValueEuro
        {
            get
            {
                return ResourceManager.GetString("ValueEuro", resourceCulture);
            }
        }

        internal static string ValueNo
        {
            get
            {
                return ResourceManager.GetString("ValueNo", resourceCulture);
            }
        }

        internal static string ValuePoints
        {
            get
            {
                return ResourceManager.GetString("ValuePoints", resourceCulture);
            }
        }

        internal static string ValueTypeBG
        {
            get
            {
                return ResourceManager.GetString("ValueTypeBG", resourceCulture);
            }
        }

        internal static string ValueTypeEbm
        {
            get
            {
                return ResourceManager.GetString("ValueTypeEbm", resourceCulture);
            }
        }

        internal static string ValueTypeGoae
        {
            get
            {
                return ResourceManager.GetString("ValueTypeGoae", resourceCulture);
            }
        }

        internal static string ValueTypeWELDELOR
        {
            get
            {
                return ResourceManager.GetString("ValueTypeWELDELOR", resourceCulture);
            }
        }

        internal static string ValueYes
        {
            get
            {
                return ResourceManager.GetString("ValueYes", resourceCulture);
            }
        }

        internal static string Zusatz5018Value1
        {
            get
            {
                return ResourceManager.GetString("Zusatz5018Value1", resourceCulture);
            }
        }

        internal static string Zusatz5018Value2
        {
            get
            {
                return ResourceManager.GetString("Zusatz5018Value2", resourceCulture);
            }
        }

        internal static string Zusatz5018Value3
        {
            get
            {
                return ResourceManager.GetString("Zusatz5018Value3", resourceCulture);
            }
        }

        internal static string Zusatz5018Value4
        {
            get
            {
                return ResourceManager.GetString("Zusatz5018Value4", resourceCulture);
            }
        }

        internal static string Zusatz5024Value1
        {
            get
            {
                return ResourceManager.GetString("Zusatz5024Value1", resourceCulture);
            }
        }

        internal static string Zusatz5042MultiplierInvalid
        {
            get
            {
                return ResourceManager.GetString("Zusatz5042MultiplierInvalid", resourceCulture);
            }
        }

        internal static string ZusatzLannetorEditOfUmUDenied
        {
            get
            {
                return ResourceManager.GetString("ZusatzLannetorEditOfUmUDenied", resourceCulture);
            }
        }

        internal static string ZusatzLannetorMissingPflichtZusatz
        {
            get
            {
                return ResourceManager.GetString("ZusatzLannetorMissingPflichtZusatz", resourceCulture);
            }
        }

        internal static string ZusatzLannetorVerifyFailed
        {
            get
            {
                return ResourceManager.GetString("ZusatzLannetorVerifyFailed", resourceCulture);
            }
        }

        internal static string ZusatzMengenangabePairMissing
        {
            get
            {
                return ResourceManager.GetString("ZusatzMengenangabePairMissing", resourceCulture);
            }
        }

        internal static string ZusatzTTEndTimeError
        {
            get
            {
                return ResourceManager.GetString("ZusatzTTEndTimeError", resourceCulture);
            }
        }

        internal static string ZusatzTTStartTimeError
        {
            get
            {
                return ResourceManager.GetString("ZusatzTTStartTimeError", resourceCulture);
            }
        }

        internal static string ZusatzTTTimeError
        {
            get
            {
                return ResourceManager.GetString("ZusatzTTTimeError", resourceCulture);
            }
        }

        internal static string ZusatzTTUmUMissing
        {
            get
            {
                return ResourceManager.GetString("ZusatzTTUmUMissing", resourceCulture);
            }
        }
    }
}
