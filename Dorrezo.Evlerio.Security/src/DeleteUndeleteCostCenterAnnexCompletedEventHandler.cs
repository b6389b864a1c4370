namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Client;
    using System.ComponentModel;
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteUndeleteCostCenterAnnexCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
