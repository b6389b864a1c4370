namespace Dorrezo.Evlerio.Services.Legacy.Contract.HypertoniaDocumentation {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateDocumentationByIdsCompletedEventHandler(object sender, CreateDocumentationByIdsCompletedEventArgs e);
}
