namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Client;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateCareProviderNumbersCompletedEventHandler(object sender, UpdateCareProviderNumbersCompletedEventArgs e);
}
