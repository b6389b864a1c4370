using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Dorrezo.Evlerio.Module.ContractManagement
{
    /// <summary>
    /// The contract management module's resources (SR.resx beside this file): the participation
    /// status icons, blank placeholders.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class SR
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Dorrezo.Evlerio.Module.ContractManagement.SR", typeof(SR).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap Status_Future
        {
            get
            {
                return (Bitmap)SR.ResourceManager.GetObject("Status_Future", SR.resourceCulture);
            }
        }

        internal static Bitmap Status_Past
        {
            get
            {
                return (Bitmap)SR.ResourceManager.GetObject("Status_Past", SR.resourceCulture);
            }
        }

        internal static Bitmap Status_Present
        {
            get
            {
                return (Bitmap)SR.ResourceManager.GetObject("Status_Present", SR.resourceCulture);
            }
        }
    }
}
