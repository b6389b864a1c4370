using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Dorrezo.Evlerio.Module.Aid {
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Designer code")]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode()]
    [CompilerGenerated()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SR() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Aid.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap aid_16 {
            get {
                object obj = ResourceManager.GetObject("aid_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap aid_32 {
            get {
                object obj = ResourceManager.GetObject("aid_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Aid_WELDELOR_VSST625_SelectProduct {
            get {
                return ResourceManager.GetString("Aid_WELDELOR_VSST625_SelectProduct", resourceCulture);
            }
        }
        
        internal static string Aid_NoSearchTerm_ErrorMessage {
            get {
                return ResourceManager.GetString("Aid_NoSearchTerm_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string AidSearch_Name {
            get {
                return ResourceManager.GetString("AidSearch_Name", resourceCulture);
            }
        }
        
        internal static string Amount {
            get {
                return ResourceManager.GetString("Amount", resourceCulture);
            }
        }
        
        internal static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }

        internal static string NoSearchResultsMessage {
            get {
                return ResourceManager.GetString("NoSearchResultsMessage", resourceCulture);
            }
        }
        
        internal static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        internal static string ProductNumber {
            get {
                return ResourceManager.GetString("ProductNumber", resourceCulture);
            }
        }
        
        internal static string ProductTypeName {
            get {
                return ResourceManager.GetString("ProductTypeName", resourceCulture);
            }
        }
        
        internal static string QatSearch_Aid {
            get {
                return ResourceManager.GetString("QatSearch_Aid", resourceCulture);
            }
        }
        
        internal static string ResultsContextMenu_AddToGreenPrescriptionCaption {
            get {
                return ResourceManager.GetString("ResultsContextMenu_AddToGreenPrescriptionCaption", resourceCulture);
            }
        }
        
        internal static string ResultsContextMenu_AddToKvPrescriptionCaption {
            get {
                return ResourceManager.GetString("ResultsContextMenu_AddToKvPrescriptionCaption", resourceCulture);
            }
        }
        
        internal static string ResultsContextMenu_AddToPrivatePrescriptionCaption {
            get {
                return ResourceManager.GetString("ResultsContextMenu_AddToPrivatePrescriptionCaption", resourceCulture);
            }
        }
    }
}
