namespace Dorrezo.Evlerio.Services.Legacy.Contract.SDKV
{
    using System.Web.Services;
    using Dorrezo.Common;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.SDKV;
    using Dorrezo.Evlerio.Beo.SDKV.KV_Catalog;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UsePseudoGNRCompletedEventHandler(object sender, UsePseudoGNRCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UsePseudoGNRForQuartalCompletedEventHandler(object sender, UsePseudoGNRForQuartalCompletedEventArgs e);
}
