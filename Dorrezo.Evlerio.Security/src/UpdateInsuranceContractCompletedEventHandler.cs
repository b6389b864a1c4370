namespace Dorrezo.Evlerio.Security
{
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateInsuranceContractCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
