namespace Dorrezo.Evlerio.Services.Printing.Common
{
    /// <summary>
    /// Stark typisierte Ressourcenklasse für lokalisierte Zeichenfolgen.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class SR
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal SR()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Dorrezo.Evlerio.Services.Printing.Common.SR", typeof(SR).Assembly);
                }

                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string XmlSerializationFailedException
        {
            get { return ResourceManager.GetString("XmlSerializationFailedException", resourceCulture); }
        }
    }
}
