namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ApplicationExceptionServerInfoUnavailable {
            get {
                return ResourceManager.GetString("ApplicationExceptionServerInfoUnavailable", resourceCulture);
            }
        }

        internal static string CouldntGetImportInformation {
            get {
                return ResourceManager.GetString("CouldntGetImportInformation", resourceCulture);
            }
        }

        internal static string CouldntStartCommunication {
            get {
                return ResourceManager.GetString("CouldntStartCommunication", resourceCulture);
            }
        }

        internal static string Error_SelectionCheckCouldntPerform {
            get {
                return ResourceManager.GetString("Error_SelectionCheckCouldntPerform", resourceCulture);
            }
        }

        internal static string Exception_Unknown {
            get {
                return ResourceManager.GetString("Exception_Unknown", resourceCulture);
            }
        }

        internal static string Msg_1DocToImport {
            get {
                return ResourceManager.GetString("Msg_1DocToImport", resourceCulture);
            }
        }

        internal static string Msg_ExcludedEntries {
            get {
                return ResourceManager.GetString("Msg_ExcludedEntries", resourceCulture);
            }
        }

        internal static string Msg_NotAllowedEntries {
            get {
                return ResourceManager.GetString("Msg_NotAllowedEntries", resourceCulture);
            }
        }

        internal static string Msg_NothingToImport {
            get {
                return ResourceManager.GetString("Msg_NothingToImport", resourceCulture);
            }
        }

        internal static string Msg_ToImport {
            get {
                return ResourceManager.GetString("Msg_ToImport", resourceCulture);
            }
        }

        internal static string Prg_Export_Error_DDia {
            get {
                return ResourceManager.GetString("Prg_Export_Error_DDia", resourceCulture);
            }
        }

        internal static string Prg_Export_Error_Leistungen {
            get {
                return ResourceManager.GetString("Prg_Export_Error_Leistungen", resourceCulture);
            }
        }

        internal static string Prg_Msg_DiagnoseWithAttachment_InfoText {
            get {
                return ResourceManager.GetString("Prg_Msg_DiagnoseWithAttachment_InfoText", resourceCulture);
            }
        }

        internal static string Prg_Msg_ImportCouldntStart {
            get {
                return ResourceManager.GetString("Prg_Msg_ImportCouldntStart", resourceCulture);
            }
        }

        internal static string Prg_Msg_ImportFailed {
            get {
                return ResourceManager.GetString("Prg_Msg_ImportFailed", resourceCulture);
            }
        }

        internal static string Prg_Msg_NothingSelected {
            get {
                return ResourceManager.GetString("Prg_Msg_NothingSelected", resourceCulture);
            }
        }

        internal static string Prg_Msg_OnExporting {
            get {
                return ResourceManager.GetString("Prg_Msg_OnExporting", resourceCulture);
            }
        }

        internal static string Prg_Msg_OnImporting {
            get {
                return ResourceManager.GetString("Prg_Msg_OnImporting", resourceCulture);
            }
        }

        internal static string Prg_Msg_PartlyImported {
            get {
                return ResourceManager.GetString("Prg_Msg_PartlyImported", resourceCulture);
            }
        }

        internal static string Prg_Msg_WrongExport {
            get {
                return ResourceManager.GetString("Prg_Msg_WrongExport", resourceCulture);
            }
        }

        internal static string Prg_MsgYesNo_PDForCDA {
            get {
                return ResourceManager.GetString("Prg_MsgYesNo_PDForCDA", resourceCulture);
            }
        }

        internal static string Prg_OptionsCategory_Communication {
            get {
                return ResourceManager.GetString("Prg_OptionsCategory_Communication", resourceCulture);
            }
        }

        internal static string Prg_OptionsSubCategory_Prg {
            get {
                return ResourceManager.GetString("Prg_OptionsSubCategory_Prg", resourceCulture);
            }
        }

        internal static string Prg_Ribbon_Group_Caption {
            get {
                return ResourceManager.GetString("Prg_Ribbon_Group_Caption", resourceCulture);
            }
        }

        internal static string Prg_Ribbon_Popup_Caption {
            get {
                return ResourceManager.GetString("Prg_Ribbon_Popup_Caption", resourceCulture);
            }
        }

        internal static string Prg_Ribbon_PopupItem_DownloadDocs_Caption {
            get {
                return ResourceManager.GetString("Prg_Ribbon_PopupItem_DownloadDocs_Caption", resourceCulture);
            }
        }

        internal static string Prg_Ribbon_PopupItem_UploadDoc_Caption {
            get {
                return ResourceManager.GetString("Prg_Ribbon_PopupItem_UploadDoc_Caption", resourceCulture);
            }
        }

        internal static string UserMessageCommunicationCouldntStart {
            get {
                return ResourceManager.GetString("UserMessageCommunicationCouldntStart", resourceCulture);
            }
        }

        internal static string UserMessageErrorStartingCommunication {
            get {
                return ResourceManager.GetString("UserMessageErrorStartingCommunication", resourceCulture);
            }
        }

        internal static string WithPxsSynchronizedEntry {
            get {
                return ResourceManager.GetString("WithPxsSynchronizedEntry", resourceCulture);
            }
        }
    }
}
