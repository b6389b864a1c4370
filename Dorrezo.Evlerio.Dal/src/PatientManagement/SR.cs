/*
 * Gives typed access to the message strings in this assembly's SR resources, which are used as
 * exception texts such as DataAccessInitializationException and
 * WaitingRoomInitializationException. Each property looks up its own name through one lazily
 * created ResourceManager, using the culture held in Culture.
 */
namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    using System.Diagnostics;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        /// <summary>
        /// Created on the first access to ResourceManager and then kept for the rest of the
        /// process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="This class was auto-generated and is typically used from different files.")]
        internal SR() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The base name must match the namespace and name of the embedded resource, or
                // every lookup below fails to find it.
                if (ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Dal.PatientManagement.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Null by default, in which case ResourceManager.GetString uses the current thread's UI
        /// culture. Setting it changes the language of every message read afterwards.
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
        /// Each message property looks up the key equal to its own name. GetString returns null
        /// when that key is missing from every culture it searches.
        /// </summary>
        internal static string ComponentInitializationException {
            get {
                return ResourceManager.GetString("ComponentInitializationException", resourceCulture);
            }
        }
        
        internal static string DataAccessInitializationException {
            get {
                return ResourceManager.GetString("DataAccessInitializationException", resourceCulture);
            }
        }

        internal static string DatabaseException {
            get {
                return ResourceManager.GetString("DatabaseException", resourceCulture);
            }
        }

        internal static string InvalidArgument {
            get {
                return ResourceManager.GetString("InvalidArgument", resourceCulture);
            }
        }

        internal static string PMBaseException {
            get {
                return ResourceManager.GetString("PMBaseException", resourceCulture);
            }
        }

        internal static string WaitingRoomInitializationException {
            get {
                return ResourceManager.GetString("WaitingRoomInitializationException", resourceCulture);
            }
        }

        internal static string ZeroDataException {
            get {
                return ResourceManager.GetString("ZeroDataException", resourceCulture);
            }
        }
    }
}
