namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void FilterAllEntriesCompletedEventHandler(object sender, FilterAllEntriesCompletedEventArgs e);
}
