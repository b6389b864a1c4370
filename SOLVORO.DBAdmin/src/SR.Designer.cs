namespace SOLVORO.DBAdmin
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SOLVORO.DBAdmin.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string BackupFailed
        {
            get
            {
                return ResourceManager.GetString("BackupFailed", resourceCulture);
            }
        }

        internal static string BackupNotEnoughFreeSpace
        {
            get
            {
                return ResourceManager.GetString("BackupNotEnoughFreeSpace", resourceCulture);
            }
        }

        internal static string BackupNotEnoughGenerations
        {
            get
            {
                return ResourceManager.GetString("BackupNotEnoughGenerations", resourceCulture);
            }
        }

        internal static string BackupOK
        {
            get
            {
                return ResourceManager.GetString("BackupOK", resourceCulture);
            }
        }

        internal static string BackupOKWithMessage
        {
            get
            {
                return ResourceManager.GetString("BackupOKWithMessage", resourceCulture);
            }
        }

        internal static string BackupSettingsMissing
        {
            get
            {
                return ResourceManager.GetString("BackupSettingsMissing", resourceCulture);
            }
        }

        internal static global::System.Drawing.Icon ElvoDorOneDBAdmin
        {
            get
            {
                object obj = ResourceManager.GetObject("ElvoDorOneDBAdmin", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static string FirstTimeBackupSetup
        {
            get
            {
                return ResourceManager.GetString("FirstTimeBackupSetup", resourceCulture);
            }
        }

        internal static string MainBackupFailed
        {
            get
            {
                return ResourceManager.GetString("MainBackupFailed", resourceCulture);
            }
        }

        internal static string makeexportdeftable
        {
            get
            {
                return ResourceManager.GetString("makeexportdeftable", resourceCulture);
            }
        }

        internal static string MasterBackupFailed
        {
            get
            {
                return ResourceManager.GetString("MasterBackupFailed", resourceCulture);
            }
        }
    }
}
