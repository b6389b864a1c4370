namespace Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations.SR", typeof(SR).Assembly);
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
        ///   Looks up a localized string similar to RecallDocument.
        /// </summary>
        internal static string Recall_RecallDocumentId {
            get {
                return ResourceManager.GetString("Recall_RecallDocumentId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recall-Liste.
        /// </summary>
        internal static string RecallListView {
            get {
                return ResourceManager.GetString("RecallListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seite.
        /// </summary>
        internal static string PrintPage {
            get {
                return ResourceManager.GetString("PrintPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle.
        /// </summary>
        internal static string Print_All {
            get {
                return ResourceManager.GetString("Print_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Betriebsstätte.
        /// </summary>
        internal static string RecallListPrint_CostCenter {
            get {
                return ResourceManager.GetString("RecallListPrint_CostCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arzt.
        /// </summary>
        internal static string RecallListPrint_CareProvider {
            get {
                return ResourceManager.GetString("RecallListPrint_CareProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Art.
        /// </summary>
        internal static string RecallListPrint_Type {
            get {
                return ResourceManager.GetString("RecallListPrint_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        internal static string RecallListPrint_State {
            get {
                return ResourceManager.GetString("RecallListPrint_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeitraum.
        /// </summary>
        internal static string RecallListPrint_TimeRange {
            get {
                return ResourceManager.GetString("RecallListPrint_TimeRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erstellt am.
        /// </summary>
        internal static string RecallListPrint_Created {
            get {
                return ResourceManager.GetString("RecallListPrint_Created", resourceCulture);
            }
        }
        
    }
}
