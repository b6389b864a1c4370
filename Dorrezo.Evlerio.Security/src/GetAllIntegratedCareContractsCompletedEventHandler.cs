namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Security.Wrapper;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllIntegratedCareContractsCompletedEventHandler(object sender, GetAllIntegratedCareContractsCompletedEventArgs e);
}
