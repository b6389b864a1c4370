namespace Dorrezo.Evlerio.Security
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetWorldCompletedEventHandler(object sender, GetWorldCompletedEventArgs e);
}
