namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Forms.KinderUHeft.SR", typeof(SR).Assembly);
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
        ///   Looks up a localized string similar to Das Alter liegt außerhalb des Bereichs der Kurve (1 bis 12 Monate)..
        /// </summary>
        internal static string ChartError_Age1 {
            get {
                return ResourceManager.GetString("ChartError_Age1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Alter liegt außerhalb des Bereichs der Kurve (12 bis 48 Monate)..
        /// </summary>
        internal static string ChartError_Age2 {
            get {
                return ResourceManager.GetString("ChartError_Age2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Alter liegt außerhalb des Bereichs der Kurve (0 bis 7 Jahre)..
        /// </summary>
        internal static string ChartError_Age3 {
            get {
                return ResourceManager.GetString("ChartError_Age3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Body Mass Index liegt außerhalb des Bereichs der Kurve (10 bis 22)..
        /// </summary>
        internal static string ChartError_BMI {
            get {
                return ResourceManager.GetString("ChartError_BMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für die Perzentilkurven muss das Geschlecht des Patienten männlich oder weiblich sein..
        /// </summary>
        internal static string ChartError_GenderMissing {
            get {
                return ResourceManager.GetString("ChartError_GenderMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Kopfumfang liegt außerhalb des Bereichs der Kurve (32 bis 55 cm)..
        /// </summary>
        internal static string ChartError_HeadSize {
            get {
                return ResourceManager.GetString("ChartError_HeadSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Körperlänge oder Körpergewicht liegt außerhalb des Bereichs der Kurve..
        /// </summary>
        internal static string ChartError_Height {
            get {
                return ResourceManager.GetString("ChartError_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zum eingegebenen ICD10-Code wurde keine Diagnose gefunden!.
        /// </summary>
        internal static string Error_NoMatch_ICD10 {
            get {
                return ResourceManager.GetString("Error_NoMatch_ICD10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kinderuntersuchungsheft vom {0}.
        /// </summary>
        internal static string KinderUHeftService_DocumentationFromDate {
            get {
                return ResourceManager.GetString("KinderUHeftService_DocumentationFromDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Legt für den aktuellen Patienten ein neues Kinderuntersuchungsheft an..
        /// </summary>
        internal static string KinderUHeftService_NewDocDescLong {
            get {
                return ResourceManager.GetString("KinderUHeftService_NewDocDescLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kinder-U-Heft.
        /// </summary>
        internal static string KinderUHeftService_NewDocDescShort {
            get {
                return ResourceManager.GetString("KinderUHeftService_NewDocDescShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neues Kinderuntersuchungsheft.
        /// </summary>
        internal static string KinderUHeftService_NewDocumentation {
            get {
                return ResourceManager.GetString("KinderUHeftService_NewDocumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Dokumentation enthält keine Untersuchung und kann so nicht gesichert werden..
        /// </summary>
        internal static string NoExam {
            get {
                return ResourceManager.GetString("NoExam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll die aktuelle Kinderuntersuchungsheft-Dokumentation gesichert werden?.
        /// </summary>
        internal static string SaveMessage {
            get {
                return ResourceManager.GetString("SaveMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warnung.
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
