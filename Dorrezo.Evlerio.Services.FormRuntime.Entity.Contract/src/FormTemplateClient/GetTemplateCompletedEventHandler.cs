namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetTemplateCompletedEventHandler(object sender, GetTemplateCompletedEventArgs e);

}
