namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Security.S3C;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllS3CContractsByBSNRCompletedEventHandler(object sender, GetAllS3CContractsByBSNRCompletedEventArgs e);
}
