namespace Dorrezo.Evlerio.DataExchange.Xdt {
    /// <summary>
    ///   A strongly-typed resource class holding the xDT mapping definitions (MappingFiles.resx);
    ///   each entry is the XML text that MappingDefinition reads. An entry the resource does not
    ///   hold gives null, which MappingDefinition rejects with InvalidMappingDefinitionException.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MappingFiles {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MappingFiles() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.DataExchange.Xdt.MappingFiles", typeof(MappingFiles).Assembly);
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
        ///   Looks up the mapping of the ADT import.
        /// </summary>
        internal static string AdtMapping {
            get {
                return ResourceManager.GetString("AdtMapping", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the BDT import.
        /// </summary>
        internal static string BDTStandard {
            get {
                return ResourceManager.GetString("BDTStandard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the BDT import of TurboMed files.
        /// </summary>
        internal static string BDTTM {
            get {
                return ResourceManager.GetString("BDTTM", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the GDT import.
        /// </summary>
        internal static string GDTStandard {
            get {
                return ResourceManager.GetString("GDTStandard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the GDT import of CardioDemo files.
        /// </summary>
        internal static string GDTCardioDemo {
            get {
                return ResourceManager.GetString("GDTCardioDemo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the PDT import.
        /// </summary>
        internal static string XpmPdtMapping {
            get {
                return ResourceManager.GetString("XpmPdtMapping", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the LDT import.
        /// </summary>
        internal static string LdtMapping {
            get {
                return ResourceManager.GetString("LdtMapping", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the LDT check rules, LDT 1001.02.
        /// </summary>
        internal static string LdtRules_LDT100102 {
            get {
                return ResourceManager.GetString("LdtRules_LDT100102", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the LDT check rules, LDT 1014.01.
        /// </summary>
        internal static string LdtRules_LDT101401 {
            get {
                return ResourceManager.GetString("LdtRules_LDT101401", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the LDT rules to fields, LDT 1001.02.
        /// </summary>
        internal static string LdtRulesToFields {
            get {
                return ResourceManager.GetString("LdtRulesToFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up the mapping of the LDT rules to fields, LDT 1014.01.
        /// </summary>
        internal static string LdtRulesToFields_LDT101401 {
            get {
                return ResourceManager.GetString("LdtRulesToFields_LDT101401", resourceCulture);
            }
        }
    }
}
