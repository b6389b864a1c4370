namespace Dorrezo.Evlerio.Services.Heilmittel.Contract {
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveOwnPriceInListCompletedEventHandler(object sender, SaveOwnPriceInListCompletedEventArgs e);
}
