namespace Dorrezo.Evlerio.Win {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SR() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Win.SR", typeof(SR).Assembly);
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
        
        internal static string CareProviderSelection_BG {
            get {
                return ResourceManager.GetString("CareProviderSelection_BG", resourceCulture);
            }
        }
        
        internal static string CareProviderSelection_Gesetzlich {
            get {
                return ResourceManager.GetString("CareProviderSelection_Gesetzlich", resourceCulture);
            }
        }
        
        internal static string CareProviderSelection_IV {
            get {
                return ResourceManager.GetString("CareProviderSelection_IV", resourceCulture);
            }
        }
        
        internal static string CareProviderSelection_Privat {
            get {
                return ResourceManager.GetString("CareProviderSelection_Privat", resourceCulture);
            }
        }
        
        internal static string CostCenterSelection_NoCostCenter {
            get {
                return ResourceManager.GetString("CostCenterSelection_NoCostCenter", resourceCulture);
            }
        }
        
        internal static string CustomDateTimePicker_DateChangedForMinMax {
            get {
                return ResourceManager.GetString("CustomDateTimePicker_DateChangedForMinMax", resourceCulture);
            }
        }
        
        internal static string NavigationPanel_ResultsCurrentlyShown {
            get {
                return ResourceManager.GetString("NavigationPanel_ResultsCurrentlyShown", resourceCulture);
            }
        }
        
        internal static string NavigationPanel_RowsPerPageText {
            get {
                return ResourceManager.GetString("NavigationPanel_RowsPerPageText", resourceCulture);
            }
        }
        
        internal static string QuarterSelection_NoQuartal {
            get {
                return ResourceManager.GetString("QuarterSelection_NoQuartal", resourceCulture);
            }
        }
        
        internal static string RegexExtender_PrefixMultipleErrors {
            get {
                return ResourceManager.GetString("RegexExtender_PrefixMultipleErrors", resourceCulture);
            }
        }
        
        internal static string RegexExtender_PrefixOneError {
            get {
                return ResourceManager.GetString("RegexExtender_PrefixOneError", resourceCulture);
            }
        }
        
        internal static string SearchInProgress_PleaseWait {
            get {
                return ResourceManager.GetString("SearchInProgress_PleaseWait", resourceCulture);
            }
        }
        
        internal static string XdtViewer_Error_DataSource {
            get {
                return ResourceManager.GetString("XdtViewer_Error_DataSource", resourceCulture);
            }
        }
        
        internal static string XdtViewer_Message_InvalidFileType {
            get {
                return ResourceManager.GetString("XdtViewer_Message_InvalidFileType", resourceCulture);
            }
        }
        
        internal static string XdtViewer_Show_Failed {
            get {
                return ResourceManager.GetString("XdtViewer_Show_Failed", resourceCulture);
            }
        }
    }
}
