namespace Dorrezo.Evlerio.Module.Patient.Printing {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Patient.Printing.SR", typeof(SR).Assembly);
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
        ///   Looks up a localized string similar to Ärzteliste.
        /// </summary>
        internal static string DoctorListPrint_Title {
            get {
                return ResourceManager.GetString("DoctorListPrint_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fachgebiet.
        /// </summary>
        internal static string DoctorListPrint_Section {
            get {
                return ResourceManager.GetString("DoctorListPrint_Section", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string DoctorListPrint_Name {
            get {
                return ResourceManager.GetString("DoctorListPrint_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Straße.
        /// </summary>
        internal static string DoctorListPrint_Street {
            get {
                return ResourceManager.GetString("DoctorListPrint_Street", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ort.
        /// </summary>
        internal static string DoctorListPrint_City {
            get {
                return ResourceManager.GetString("DoctorListPrint_City", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefon.
        /// </summary>
        internal static string DoctorListPrint_Telephone {
            get {
                return ResourceManager.GetString("DoctorListPrint_Telephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefon 2.
        /// </summary>
        internal static string DoctorListPrint_Telephone2 {
            get {
                return ResourceManager.GetString("DoctorListPrint_Telephone2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fax.
        /// </summary>
        internal static string DoctorListPrint_Fax {
            get {
                return ResourceManager.GetString("DoctorListPrint_Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartezimmerliste.
        /// </summary>
        internal static string WaitingRoomListPrint_Title {
            get {
                return ResourceManager.GetString("WaitingRoomListPrint_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartezimmer.
        /// </summary>
        internal static string WaitingRoomListPrint_Waitingroom {
            get {
                return ResourceManager.GetString("WaitingRoomListPrint_Waitingroom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nr..
        /// </summary>
        internal static string WaitingRoomListPrint_Number {
            get {
                return ResourceManager.GetString("WaitingRoomListPrint_Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string WaitingRoomListPrint_Name {
            get {
                return ResourceManager.GetString("WaitingRoomListPrint_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorname.
        /// </summary>
        internal static string WaitingRoomListPrint_Firstname {
            get {
                return ResourceManager.GetString("WaitingRoomListPrint_Firstname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geburtsdatum.
        /// </summary>
        internal static string WaitingRoomListPrint_BirthDate {
            get {
                return ResourceManager.GetString("WaitingRoomListPrint_BirthDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Termin.
        /// </summary>
        internal static string WaitingRoomListPrint_Time {
            get {
                return ResourceManager.GetString("WaitingRoomListPrint_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notiz.
        /// </summary>
        internal static string WaitingRoomListPrint_Remark {
            get {
                return ResourceManager.GetString("WaitingRoomListPrint_Remark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Betriebsstätte.
        /// </summary>
        internal static string Print_CostCenter {
            get {
                return ResourceManager.GetString("Print_CostCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erstellt am.
        /// </summary>
        internal static string Print_Created {
            get {
                return ResourceManager.GetString("Print_Created", resourceCulture);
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
        ///   Looks up a localized string similar to Beim Drucken ist ein Fehler aufgetreten..
        /// </summary>
        internal static string PrintError {
            get {
                return ResourceManager.GetString("PrintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es sind keine Daten zum Drucken vorhanden..
        /// </summary>
        internal static string Print_NoData {
            get {
                return ResourceManager.GetString("Print_NoData", resourceCulture);
            }
        }
    }
}
