/*
 * Exposes the bitmaps embedded in this assembly's "Dorrezo.Evlerio.Module.Patient.IR" resources as
 * static, typed properties, so calling code can name an image instead of passing a string key.
 * Every property takes the same path. It reads ResourceManager, which builds one manager on first
 * use and keeps it in a static field. It then asks that manager for the object stored under the
 * property's own key, using the shared Culture value, and casts the result to Bitmap. Culture is
 * the only state a caller can change, and a change applies to every later lookup through any
 * property. No call order is required, because whichever property is read first creates the
 * manager on demand.
 */
using System.Globalization;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;

namespace Dorrezo.Evlerio.Module.Patient {
    /// <summary>
    /// The GeneratedCode attribute records StronglyTypedResourceBuilder as the tool that produced
    /// the class. DebuggerNonUserCode tells the debugger to treat these members as non-user code,
    /// so stepping with Just My Code enabled passes over the property bodies instead of entering
    /// them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class IR {

        /// <summary>
        /// Holds the single ResourceManager shared by all properties. It stays null until the
        /// ResourceManager getter runs for the first time, and the only assignment to it is inside
        /// that getter, so it is never reset afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// This culture is passed to every GetObject call below. It starts as null, and a null
        /// culture makes ResourceManager look up resources for the current thread's
        /// CurrentUICulture. Because the field is static, one assignment changes the lookups of
        /// every caller in the process.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The constructor has an empty body and every other member is static, so reading a
        /// resource never needs an instance of IR.
        /// </summary>
        internal IR() {
        }

        /// <summary>
        /// EditorBrowsable with Advanced lets code editors hide this member from their default
        /// completion lists. It has no effect on what the property does at run time.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals tests identity against null, so the check does not depend on any
                // equality operator. The branch runs only while no manager has been stored yet;
                // once one is stored, later reads return it directly.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource file, here
                    // "Dorrezo.Evlerio.Module.Patient.IR.resources", in the assembly that defines
                    // IR. Creating the manager loads nothing yet, because resource sets are
                    // located on the first GetObject call. If no usable resource set with this
                    // base name can be found, that first call throws
                    // MissingManifestResourceException instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Patient.IR", typeof(IR).Assembly);
                    // The new manager is stored here so that later reads of any property reuse it
                    // and the resource sets it has already loaded, rather than building a fresh
                    // manager each time.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Reading gives back exactly the stored value, which may be null. It does not
                // report the culture that ResourceManager actually falls back to during a lookup.
                return resourceCulture;
            }
            set {
                // Assigning null restores lookups based on CurrentUICulture. Assigning a "de-DE"
                // culture, for example, makes a later GetObject("Back_16", culture) search de-DE
                // satellite resources first, then de, then the neutral resources in the main
                // assembly, and return the first entry found under that key.
                resourceCulture = value;
            }
        }


    /// <summary>
    /// Every property from here to the end has this same shape and differs only in its name and the
    /// key string it passes. The return type is Bitmap in each case, so callers get a typed
    /// reference without casting.
    /// </summary>
    internal static global::System.Drawing.Bitmap Abbrechen2_16 {
      get {
        // The lookup runs again on every read, because the class keeps no cache of its own besides
        // the manager; reading the same property twice makes two GetObject calls. The key is
        // matched case-sensitively against resource names, since IgnoreCase is left at its default
        // of false.
        object obj = ResourceManager.GetObject("Abbrechen2_16", resourceCulture);
        // When the key is missing, GetObject returns null and casting null to Bitmap gives null,
        // so the property returns null rather than throwing. If an entry stored under this key is
        // not a Bitmap, this cast throws InvalidCastException.
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap AK_patient_32x32 {
      get {
        // The property name and the key string are separate. Renaming the property leaves the
        // lookup unchanged, while editing only the quoted key makes the property look for a
        // different entry.
        object obj = ResourceManager.GetObject("AK_patient_32x32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap aufruf_karteikarte_16x16 {
      get {
        // Key comparison is exact. This lowercase "aufruf_karteikarte_16x16" would not find an
        // entry stored as "Aufruf_karteikarte_16x16", while the neighbouring Aufruf_Wartezimmer2
        // keys keep their capital A.
        object obj = ResourceManager.GetObject("aufruf_karteikarte_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Aufruf_Wartezimmer2_16 {
      get {
        object obj = ResourceManager.GetObject("Aufruf_Wartezimmer2_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Aufruf_Wartezimmer2_32 {
      get {
        // Aufruf_Wartezimmer2_16 and Aufruf_Wartezimmer2_32 are two independent entries. If one is
        // absent from the resources, the other still resolves, and only the absent one returns
        // null.
        object obj = ResourceManager.GetObject("Aufruf_Wartezimmer2_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ausrufezeichen__Clock_16x16 {
      get {
        // This key has two consecutive underscores after "ausrufezeichen". The lookup uses that
        // text exactly, so an entry named with a single underscore would not match it.
        object obj = ResourceManager.GetObject("ausrufezeichen__Clock_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ausrufezeichen_16x16 {
      get {
        object obj = ResourceManager.GetObject("ausrufezeichen_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ausrufezeichen_32x32 {
      get {
        object obj = ResourceManager.GetObject("ausrufezeichen_32x32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Back_16 {
      get {
        // Like the Start, End and Forward pairs further down, Back_16 and Back_Gray_16 are fetched
        // with separate keys. The class never derives one image from the other; each comes only
        // from its own stored entry.
        object obj = ResourceManager.GetObject("Back_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Back_Gray_16 {
      get {
        object obj = ResourceManager.GetObject("Back_Gray_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Bausteine_16 {
      get {
        object obj = ResourceManager.GetObject("Bausteine_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Bausteine_32 {
      get {
        object obj = ResourceManager.GetObject("Bausteine_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap bearbeiten {
      get {
        object obj = ResourceManager.GetObject("bearbeiten", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Card {
      get {
        // A key with no suffix, such as "Card", is looked up exactly like a suffixed one. Text
        // after an underscore has no meaning to ResourceManager; it is simply part of the name.
        object obj = ResourceManager.GetObject("Card", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Delivery_Note_16 {
      get {
        object obj = ResourceManager.GetObject("Delivery_Note_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Delivery_Note_32 {
      get {
        object obj = ResourceManager.GetObject("Delivery_Note_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap diag_edit {
      get {
        object obj = ResourceManager.GetObject("diag_edit", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap diversPicture {
      get {
        object obj = ResourceManager.GetObject("diversPicture", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap DMP_neu_16x16 {
      get {
        object obj = ResourceManager.GetObject("DMP_neu_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap dmp_patient_32x32 {
      get {
        object obj = ResourceManager.GetObject("dmp_patient_32x32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap document {
      get {
        // The key "document" starts with a lowercase letter, which the property name mirrors.
        // Because matching is case-sensitive, the stored resource must also start in lowercase for
        // this read to return a bitmap.
        object obj = ResourceManager.GetObject("document", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap E_Mail_export_16 {
      get {
        object obj = ResourceManager.GetObject("E_Mail_export_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap E_Mail_export_32 {
      get {
        object obj = ResourceManager.GetObject("E_Mail_export_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap EHC_EPrescription {
      get {
        // Matching is by whole name, not by prefix. Reading EHC_EPrescription therefore never
        // returns the entry stored under EHC_EPrescription_Read, and a missing EHC_EPrescription
        // entry gives null even when the longer key exists.
        object obj = ResourceManager.GetObject("EHC_EPrescription", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap EHC_EPrescription_Read {
      get {
        object obj = ResourceManager.GetObject("EHC_EPrescription_Read", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap EHC_Operation {
      get {
        // EHC_Operation and OperationEHC further down use different keys, so they resolve to
        // different entries even though their names share the same words.
        object obj = ResourceManager.GetObject("EHC_Operation", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Eintragstypenverwaltung_16 {
      get {
        object obj = ResourceManager.GetObject("Eintragstypenverwaltung_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Eintragstypenverwaltung_32 {
      get {
        object obj = ResourceManager.GetObject("Eintragstypenverwaltung_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap End_16 {
      get {
        object obj = ResourceManager.GetObject("End_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap End_Gray_16 {
      get {
        object obj = ResourceManager.GetObject("End_Gray_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ExportPDF_16 {
      get {
        object obj = ResourceManager.GetObject("ExportPDF_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ExportPDF_32 {
      get {
        object obj = ResourceManager.GetObject("ExportPDF_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap fa_patient_16x16 {
      get {
        // Because Culture is one static field rather than one per thread, once it is non-null two
        // threads reading fa_patient_16x16 at the same moment both use the culture that was last
        // assigned, not their own CurrentUICulture.
        object obj = ResourceManager.GetObject("fa_patient_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap fa_patient_32x32 {
      get {
        object obj = ResourceManager.GetObject("fa_patient_32x32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap femalePicture {
      get {
        object obj = ResourceManager.GetObject("femalePicture", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap formularsuche_16 {
      get {
        object obj = ResourceManager.GetObject("formularsuche_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Forward_16 {
      get {
        object obj = ResourceManager.GetObject("Forward_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Forward_Gray_16 {
      get {
        object obj = ResourceManager.GetObject("Forward_Gray_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ha_patient_16x16 {
      get {
        object obj = ResourceManager.GetObject("ha_patient_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ha_patient_16x16_oben {
      get {
        // ha_patient_16x16 and its _oben, _unten and _Vertreter variants are four separate keys.
        // Each property reads only its own key, so replacing one of these images in the resources
        // affects only the matching property.
        object obj = ResourceManager.GetObject("ha_patient_16x16_oben", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ha_patient_16x16_unten {
      get {
        object obj = ResourceManager.GetObject("ha_patient_16x16_unten", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ha_patient_16x16_Vertreter {
      get {
        object obj = ResourceManager.GetObject("ha_patient_16x16_Vertreter", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ha_patient_32x32 {
      get {
        object obj = ResourceManager.GetObject("ha_patient_32x32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ha_patient_32x32_Vertreter {
      get {
        object obj = ResourceManager.GetObject("ha_patient_32x32_Vertreter", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap icd_16 {
      get {
        object obj = ResourceManager.GetObject("icd_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap icd_32 {
      get {
        object obj = ResourceManager.GetObject("icd_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap DORREZO_Logo_RGB_140 {
      get {
        object obj = ResourceManager.GetObject("DORREZO_Logo_RGB_140", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap DORREZO_PatientPhoto_logo_69x69 {
      get {
        object obj = ResourceManager.GetObject("DORREZO_PatientPhoto_logo_69x69", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap DORREZO_PatientPhoto_logo_69x69_old {
      get {
        // DORREZO_PatientPhoto_logo_69x69_old is read from its own entry. It is not consulted as a
        // fallback for DORREZO_PatientPhoto_logo_69x69, which returns null if its own key is
        // missing.
        object obj = ResourceManager.GetObject("DORREZO_PatientPhoto_logo_69x69_old", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap IDN_Ampel_Blue {
      get {
        object obj = ResourceManager.GetObject("IDN_Ampel_Blue", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap IDN_Ampel_Green {
      get {
        // The six IDN_Ampel properties differ only in their key text. Nothing in this class
        // chooses among them, so any choice of which one to show happens in the code that reads
        // them.
        object obj = ResourceManager.GetObject("IDN_Ampel_Green", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap IDN_Ampel_NoConn {
      get {
        object obj = ResourceManager.GetObject("IDN_Ampel_NoConn", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap IDN_Ampel_Red {
      get {
        object obj = ResourceManager.GetObject("IDN_Ampel_Red", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap IDN_Ampel_Retry {
      get {
        object obj = ResourceManager.GetObject("IDN_Ampel_Retry", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap IDN_Ampel_Yellow {
      get {
        object obj = ResourceManager.GetObject("IDN_Ampel_Yellow", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap IDN_InjectionLogo {
      get {
        object obj = ResourceManager.GetObject("IDN_InjectionLogo", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Karteja2_32 {
      get {
        object obj = ResourceManager.GetObject("Karteja2_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap loeschen {
      get {
        object obj = ResourceManager.GetObject("loeschen", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap LS_transaktion {
      get {
        object obj = ResourceManager.GetObject("LS_transaktion", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap LS_zuordnen_verklauf {
      get {
        object obj = ResourceManager.GetObject("LS_zuordnen_verklauf", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap LS1 {
      get {
        // Digits inside a key are plain text to ResourceManager, so "LS1" is matched character by
        // character like any other name.
        object obj = ResourceManager.GetObject("LS1", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Mail_send_24 {
      get {
        object obj = ResourceManager.GetObject("Mail_send_24", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap malePicture {
      get {
        object obj = ResourceManager.GetObject("malePicture", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Neu_16 {
      get {
        object obj = ResourceManager.GetObject("Neu_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap NoPicture {
      get {
        // NoPicture, unknownPicture, malePicture, femalePicture and diversPicture are separate
        // entries. This class holds no logic that picks one of them for a given record.
        object obj = ResourceManager.GetObject("NoPicture", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Notfallpatient_16x16 {
      get {
        object obj = ResourceManager.GetObject("Notfallpatient_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Notfallpatient_32x32 {
      get {
        object obj = ResourceManager.GetObject("Notfallpatient_32x32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap OperationEHC {
      get {
        object obj = ResourceManager.GetObject("OperationEHC", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Patientendaten_16x16 {
      get {
        object obj = ResourceManager.GetObject("Patientendaten_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap pdf {
      get {
        // "pdf", "Pdf_16" and "Pdf_32" are three distinct names. With case-sensitive matching,
        // none of them stands in for another when one is absent.
        object obj = ResourceManager.GetObject("pdf", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Pdf_16 {
      get {
        object obj = ResourceManager.GetObject("Pdf_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Pdf_32 {
      get {
        object obj = ResourceManager.GetObject("Pdf_32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap phone {
      get {
        object obj = ResourceManager.GetObject("phone", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap PHR_Fontsize_big {
      get {
        // The three PHR_Fontsize properties each return an image and carry no numeric size.
        // Nothing in this class relates them to each other or to any font setting.
        object obj = ResourceManager.GetObject("PHR_Fontsize_big", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap PHR_Fontsize_medium {
      get {
        object obj = ResourceManager.GetObject("PHR_Fontsize_medium", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap PHR_Fontsize_normal {
      get {
        object obj = ResourceManager.GetObject("PHR_Fontsize_normal", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap PracticeFee {
      get {
        object obj = ResourceManager.GetObject("PracticeFee", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Prio_wartezimmer_oben_16x16 {
      get {
        object obj = ResourceManager.GetObject("Prio_wartezimmer_oben_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Prio_wartezimmer_oben_32x32 {
      get {
        object obj = ResourceManager.GetObject("Prio_wartezimmer_oben_32x32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Prio_wartezimmer_unten_16x1 {
      get {
        // This key ends in "16x1", and so does the property name. The lookup uses exactly that
        // text, so the stored entry must carry the same name for a bitmap to be returned.
        object obj = ResourceManager.GetObject("Prio_wartezimmer_unten_16x1", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Prio_wartezimmer_unten_32x3 {
      get {
        object obj = ResourceManager.GetObject("Prio_wartezimmer_unten_32x3", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap privatpatient_16x16 {
      get {
        object obj = ResourceManager.GetObject("privatpatient_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap privatpatient_16x16_oben {
      get {
        object obj = ResourceManager.GetObject("privatpatient_16x16_oben", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap privatpatient_16x16_unten {
      get {
        object obj = ResourceManager.GetObject("privatpatient_16x16_unten", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap ScheinManagement {
      get {
        object obj = ResourceManager.GetObject("ScheinManagement", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Sozialanamnese2_16x16 {
      get {
        object obj = ResourceManager.GetObject("Sozialanamnese2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Start_16 {
      get {
        object obj = ResourceManager.GetObject("Start_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Start_Gray_16 {
      get {
        object obj = ResourceManager.GetObject("Start_Gray_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap TextSearch_16 {
      get {
        object obj = ResourceManager.GetObject("TextSearch_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap unknownPicture {
      get {
        object obj = ResourceManager.GetObject("unknownPicture", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap v1_abgesagt {
      get {
        object obj = ResourceManager.GetObject("v1_abgesagt", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap v1_geplant {
      get {
        // The v1_ properties are independent lookups like all the others. Their shared prefix is
        // only part of each key's text and groups nothing at run time.
        object obj = ResourceManager.GetObject("v1_geplant", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap v1_geplant_blau {
      get {
        object obj = ResourceManager.GetObject("v1_geplant_blau", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap v1_in_Wartezimmer {
      get {
        object obj = ResourceManager.GetObject("v1_in_Wartezimmer", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap v1_sperrzeit {
      get {
        object obj = ResourceManager.GetObject("v1_sperrzeit", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap v1_wahrgenommen {
      get {
        object obj = ResourceManager.GetObject("v1_wahrgenommen", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Vertrag_16 {
      get {
        object obj = ResourceManager.GetObject("Vertrag_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap vertragsordner_16 {
      get {
        object obj = ResourceManager.GetObject("vertragsordner_16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap VIP {
      get {
        object obj = ResourceManager.GetObject("VIP", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap VIP_Partient_16x16 {
      get {
        object obj = ResourceManager.GetObject("VIP_Partient_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap VIP_patient_32x32 {
      get {
        object obj = ResourceManager.GetObject("VIP_patient_32x32", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    

    internal static global::System.Drawing.Bitmap Zusatzdaten_16x16 {
      get {
        // The last lookup follows the same steps as every other property: get the shared manager,
        // pass the shared Culture, call GetObject with this key, then cast to Bitmap. Another
        // image would be exposed through another property of this shape with its own key.
        object obj = ResourceManager.GetObject("Zusatzdaten_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
  }
}
