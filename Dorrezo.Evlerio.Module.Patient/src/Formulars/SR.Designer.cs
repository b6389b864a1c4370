namespace Dorrezo.Evlerio.Module.Patient.Formulars {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Patient.Formulars.SR", typeof(SR).Assembly);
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
        ///   Looks up a localized string similar to Farbe.
        /// </summary>
        internal static string FormularsSearchResultsControlFormularTemplate_Header_BackColor {
            get {
                return ResourceManager.GetString("FormularsSearchResultsControlFormularTemplate_Header_BackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gruppe.
        /// </summary>
        internal static string FormularsSearchResultsControlFormularTemplate_Header_Container {
            get {
                return ResourceManager.GetString("FormularsSearchResultsControlFormularTemplate_Header_Container", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beschreibung.
        /// </summary>
        internal static string FormularsSearchResultsControlFormularTemplate_Header_Description {
            get {
                return ResourceManager.GetString("FormularsSearchResultsControlFormularTemplate_Header_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kürzel.
        /// </summary>
        internal static string FormularsSearchResultsControlFormularTemplate_Header_Short {
            get {
                return ResourceManager.GetString("FormularsSearchResultsControlFormularTemplate_Header_Short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ.
        /// </summary>
        internal static string FormularsSearchResultsControlFormularTemplate_Header_Type {
            get {
                return ResourceManager.GetString("FormularsSearchResultsControlFormularTemplate_Header_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Formular ist nicht mehr gültig..
        /// </summary>
        internal static string FormularsSearchResultsControlPatient_FormularNotValid {
            get {
                return ResourceManager.GetString("FormularsSearchResultsControlPatient_FormularNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formularvorlagen.
        /// </summary>
        internal static string FormularsSearchWindow_FormularTemplateSearch {
            get {
                return ResourceManager.GetString("FormularsSearchWindow_FormularTemplateSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Patientenformulare.
        /// </summary>
        internal static string FormularsSearchWindow_PatientSearch {
            get {
                return ResourceManager.GetString("FormularsSearchWindow_PatientSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle Formulare des Patienten.
        /// </summary>
        internal static string FormularsView_AllPatientFormulars {
            get {
                return ResourceManager.GetString("FormularsView_AllPatientFormulars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hintergrundfarbe.
        /// </summary>
        internal static string FormularsView_BackColor {
            get {
                return ResourceManager.GetString("FormularsView_BackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktueller Schein.
        /// </summary>
        internal static string FormularsView_CurrentSchein {
            get {
                return ResourceManager.GetString("FormularsView_CurrentSchein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formularbeschreibung.
        /// </summary>
        internal static string FormularsView_DetailTextLong {
            get {
                return ResourceManager.GetString("FormularsView_DetailTextLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formular.
        /// </summary>
        internal static string FormularsView_FormName {
            get {
                return ResourceManager.GetString("FormularsView_FormName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gültig ab.
        /// </summary>
        internal static string FormularsView_FormValidFrom {
            get {
                return ResourceManager.GetString("FormularsView_FormValidFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formularsuche.
        /// </summary>
        internal static string FormularsView_FormularSearch {
            get {
                return ResourceManager.GetString("FormularsView_FormularSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IDEntry.
        /// </summary>
        internal static string FormularsView_IDEntry {
            get {
                return ResourceManager.GetString("FormularsView_IDEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IDEntryDetail.
        /// </summary>
        internal static string FormularsView_IDEntryDetail {
            get {
                return ResourceManager.GetString("FormularsView_IDEntryDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IDEntryType.
        /// </summary>
        internal static string FormularsView_IDEntryType {
            get {
                return ResourceManager.GetString("FormularsView_IDEntryType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist kein Patient ausgewählt..
        /// </summary>
        internal static string FormularsView_NoPatientAvailable {
            get {
                return ResourceManager.GetString("FormularsView_NoPatientAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formulare des Patienten.
        /// </summary>
        internal static string FormularsView_PatientBasedSearch {
            get {
                return ResourceManager.GetString("FormularsView_PatientBasedSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PatientId.
        /// </summary>
        internal static string FormularsView_PatientId {
            get {
                return ResourceManager.GetString("FormularsView_PatientId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gedruckt.
        /// </summary>
        internal static string FormularsView_Printed {
            get {
                return ResourceManager.GetString("FormularsView_Printed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemType.
        /// </summary>
        internal static string FormularsView_SystemType {
            get {
                return ResourceManager.GetString("FormularsView_SystemType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum.
        /// </summary>
        internal static string FormularsView_TimeInserted {
            get {
                return ResourceManager.GetString("FormularsView_TimeInserted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formulartyp.
        /// </summary>
        internal static string FormularsView_TypeLong {
            get {
                return ResourceManager.GetString("FormularsView_TypeLong", resourceCulture);
            }
        }
        
    }
}
