namespace Dorrezo.Evlerio.Client.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Client.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string AboutDialogCopyrightNoticeSOLVORO {
            get {
                return ResourceManager.GetString("AboutDialogCopyrightNoticeSOLVORO", resourceCulture);
            }
        }

        internal static string AboutDialogCopyrightNoticeSOLVOROWithYear {
            get {
                return ResourceManager.GetString("AboutDialogCopyrightNoticeSOLVOROWithYear", resourceCulture);
            }
        }

        internal static string Style_PCD {
            get {
                return ResourceManager.GetString("Style_PCD", resourceCulture);
            }
        }

        internal static string Style_PNP {
            get {
                return ResourceManager.GetString("Style_PNP", resourceCulture);
            }
        }

        internal static string Style_IV {
            get {
                return ResourceManager.GetString("Style_IV", resourceCulture);
            }
        }

        internal static System.Drawing.Icon P4M {
            get {
                object obj = ResourceManager.GetObject("P4M", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon PNP {
            get {
                object obj = ResourceManager.GetObject("PNP", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon HP_Icon {
            get {
                object obj = ResourceManager.GetObject("HP_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon IV {
            get {
                object obj = ResourceManager.GetObject("IV", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon P4Mbadged {
            get {
                object obj = ResourceManager.GetObject("P4Mbadged", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Background_P4M {
            get {
                object obj = ResourceManager.GetObject("Background_P4M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Background_P4M_Release {
            get {
                object obj = ResourceManager.GetObject("Background_P4M_Release", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Background_PCD {
            get {
                object obj = ResourceManager.GetObject("Background_PCD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Background_PNP_Release {
            get {
                object obj = ResourceManager.GetObject("Background_PNP_Release", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Background_IV_Release {
            get {
                object obj = ResourceManager.GetObject("Background_IV_Release", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Background_HA__Release {
            get {
                object obj = ResourceManager.GetObject("Background_HA__Release", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap P4MLogo_32 {
            get {
                object obj = ResourceManager.GetObject("P4MLogo_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PNPLogo_32 {
            get {
                object obj = ResourceManager.GetObject("PNPLogo_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HPlogo_32 {
            get {
                object obj = ResourceManager.GetObject("HPlogo_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap IVLogo_32 {
            get {
                object obj = ResourceManager.GetObject("IVLogo_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logo_weldelor_SOLVORO {
            get {
                object obj = ResourceManager.GetObject("logo_weldelor_SOLVORO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logo_small_Solvoro {
            get {
                object obj = ResourceManager.GetObject("logo_small_Solvoro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Passbild_01_trans {
            get {
                object obj = ResourceManager.GetObject("Passbild_01_trans", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Passbild_02_trans {
            get {
                object obj = ResourceManager.GetObject("Passbild_02_trans", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Passbild_03_trans {
            get {
                object obj = ResourceManager.GetObject("Passbild_03_trans", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Passbild_10_trans {
            get {
                object obj = ResourceManager.GetObject("Passbild_10_trans", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Loginscreen_IV_SOLVORO {
            get {
                object obj = ResourceManager.GetObject("Loginscreen_IV_SOLVORO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Loginscreen_PNP_SOLVORO {
            get {
                object obj = ResourceManager.GetObject("Loginscreen_PNP_SOLVORO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Loginscreen_HA_SOLVORO {
            get {
                object obj = ResourceManager.GetObject("Loginscreen_HA_SOLVORO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Loginscreen_PCD {
            get {
                object obj = ResourceManager.GetObject("Loginscreen_PCD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Loginscreen_P4M_SOLVORO {
            get {
                object obj = ResourceManager.GetObject("Loginscreen_P4M_SOLVORO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap About_IV_SOLVORO {
            get {
                object obj = ResourceManager.GetObject("About_IV_SOLVORO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap About_PNP_SOLVORO {
            get {
                object obj = ResourceManager.GetObject("About_PNP_SOLVORO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap About_HA_SOLVORO {
            get {
                object obj = ResourceManager.GetObject("About_HA_SOLVORO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap About_PCD {
            get {
                object obj = ResourceManager.GetObject("About_PCD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap About_P4M_SOLVORO {
            get {
                object obj = ResourceManager.GetObject("About_P4M_SOLVORO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
