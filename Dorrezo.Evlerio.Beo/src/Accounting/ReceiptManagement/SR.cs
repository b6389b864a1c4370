using System.Text;
using System.Resources;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
    internal class SR
    {
        // Fields
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        // Methods
        internal SR()
        {
        }

        // Properties
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    ResourceManager manager = new ResourceManager("Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.SR", typeof(SR).Assembly);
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

        internal static string PhrReceiptCopyPrintedAt
        {
            get
            {
                return ResourceManager.GetString("PhrReceiptCopyPrintedAt", resourceCulture);
            }
        }

        internal static string PhrReceiptDay
        {
            get
            {
                return ResourceManager.GetString("PhrReceiptDay", resourceCulture);
            }
        }

        internal static string PhrReceiptQuarter
        {
            get
            {
                return ResourceManager.GetString("PhrReceiptQuarter", resourceCulture);
            }
        }

        internal static string PrOptions_NoValidPointValueForKtGroupFound
        {
            get
            {
                return ResourceManager.GetString("PrOptions_NoValidPointValueForKtGroupFound", resourceCulture);
            }
        }
    }
}
