namespace Dorrezo.Evlerio.Services.Dmp.Contract.Properties {
    using System;
    
    
    /// <summary>
    ///   The part's resources: the Velocity templates of the DMP documentation XML
    ///   (DmpDocumentationTemplate picks one by documentation type and header version).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Services.Dmp.Contract.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static byte[] DocumentationTemplate {
            get {
                object obj = ResourceManager.GetObject("DocumentationTemplate", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] DocumentationTemplatePreQ42014 {
            get {
                object obj = ResourceManager.GetObject("DocumentationTemplatePreQ42014", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] DocumentationTemplateHKS {
            get {
                object obj = ResourceManager.GetObject("DocumentationTemplateHKS", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] DocumentationTemplateHKSPreQ42014 {
            get {
                object obj = ResourceManager.GetObject("DocumentationTemplateHKSPreQ42014", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
