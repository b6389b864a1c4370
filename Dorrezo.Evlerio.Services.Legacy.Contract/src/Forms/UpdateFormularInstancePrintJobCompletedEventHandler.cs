namespace Dorrezo.Evlerio.Services.Legacy.Contract.Forms {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateFormularInstancePrintJobCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
