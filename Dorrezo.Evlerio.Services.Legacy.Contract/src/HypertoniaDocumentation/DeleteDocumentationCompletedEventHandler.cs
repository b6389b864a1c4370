namespace Dorrezo.Evlerio.Services.Legacy.Contract.HypertoniaDocumentation {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteDocumentationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
