namespace Dorrezo.Evlerio.Services.Legacy.Contract.SDKV
{
    using System.Web.Services;
    using Dorrezo.Common;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UsePseudoGNRCompletedEventHandler(object sender, UsePseudoGNRCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UsePseudoGNRForQuartalCompletedEventHandler(object sender, UsePseudoGNRForQuartalCompletedEventArgs e);
}
