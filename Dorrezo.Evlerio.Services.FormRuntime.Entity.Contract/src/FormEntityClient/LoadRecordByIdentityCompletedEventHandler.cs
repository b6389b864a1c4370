namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void LoadRecordByIdentityCompletedEventHandler(object sender, LoadRecordByIdentityCompletedEventArgs e);
}
