namespace Dorrezo.Evlerio.Beo.Allergy
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class SR
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal SR()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    var manager = new ResourceManager("Dorrezo.Evlerio.Beo.Allergy.SR", typeof(SR).Assembly);
                    resourceMan = manager;
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        internal static string Description
        {
            get
            {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string DetailText
        {
            get
            {
                return ResourceManager.GetString("DetailText", resourceCulture);
            }
        }
    }
}
