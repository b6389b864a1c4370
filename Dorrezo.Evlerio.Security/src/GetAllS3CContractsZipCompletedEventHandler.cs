namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Security.S3C;
    using System.CodeDom.Compiler;

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void GetAllS3CContractsZipCompletedEventHandler(object sender, GetAllS3CContractsZipCompletedEventArgs e);
}
