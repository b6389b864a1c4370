namespace Dorrezo.Communication.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://phr-server.example:8443/phr-prototype/services/RecordWebService")]
        public string Dorrezo_Communication_LifeSensor_Phr7_Impl_RecordModuleWebServiceImplService {
            get {
                return ((string)(this["Dorrezo_Communication_LifeSensor_Phr7_Impl_RecordModuleWebServiceImplService"]));
            }
            set {
                this["Dorrezo_Communication_LifeSensor_Phr7_Impl_RecordModuleWebServiceImplService"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/WebService/MxService.asmx")]
        public string Dorrezo_Communication_LifeSensor_Mex_Impl_MxService {
            get {
                return ((string)(this["Dorrezo_Communication_LifeSensor_Mex_Impl_MxService"]));
            }
        }
    }
}
