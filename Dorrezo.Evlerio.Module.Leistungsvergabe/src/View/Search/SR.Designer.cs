namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///Initialisiert eine neue Instanz der Klasse SR.
        ///</summary>
        internal SR() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        ///</summary>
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle BG ähnelt.
        /// </summary>
        internal static string AllBG {
            get {
                return ResourceManager.GetString("AllBG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle EBM ähnelt.
        /// </summary>
        internal static string AllEbm {
            get {
                return ResourceManager.GetString("AllEbm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle GOÄ ähnelt.
        /// </summary>
        internal static string AllGoae {
            get {
                return ResourceManager.GetString("AllGoae", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle HÄVGV ähnelt.
        /// </summary>
        internal static string AllWeldelor {
            get {
                return ResourceManager.GetString("AllWeldelor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche final nach Leistungen basieres auf dem gewählten Katalog ähnelt.
        /// </summary>
        internal static string CatalogbasedSearchLabel {
            get {
                return ResourceManager.GetString("CatalogbasedSearchLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Katalog ähnelt.
        /// </summary>
        internal static string Catalogue {
            get {
                return ResourceManager.GetString("Catalogue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche nach Leistungen des aktuellen Scheins ähnelt.
        /// </summary>
        internal static string CurrentSchein {
            get {
                return ResourceManager.GetString("CurrentSchein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschung der Leistung fehlgeschlagen. Grund: {0} ähnelt.
        /// </summary>
        internal static string DeleteLeistungFailed {
            get {
                return ResourceManager.GetString("DeleteLeistungFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistung wirklich löschen? ähnelt.
        /// </summary>
        internal static string DeleteLeistungMessage {
            get {
                return ResourceManager.GetString("DeleteLeistungMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagtrennung auch löschen? ähnelt.
        /// </summary>
        internal static string DeleteTagtrennungWarning {
            get {
                return ResourceManager.GetString("DeleteTagtrennungWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die auf Fall/Gruppen-Vor- oder -Abschlag wurde wegen fehlender FaV / Gruppenvorschläge ABRD 1008- und Abschlagparametern ABRD 1020 nichtausgeführt ähnelt.
        /// </summary>
        internal static string FaV_ABRD1008 {
            get {
                return ResourceManager.GetString("FaV_ABRD1008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche nach Kennziffern ähnelt.
        /// </summary>
        internal static string Kennziffern {
            get {
                return ResourceManager.GetString("Kennziffern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistungsketten ähnelt.
        /// </summary>
        internal static string Leistungsketten {
            get {
                return ResourceManager.GetString("Leistungsketten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche final nach Leistungen basierend auf Leistungsketten ähnelt..
        /// </summary>
        internal static string LeistungskettenLabel {
            get {
                return ResourceManager.GetString("LeistungskettenLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler in der Funktion LeistungsControl.LeistungUpdate ähnelt.
        /// </summary>
        internal static string LeistungUpdateFailedEx {
            get {
                return ResourceManager.GetString("LeistungUpdateFailedEx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Leistung &apos;{0}&apos; ist bereits abgerechnet und kann nicht gelöscht werden ähnelt.
        /// </summary>
        internal static string Message_LeistungAlreadyAccounted {
            get {
                return ResourceManager.GetString("Message_LeistungAlreadyAccounted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die häufig eingesetzte Leistungsketten ähnelt.
        /// </summary>
        internal static string MostAssignedLeistungsketten {
            get {
                return ResourceManager.GetString("MostAssignedLeistungsketten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die häufig eingesetzte Leistungsziffern ähnelt.
        /// </summary>
        internal static string MostAssignedLeistungsziffern {
            get {
                return ResourceManager.GetString("MostAssignedLeistungsziffern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die __all ähnelt.
        /// </summary>
        internal static string NodeKeyAll {
            get {
                return ResourceManager.GetString("NodeKeyAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die __allBG ähnelt.
        /// </summary>
        internal static string NodeKeyAllBG {
            get {
                return ResourceManager.GetString("NodeKeyAllBG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die __allEbm ähnelt.
        /// </summary>
        internal static string NodeKeyAllEbm {
            get {
                return ResourceManager.GetString("NodeKeyAllEbm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die __allGoae ähnelt.
        /// </summary>
        internal static string NodeKeyAllGoae {
            get {
                return ResourceManager.GetString("NodeKeyAllGoae", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die __allWeldelor ähnelt.
        /// </summary>
        internal static string NodeKeyAllWeldelor {
            get {
                return ResourceManager.GetString("NodeKeyAllWeldelor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die currentSchein ähnelt.
        /// </summary>
        internal static string NodeKeyCurrentSchein {
            get {
                return ResourceManager.GetString("NodeKeyCurrentSchein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die __kennziffer ähnelt.
        /// </summary>
        internal static string NodeKeyKennziffer {
            get {
                return ResourceManager.GetString("NodeKeyKennziffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die __patientCatalog ähnelt.
        /// </summary>
        internal static string NodeKeyPatientCatalog {
            get {
                return ResourceManager.GetString("NodeKeyPatientCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die eigene Kategorien ähnelt.
        /// </summary>
        internal static string OwnCategories {
            get {
                return ResourceManager.GetString("OwnCategories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die eigene Leistungsziffern ähnelt.
        /// </summary>
        internal static string OwnLeistungsziffern {
            get {
                return ResourceManager.GetString("OwnLeistungsziffern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patient ähnelt.
        /// </summary>
        internal static string Patient {
            get {
                return ResourceManager.GetString("Patient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche nach Leistungen des aktuellen Patienten ähnelt.
        /// </summary>
        internal static string PatientBasedSearchLabel {
            get {
                return ResourceManager.GetString("PatientBasedSearchLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschung der Tagtrennung fehlgeschlagen. Grund:  {0} ähnelt.
        /// </summary>
        internal static string RemoveTagtrennungFailed {
            get {
                return ResourceManager.GetString("RemoveTagtrennungFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche ähnelt.
        /// </summary>
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler in der Funktion LeistungsControl.SearchTask ähnelt.
        /// </summary>
        internal static string SearchError {
            get {
                return ResourceManager.GetString("SearchError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Operation ähnelt.
        /// </summary>
        internal static string Surgery {
            get {
                return ResourceManager.GetString("Surgery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche final nach Leistungen basierend auf der OP/Leistungskomplexzuordnung ähnelt.
        /// </summary>
        internal static string SurgeryBasedSearchLabel {
            get {
                return ResourceManager.GetString("SurgeryBasedSearchLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagtrennung existiert bereits für diese Leistung. ähnelt.
        /// </summary>
        internal static string TagtrennungAlreadyExists {
            get {
                return ResourceManager.GetString("TagtrennungAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Leistung &apos;{0}&apos; konnte nicht der Tagtrennung hinzugefügt werden. ähnelt.
        /// </summary>
        internal static string TagtrennungsLeistungMissing {
            get {
                return ResourceManager.GetString("TagtrennungsLeistungMissing", resourceCulture);
            }
        }
    }
}
