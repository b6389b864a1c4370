namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Security.Wrapper;

    public enum HFRegion
    {
        Header = 4,
    }

    public enum HFType
    {
        Unknown = 0,

        PhysicianLetter = 11,

        Attestation,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteHFTemplateCompletedEventHandler(object sender, DeleteHFTemplateCompletedEventArgs e);
}
