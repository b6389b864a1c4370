namespace Dorrezo.Communication {
    using System;


    /// <summary>
    ///   A strongly-typed resource class for the communication layer's texts (SR.resx beside it).
    /// </summary>
    internal class SR {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SR() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Communication.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to gesichert.
        /// </summary>
        internal static string DiagnosisAddendum_Certain {
            get {
                return ResourceManager.GetString("DiagnosisAddendum_Certain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ausgeschlossen.
        /// </summary>
        internal static string DiagnosisAddendum_Exclusion {
            get {
                return ResourceManager.GetString("DiagnosisAddendum_Exclusion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zustand nach.
        /// </summary>
        internal static string DiagnosisAddendum_Past {
            get {
                return ResourceManager.GetString("DiagnosisAddendum_Past", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verdacht auf.
        /// </summary>
        internal static string DiagnosisAddendum_Suspected {
            get {
                return ResourceManager.GetString("DiagnosisAddendum_Suspected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to beidseitig.
        /// </summary>
        internal static string DiagnosisLocalization_Both {
            get {
                return ResourceManager.GetString("DiagnosisLocalization_Both", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to links.
        /// </summary>
        internal static string DiagnosisLocalization_Left {
            get {
                return ResourceManager.GetString("DiagnosisLocalization_Left", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to rechts.
        /// </summary>
        internal static string DiagnosisLocalization_Right {
            get {
                return ResourceManager.GetString("DiagnosisLocalization_Right", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The operation is not supported by this platform..
        /// </summary>
        internal static string Exception_Implementation_UnsupportedInfo {
            get {
                return ResourceManager.GetString("Exception_Implementation_UnsupportedInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The operation is not supported by this platform for a request of type {0}..
        /// </summary>
        internal static string Exception_Implementation_UnsupportedInfo_Type {
            get {
                return ResourceManager.GetString("Exception_Implementation_UnsupportedInfo_Type", resourceCulture);
            }
        }
    }
}
