namespace Dorrezo.Evlerio.Beo.HAContract
{
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Reflection;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0"), DebuggerNonUserCode]
    internal class SR
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal SR()
        {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Dorrezo.Evlerio.Beo.HAContract.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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

        internal static string ContractActivated
        {
            get
            {
                return ResourceManager.GetString("ContractActivated", resourceCulture);
            }
        }

        internal static string ContractParticipationCancelled
        {
            get
            {
                return ResourceManager.GetString("ContractParticipationCancelled", resourceCulture);
            }
        }

        internal static string ContractParticipationDeclined
        {
            get
            {
                return ResourceManager.GetString("ContractParticipationDeclined", resourceCulture);
            }
        }

        internal static string ContractParticipationRequested
        {
            get
            {
                return ResourceManager.GetString("ContractParticipationRequested", resourceCulture);
            }
        }

        internal static string ContractTerminated
        {
            get
            {
                return ResourceManager.GetString("ContractTerminated", resourceCulture);
            }
        }
    }
}
