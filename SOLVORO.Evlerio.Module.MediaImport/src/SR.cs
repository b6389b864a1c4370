namespace SOLVORO.Evlerio.Module.MediaImport {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SOLVORO.Evlerio.Module.MediaImport.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Abbrechen2_16 {
            get {
                object obj = ResourceManager.GetObject("Abbrechen2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream blip {
            get {
                return ResourceManager.GetStream("blip", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap GDT_ändern_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_ändern_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_ändern_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_ändern_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_boso {
            get {
                object obj = ResourceManager.GetObject("GDT_boso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_boso_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_boso_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_custo {
            get {
                object obj = ResourceManager.GetObject("GDT_custo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_custo_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_custo_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_customonitor1 {
            get {
                object obj = ResourceManager.GetObject("GDT_customonitor1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_customonitor1_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_customonitor1_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_customonitor2 {
            get {
                object obj = ResourceManager.GetObject("GDT_customonitor2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_customonitor2_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_customonitor2_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_doctor1 {
            get {
                object obj = ResourceManager.GetObject("GDT_doctor1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_doctor1_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_doctor1_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_doctor2 {
            get {
                object obj = ResourceManager.GetObject("GDT_doctor2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_doctor2_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_doctor2_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_Geräte_16 {
            get {
                object obj = ResourceManager.GetObject("GDT_Geräte_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_Geräte_32 {
            get {
                object obj = ResourceManager.GetObject("GDT_Geräte_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_heart {
            get {
                object obj = ResourceManager.GetObject("GDT_heart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_heart_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_heart_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_Löschen_16 {
            get {
                object obj = ResourceManager.GetObject("GDT_Löschen_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_Löschen_32 {
            get {
                object obj = ResourceManager.GetObject("GDT_Löschen_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_Neu_32 {
            get {
                object obj = ResourceManager.GetObject("GDT_Neu_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_Neu2_16 {
            get {
                object obj = ResourceManager.GetObject("GDT_Neu2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_spectro1 {
            get {
                object obj = ResourceManager.GetObject("GDT_spectro1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_spectro1_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_spectro1_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_spectro2 {
            get {
                object obj = ResourceManager.GetObject("GDT_spectro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_spectro2_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_spectro2_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_boso_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_boso_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_boso_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_boso_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_custo_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_custo_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_custo_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_custo_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_customonitor1_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_customonitor1_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_customonitor1_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_customonitor1_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_customonitor2_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_customonitor2_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_customonitor2_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_customonitor2_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_doctor1_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_doctor1_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_doctor1_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_doctor1_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_doctor2_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_doctor2_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_doctor2_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_doctor2_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_heart_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_heart_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_heart_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_heart_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_spectro1_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_spectro1_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_spectro1_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_spectro1_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_spectro2_16x16 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_spectro2_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GDT_T_spectro2_32x32 {
            get {
                object obj = ResourceManager.GetObject("GDT_T_spectro2_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ImportDeviceProfileDialog_ErrorWhileSaving {
            get {
                return ResourceManager.GetString("ImportDeviceProfileDialog_ErrorWhileSaving", resourceCulture);
            }
        }
        
        internal static string ImportDeviceProfileDialog_WarningDeviceName {
            get {
                return ResourceManager.GetString("ImportDeviceProfileDialog_WarningDeviceName", resourceCulture);
            }
        }
        
        internal static string ImportDeviceProfileDialog_WarningDeviceShort {
            get {
                return ResourceManager.GetString("ImportDeviceProfileDialog_WarningDeviceShort", resourceCulture);
            }
        }
        
        internal static string ImportDeviceProfileDialog_WarningFilePath {
            get {
                return ResourceManager.GetString("ImportDeviceProfileDialog_WarningFilePath", resourceCulture);
            }
        }
        
        internal static string ImportDeviceProfileDialog_WarningInterval {
            get {
                return ResourceManager.GetString("ImportDeviceProfileDialog_WarningInterval", resourceCulture);
            }
        }
        
        internal static string NewImport_NoResultsMessage {
            get {
                return ResourceManager.GetString("NewImport_NoResultsMessage", resourceCulture);
            }
        }
        
        internal static string NewImport_ResultsMessage {
            get {
                return ResourceManager.GetString("NewImport_ResultsMessage", resourceCulture);
            }
        }
        
        internal static string OptionCategories_Devices {
            get {
                return ResourceManager.GetString("OptionCategories_Devices", resourceCulture);
            }
        }
        
        internal static string OptionCategories_Import_Devices {
            get {
                return ResourceManager.GetString("OptionCategories_Import_Devices", resourceCulture);
            }
        }
        
        internal static string RibbonImportDevices_Device {
            get {
                return ResourceManager.GetString("RibbonImportDevices_Device", resourceCulture);
            }
        }
        
        internal static string RibbonImportDevices_Key_NewImport {
            get {
                return ResourceManager.GetString("RibbonImportDevices_Key_NewImport", resourceCulture);
            }
        }
        
        internal static string RibbonImportDevices_NewImport {
            get {
                return ResourceManager.GetString("RibbonImportDevices_NewImport", resourceCulture);
            }
        }
        
        internal static string RibbonImportDevices_ToolTip_NewImport {
            get {
                return ResourceManager.GetString("RibbonImportDevices_ToolTip_NewImport", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Suchen_16_neu {
            get {
                object obj = ResourceManager.GetObject("Suchen_16_neu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string VideoCapture_WarningCaptureDevice {
            get {
                return ResourceManager.GetString("VideoCapture_WarningCaptureDevice", resourceCulture);
            }
        }
        
        internal static string VideoCaptureServiceDescription {
            get {
                return ResourceManager.GetString("VideoCaptureServiceDescription", resourceCulture);
            }
        }
        
        internal static string VideoCaptureWrongConfig {
            get {
                return ResourceManager.GetString("VideoCaptureWrongConfig", resourceCulture);
            }
        }
    }
}
