namespace Dorrezo.Evlerio.Module.Imaging
{
    /// <summary>
    ///   Provides strongly typed resource accessor properties.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Imaging.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imaging device not found.
        /// </summary>
        internal static string ArgumentExceptionDeviceNotFound {
            get {
                return ResourceManager.GetString("ArgumentExceptionDeviceNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File name extension {0} is not supported.
        /// </summary>
        internal static string ArgumentExceptionImageFormatNotSupported {
            get {
                return ResourceManager.GetString("ArgumentExceptionImageFormatNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid value.
        /// </summary>
        internal static string ArgumentExceptionInvalidValue {
            get {
                return ResourceManager.GetString("ArgumentExceptionInvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UserService not available..
        /// </summary>
        internal static string ClientExceptionUserServiceNotAvailable {
            get {
                return ResourceManager.GetString("ClientExceptionUserServiceNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan image....
        /// </summary>
        internal static string CmdAcquireImageCaption {
            get {
                return ResourceManager.GetString("CmdAcquireImageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan image....
        /// </summary>
        internal static string CmdAcquireImageTooltip {
            get {
                return ResourceManager.GetString("CmdAcquireImageTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miscellaneous.
        /// </summary>
        internal static string CmdCategoryMisc {
            get {
                return ResourceManager.GetString("CmdCategoryMisc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image scanned or imported on: {0}.
        /// </summary>
        internal static string EntryDescriptionFmt {
            get {
                return ResourceManager.GetString("EntryDescriptionFmt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No devices available.
        /// </summary>
        internal static string ErrorNoDevicesAvailable {
            get {
                return ResourceManager.GetString("ErrorNoDevicesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error during image transfer.
        ///The Image can&apos;t be inserted.
        ///
        ///{0}.
        /// </summary>
        internal static string ErrorTransferingImage {
            get {
                return ResourceManager.GetString("ErrorTransferingImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image scanned or imported ({0}) on: {1}.
        /// </summary>
        internal static string FileDescriptonFmt {
            get {
                return ResourceManager.GetString("FileDescriptonFmt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FolderScan: Directory &apos;{0}&apos; not found..
        /// </summary>
        internal static string FolderScan_Error_DirectoryNotFound {
            get {
                return ResourceManager.GetString("FolderScan_Error_DirectoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Scannen_16 {
            get {
                object obj = ResourceManager.GetObject("Scannen_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following parameter is missing in the ScanSettings\nwhich is used by the service &apos;{1}&apos;:\n\n{0}\nPlease add the parameter to the\nCo|KomBaseConfig.xml\nfile.\n\n\nOr set the service in Settings | Miscellaneous to \n&quot;WIA&quot;.\n\n.
        /// </summary>
        internal static string ScanSettings_ErrorMessage {
            get {
                return ResourceManager.GetString("ScanSettings_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ScanSettings.
        /// </summary>
        internal static string ScanSettings_ErrorMessageTitle {
            get {
                return ResourceManager.GetString("ScanSettings_ErrorMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ScanSettings.
        /// </summary>
        internal static string ScanSettings_RibbonTitle {
            get {
                return ResourceManager.GetString("ScanSettings_RibbonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The service is not configured correctly!.
        /// </summary>
        internal static string ScanSettings_Service_ErrorMessageTitle {
            get {
                return ResourceManager.GetString("ScanSettings_Service_ErrorMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service configuration error!.
        /// </summary>
        internal static string ScanSettings_Service_WarningMessageTitle {
            get {
                return ResourceManager.GetString("ScanSettings_Service_WarningMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem occured during deleting scanned documents.
        ///Not all the documents could be deleted..
        /// </summary>
        internal static string ScanSettings_ServiceFolder_DeleteWariningMessage {
            get {
                return ResourceManager.GetString("ScanSettings_ServiceFolder_DeleteWariningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In the ScanSettings the following parameter is missing:
        ///{0}
        ///The service will be deactivated!.
        /// </summary>
        internal static string ScanSettings_ServiceFolder_ErrorEmptyPath {
            get {
                return ResourceManager.GetString("ScanSettings_ServiceFolder_ErrorEmptyPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select the directory from which the scanned image is to be retrieved.
        /// </summary>
        internal static string ScanSettings_ServiceFolder_FolderLannetorTitle {
            get {
                return ResourceManager.GetString("ScanSettings_ServiceFolder_FolderLannetorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please make sure all the settings of the service &apos;{0}&apos; are configured correctly!.
        /// </summary>
        internal static string ScanSettings_ServiceFolder_Info {
            get {
                return ResourceManager.GetString("ScanSettings_ServiceFolder_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The path of the directory you have chosen is not permitted.
        ///Please select another directory.
        /// </summary>
        internal static string ScanSettings_ServiceFolder_PathNotAllowed {
            get {
                return ResourceManager.GetString("ScanSettings_ServiceFolder_PathNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder.
        /// </summary>
        internal static string ScanSettings_ServiceName_Folder {
            get {
                return ResourceManager.GetString("ScanSettings_ServiceName_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanner.
        /// </summary>
        internal static string ScanSettings_ServiceName_Scanner {
            get {
                return ResourceManager.GetString("ScanSettings_ServiceName_Scanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No scanner found on the device.
        ///Twain is activated, but it might be a printer..
        /// </summary>
        internal static string ScanSettings_ServiceScanner_Info {
            get {
                return ResourceManager.GetString("ScanSettings_ServiceScanner_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a twain imaging services using VintaSoft.Twain in a synchronous way..
        /// </summary>
        internal static string TwainImagingServiceDescription {
            get {
                return ResourceManager.GetString("TwainImagingServiceDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a WIA imaging services in a synchronous way..
        /// </summary>
        internal static string WiaImagingServiceDescription {
            get {
                return ResourceManager.GetString("WiaImagingServiceDescription", resourceCulture);
            }
        }
    }
}
