namespace Dorrezo.Evlerio.Module.Accounting {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   (the accounting module's root resources: ribbon texts and images, the practice fee
    ///   status texts and icons)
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Accounting.SR", typeof(SR).Assembly);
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
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AbrechnungPrivat_P_small {
            get {
                object obj = ResourceManager.GetObject("AbrechnungPrivat_P_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AbrechnungPrivat_R_small {
            get {
                object obj = ResourceManager.GetObject("AbrechnungPrivat_R_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BG_UV_Trager_16x16 {
            get {
                object obj = ResourceManager.GetObject("BG_UV_Trager_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mahnlauf starten.
        /// </summary>
        internal static string CommandButton_PLDunningStart_Caption {
            get {
                return ResourceManager.GetString("CommandButton_PLDunningStart_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Startet den Mahnlauf der Privatabrechnung.
        /// </summary>
        internal static string CommandButton_PLDunningStart_Tooltip {
            get {
                return ResourceManager.GetString("CommandButton_PLDunningStart_Tooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Privatabrechnung starten.
        /// </summary>
        internal static string CommandButton_PLStart_Caption {
            get {
                return ResourceManager.GetString("CommandButton_PLStart_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hausarzt.
        /// </summary>
        internal static string CommandGroupHausarzt {
            get {
                return ResourceManager.GetString("CommandGroupHausarzt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap gelb_fragezeichen {
            get {
                object obj = ResourceManager.GetObject("gelb_fragezeichen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MoveFirst {
            get {
                object obj = ResourceManager.GetObject("MoveFirst", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MoveLast {
            get {
                object obj = ResourceManager.GetObject("MoveLast", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Next {
            get {
                object obj = ResourceManager.GetObject("Next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Patientenquittung_small {
            get {
                object obj = ResourceManager.GetObject("Patientenquittung_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die Leistung {2} des Scheins {0} (Nr. {1}) wird gelöscht. Fortfahren?.
        /// </summary>
        internal static string PracticeFeeEditControl_MessageDeleteLeistung {
            get {
                return ResourceManager.GetString("PracticeFeeEditControl_MessageDeleteLeistung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap praxisgb_entfaellt {
            get {
                object obj = ResourceManager.GetObject("praxisgb_entfaellt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap praxisgb_ueberweisung {
            get {
                object obj = ResourceManager.GetObject("praxisgb_ueberweisung", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Praxisgebuehr_small {
            get {
                object obj = ResourceManager.GetObject("Praxisgebuehr_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Previous {
            get {
                object obj = ResourceManager.GetObject("Previous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rechnungsverwaltung_small {
            get {
                object obj = ResourceManager.GetObject("Rechnungsverwaltung_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to BG-Verwaltung.
        /// </summary>
        internal static string RibbonBGManagement {
            get {
                return ResourceManager.GetString("RibbonBGManagement", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to BG-Fälle verwalten.
        /// </summary>
        internal static string RibbonBGManagementTooltip {
            get {
                return ResourceManager.GetString("RibbonBGManagementTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Abrechnung.
        /// </summary>
        internal static string RibbonBilling {
            get {
                return ResourceManager.GetString("RibbonBilling", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to BG.
        /// </summary>
        internal static string RibbonBillingBG {
            get {
                return ResourceManager.GetString("RibbonBillingBG", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to BG-Abrechnung.
        /// </summary>
        internal static string RibbonBillingBGAbrechnung {
            get {
                return ResourceManager.GetString("RibbonBillingBGAbrechnung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GKV.
        /// </summary>
        internal static string RibbonBillingGKV {
            get {
                return ResourceManager.GetString("RibbonBillingGKV", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Privatabrechnung.
        /// </summary>
        internal static string RibbonBillingPrivatabrechnung {
            get {
                return ResourceManager.GetString("RibbonBillingPrivatabrechnung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Privat-/BG-Abrechnung.
        /// </summary>
        internal static string RibbonBillingPrivatBGAbrechnung {
            get {
                return ResourceManager.GetString("RibbonBillingPrivatBGAbrechnung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Privat.
        /// </summary>
        internal static string RibbonBillingPrivate {
            get {
                return ResourceManager.GetString("RibbonBillingPrivate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Privat/BG.
        /// </summary>
        internal static string RibbonBillingPrivateBG {
            get {
                return ResourceManager.GetString("RibbonBillingPrivateBG", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Privatstatistik.
        /// </summary>
        internal static string RibbonBillingPrivateStatistic {
            get {
                return ResourceManager.GetString("RibbonBillingPrivateStatistic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rechnungsverwaltung.
        /// </summary>
        internal static string RibbonBillingRechnungsverwaltung {
            get {
                return ResourceManager.GetString("RibbonBillingRechnungsverwaltung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kodierregeln.
        /// </summary>
        internal static string RibbonCodingRules {
            get {
                return ResourceManager.GetString("RibbonCodingRules", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tagesstatistik.
        /// </summary>
        internal static string RibbonDailystatistic {
            get {
                return ResourceManager.GetString("RibbonDailystatistic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GKV-Tagesstatistik.
        /// </summary>
        internal static string RibbonGKVDailyStatistic {
            get {
                return ResourceManager.GetString("RibbonGKVDailyStatistic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kassenabrechnung.
        /// </summary>
        internal static string RibbonKassenabrechnung {
            get {
                return ResourceManager.GetString("RibbonKassenabrechnung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quittungen.
        /// </summary>
        internal static string RibbonReceiptmanagement {
            get {
                return ResourceManager.GetString("RibbonReceiptmanagement", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rot_ausrufezeichen {
            get {
                object obj = ResourceManager.GetObject("rot_ausrufezeichen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ambulante Behandlung.
        /// </summary>
        internal static string ShortDescriptionAmbulanteBehandlung {
            get {
                return ResourceManager.GetString("ShortDescriptionAmbulanteBehandlung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Belegärztliche Behandlung.
        /// </summary>
        internal static string ShortDescriptionBelegaerztlicheBehandlung {
            get {
                return ResourceManager.GetString("ShortDescriptionBelegaerztlicheBehandlung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IV-Schein.
        /// </summary>
        internal static string ShortDescriptionIvSchein {
            get {
                return ResourceManager.GetString("ShortDescriptionIvSchein", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kostenerstattung.
        /// </summary>
        internal static string ShortDescriptionKostenerstattung {
            get {
                return ResourceManager.GetString("ShortDescriptionKostenerstattung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Notfall.
        /// </summary>
        internal static string ShortDescriptionNotfall {
            get {
                return ResourceManager.GetString("ShortDescriptionNotfall", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Überweisung.
        /// </summary>
        internal static string ShortDescriptionUeberweisung {
            get {
                return ResourceManager.GetString("ShortDescriptionUeberweisung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Status_Present {
            get {
                object obj = ResourceManager.GetObject("Status_Present", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tageskontrolllist_small {
            get {
                object obj = ResourceManager.GetObject("Tageskontrolllist_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
